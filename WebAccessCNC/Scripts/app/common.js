// Loads the api route named by each <section data-api="..." [data-method] [data-body]> of the page and shows its answer.
(function () {
    var root = document.body.getAttribute('data-root') || '/';

    function render(value) {
        if (value === null || typeof value !== 'object') {
            var span = document.createElement('span');
            span.textContent = value === null ? '' : String(value);
            return span;
        }
        var table = document.createElement('table');
        if (Array.isArray(value) && value.length && typeof value[0] === 'object' && value[0] !== null) {
            var keys = Object.keys(value[0]);
            var head = table.insertRow();
            keys.forEach(function (k) { var th = document.createElement('th'); th.textContent = k; head.appendChild(th); });
            value.forEach(function (item) {
                var row = table.insertRow();
                keys.forEach(function (k) { row.insertCell().appendChild(render(item[k])); });
            });
            return table;
        }
        Object.keys(value).forEach(function (k) {
            var row = table.insertRow();
            var th = document.createElement('th');
            th.textContent = k;
            row.appendChild(th);
            row.insertCell().appendChild(render(value[k]));
        });
        return table;
    }

    function load(section) {
        var url = section.getAttribute('data-api');
        var method = section.getAttribute('data-method') || 'GET';
        var xhr = new XMLHttpRequest();
        xhr.open(method, root + url);
        xhr.setRequestHeader('Accept', 'application/json');
        xhr.onload = function () {
            section.innerHTML = '';
            var title = document.createElement('h3');
            title.textContent = method + ' ' + url + ' (' + xhr.status + ')';
            section.appendChild(title);
            var data;
            try { data = JSON.parse(xhr.responseText); } catch (e) { data = xhr.responseText; }
            section.appendChild(render(data));
        };
        if (method === 'GET') {
            xhr.send();
        } else {
            xhr.setRequestHeader('Content-Type', 'application/json');
            xhr.send(section.getAttribute('data-body') || '{}');
        }
    }

    window.webAccessCNC = { root: root, load: load, render: render };
    Array.prototype.forEach.call(document.querySelectorAll('section[data-api]'), load);
})();
