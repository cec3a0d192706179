// The yard list: rows from the API; New and each row's Edit open the dialogs, and a save reloads the table.
(function () {
    var page = '/PrefabricationYard/Infos/PrefabricationYardInfo/';
    var createModal = new abp.ModalManager(page + 'CreateModal');
    var table = abp.dataTable(document.getElementById('Table'), '/api/ics/prefabrication-yard/infos/info',
        ['name', 'code', 'index', 'remark', 'color'], new abp.ModalManager(page + 'EditModal'));
    createModal.onResult(table.reload);
    document.getElementById('NewButton').onclick = function () { createModal.open(); };
})();
