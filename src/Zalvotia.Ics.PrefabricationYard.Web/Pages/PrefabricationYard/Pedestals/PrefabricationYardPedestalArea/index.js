// The pedestal area list: rows from the API, narrowed by the filter form; New and each row's Edit open the dialogs, and a save reloads the table.
(function () {
    var page = '/PrefabricationYard/Pedestals/PrefabricationYardPedestalArea/';
    var createModal = new abp.ModalManager(page + 'CreateModal');
    var table = abp.dataTable(document.getElementById('Table'), '/api/ics/prefabrication-yard/pedestals/pedestal-area',
        ['yardName', 'name', 'index', 'remark'], new abp.ModalManager(page + 'EditModal'), document.getElementById('FilterForm'));
    createModal.onResult(table.reload);
    document.getElementById('NewButton').onclick = function () { createModal.open(); };
})();
