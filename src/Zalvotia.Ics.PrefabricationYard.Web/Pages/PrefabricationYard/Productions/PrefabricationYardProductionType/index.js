// The production type list: rows from the API, narrowed by the filter form; New and each row's Edit open the dialogs, and a save reloads the table.
(function () {
    var page = '/PrefabricationYard/Productions/PrefabricationYardProductionType/';
    var createModal = new abp.ModalManager(page + 'CreateModal');
    var table = abp.dataTable(document.getElementById('Table'), '/api/ics/prefabrication-yard/productions/production-type',
        ['name', 'code', 'index', 'remark'], new abp.ModalManager(page + 'EditModal'), document.getElementById('FilterForm'));
    createModal.onResult(table.reload);
    document.getElementById('NewButton').onclick = function () { createModal.open(); };
})();
