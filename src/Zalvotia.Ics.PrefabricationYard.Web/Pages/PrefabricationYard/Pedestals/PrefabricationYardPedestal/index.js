// The pedestal list: rows from the API; New and each row's Edit open the dialogs, and a save reloads the table.
(function () {
    var page = '/PrefabricationYard/Pedestals/PrefabricationYardPedestal/';
    var createModal = new abp.ModalManager(page + 'CreateModal');
    var table = abp.dataTable(document.getElementById('Table'), '/api/ics/prefabrication-yard/pedestals/pedestal',
        ['groupName', 'code', 'name', 'name2', 'index', 'color'], new abp.ModalManager(page + 'EditModal'));
    createModal.onResult(table.reload);
    document.getElementById('NewButton').onclick = function () { createModal.open(); };
})();
