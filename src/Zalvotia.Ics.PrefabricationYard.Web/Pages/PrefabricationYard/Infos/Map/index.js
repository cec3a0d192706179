// The yard map: the outlines of all yards, storages and pedestals, each in its colour and titled
// with its name, scaled to fit the drawing.
(async function () {
    var api = '/api/ics/prefabrication-yard/';
    async function list(url) {
        return (await (await fetch(api + url + '?maxResultCount=1000')).json()).items;
    }
    // A yard's outline is the text as typed; one that is not a JSON point list is left out.
    var yards = (await list('infos/info')).map(function (yard) {
        try { yard.polygonData = JSON.parse(yard.polygonData); } catch (e) { yard.polygonData = null; }
        return yard;
    });
    var shapes = yards.concat(await list('storages/storage'), await list('pedestals/pedestal'))
        .filter(function (shape) { return Array.isArray(shape.polygonData) && shape.polygonData.length; });
    var points = shapes.flatMap(function (shape) { return shape.polygonData; });
    var xs = points.map(function (point) { return point[0]; });
    var ys = points.map(function (point) { return point[1]; });
    var svg = document.getElementById('YardMap');
    var left = Math.min.apply(null, xs), top = Math.min.apply(null, ys);
    svg.setAttribute('viewBox', [left, top, Math.max.apply(null, xs) - left || 1, Math.max.apply(null, ys) - top || 1].join(' '));
    shapes.forEach(function (shape) {
        var polygon = document.createElementNS('http://www.w3.org/2000/svg', 'polygon');
        polygon.setAttribute('points', shape.polygonData.map(function (point) { return point.join(','); }).join(' '));
        polygon.setAttribute('fill', shape.color || 'none');
        polygon.setAttribute('stroke', '#333');
        polygon.setAttribute('vector-effect', 'non-scaling-stroke');
        var title = document.createElementNS('http://www.w3.org/2000/svg', 'title');
        title.textContent = shape.currentName || shape.name;
        polygon.appendChild(title);
        svg.appendChild(polygon);
    });
})();
