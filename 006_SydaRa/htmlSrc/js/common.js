// Shared by the htmlSrc pages. The program binds its callbacks on window.myGlobalObject once the
// document is ready (or the page process is created); a page shown by a host that binds nothing
// (or binds later) must not fail, so every call goes through callHost().

// Calls myGlobalObject[name] with the remaining arguments when the host has bound it, and returns
// its result (synchronous bindings such as GetDrug return a value); otherwise undefined.
function callHost(name) {
    var o = window.myGlobalObject;
    if (!o || !o[name]) return undefined;
    return o[name].apply(o, Array.prototype.slice.call(arguments, 1));
}

// True once the host has bound name.
function bound(name) {
    return !!(window.myGlobalObject && window.myGlobalObject[name]);
}

// Runs fn once test() is true, checking every 200 ms (for data or bindings the program supplies
// after the page has loaded).
function whenReady(test, fn) {
    if (test()) { fn(); return; }
    var t = setInterval(function () { if (test()) { clearInterval(t); fn(); } }, 200);
}

function esc(s) {
    if (s === null || s === undefined) return '';
    if (typeof s == 'object') s = JSON.stringify(s);
    return String(s).replace(/&/g, '&amp;').replace(/</g, '&lt;').replace(/>/g, '&gt;').replace(/"/g, '&quot;');
}

// A plain table of rows (objects). cols is a list of [key, caption]; without it the keys of the
// first row are used. extra(row, i), if given, adds a last cell (buttons).
function table(rows, cols, extra) {
    rows = rows || [];
    if (!cols) {
        cols = [];
        for (var k in (rows[0] || {})) cols.push([k, k]);
    }
    var h = '<table border="1" cellspacing="0" cellpadding="3"><tr>';
    for (var c = 0; c < cols.length; c++) h += '<th>' + esc(cols[c][1]) + '</th>';
    if (extra) h += '<th></th>';
    h += '</tr>';
    for (var i = 0; i < rows.length; i++) {
        h += '<tr>';
        for (c = 0; c < cols.length; c++) h += '<td>' + esc(rows[i][cols[c][0]]) + '</td>';
        if (extra) h += '<td>' + extra(rows[i], i) + '</td>';
        h += '</tr>';
    }
    if (!rows.length) h += '<tr><td colspan="' + (cols.length + (extra ? 1 : 0) || 1) + '">无记录</td></tr>';
    return h + '</table>';
}

// A JSON argument given either as an object or as JSON text (the hosts pass both kinds).
function parseArg(a) {
    if (typeof a == 'string') {
        try { return JSON.parse(a); } catch (e) { return a; }
    }
    return a;
}

// Text fields ask the host for the touch keyboard when focused.
function touchInputs() {
    var f = document.querySelectorAll('input[type=text],input:not([type]),textarea');
    for (var i = 0; i < f.length; i++) f[i].onfocus = function () { callHost('showTouch'); };
}

// Elements marked data-bound="name" stay hidden until the host binds name (the same page serves
// hosts that bind different callbacks).
function showWhenBound() {
    var e = document.querySelectorAll('[data-bound]');
    for (var i = 0; i < e.length; i++) (function (el) {
        el.style.display = 'none';
        whenReady(function () { return bound(el.getAttribute('data-bound')); }, function () { el.style.display = ''; });
    })(e[i]);
}
