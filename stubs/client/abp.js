// Stand-in for the client script of the ABP theme and of EasyAbp.Abp.TagHelperPlus (not served
// here): a modal manager, a list table filled from an API URL, and selector drop-downs filled
// from their data sources.
var abp = {};

/** Opens a dialog page in a <dialog>, posts its form; on 204 closes and calls back, on 400 shows the messages. */
abp.ModalManager = function (url) {
    var dialog = document.createElement('dialog');
    var callbacks = [];
    document.body.appendChild(dialog);
    this.onResult = function (callback) { callbacks.push(callback); };
    this.open = async function (args) {
        var pageUrl = url + '?' + new URLSearchParams(args || {});
        dialog.innerHTML = await (await fetch(pageUrl)).text();
        abp.initSelectors(dialog);
        var form = dialog.querySelector('form');
        var errors = document.createElement('p');
        form.appendChild(errors);
        form.addEventListener('submit', async function (event) {
            event.preventDefault();
            var response = await fetch(pageUrl, { method: 'POST', body: new FormData(form) });
            if (response.status === 204) {
                dialog.close();
                callbacks.forEach(function (callback) { callback(); });
            } else {
                var messages = await response.json().catch(function () { return [response.status + ' ' + response.statusText]; });
                errors.textContent = [].concat(messages).join(' ');
            }
        });
        dialog.showModal();
    };
};

/** Fills the table's body from a list API, with an Edit button a row; the filter form's fields narrow the list. */
abp.dataTable = function (table, url, columns, editModal, filterForm) {
    async function reload() {
        var query = new URLSearchParams({ maxResultCount: 1000 });
        if (filterForm) {
            new FormData(filterForm).forEach(function (value, key) {
                if (value && key.indexOf('__') !== 0) query.set(key.split('.').pop(), value);
            });
        }
        var result = await (await fetch(url + '?' + query)).json();
        var body = table.tBodies[0];
        body.innerHTML = '';
        result.items.forEach(function (item) {
            var row = body.insertRow();
            var edit = document.createElement('button');
            edit.textContent = table.dataset.edit;
            edit.onclick = function () { editModal.open({ id: item.id }); };
            row.insertCell().appendChild(edit);
            columns.forEach(function (column) { row.insertCell().textContent = item[column] ?? ''; });
        });
    }
    if (filterForm) filterForm.addEventListener('submit', function (event) { event.preventDefault(); reload(); });
    editModal.onResult(reload);
    reload();
    return { reload: reload };
};

/** Fills each selector from its list URL, and adds the selected item from its own URL when the list lacks it. */
abp.initSelectors = function (root) {
    root.querySelectorAll('select[data-list-url]').forEach(async function (select) {
        var data = select.dataset;
        var url = data.listUrl + (data.listUrl.indexOf('?') < 0 ? '?' : '&') + 'maxResultCount=' + data.maxResultCount;
        var items = (await (await fetch(url)).json())[data.itemsField];
        var isSelected = function (item) { return String(item[data.valueMember]) === data.selected; };
        if (data.selected && !items.some(isSelected)) {
            items.push(await (await fetch(data.oneUrl.replace('{id}', data.selected))).json());
        }
        items.forEach(function (item) {
            select.add(new Option(item[data.textMember], item[data.valueMember], false, isSelected(item)));
        });
    });
};
