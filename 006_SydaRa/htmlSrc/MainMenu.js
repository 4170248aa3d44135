// Shared by MainMenu.html and MainMenu2.html (CommonSettingModel.xml MainMenuModel "0"/"1"): the
// tiles open through myGlobalObject.Click(tileName, title); the program calls loadStatus(json)
// with the patient's counts (sta FID -> value, e.g. P0 exams, L1 lab tests, E1-E4 records).
var tiles = [
    ['PatientList', '病人列表'], ['Laboratory', '检验'], ['LifeCurve', '检验'], ['Germiculture', '细菌培养'],
    ['PACS', '医学影像'], ['ThreeTestDoc', '三测单'], ['SingleDisease', '单病种管理'], ['Remote', '远程会诊']
];
var staNames = { P0: '检查', L1: '检验', E1: '入院记录', E2: '病程记录', E4: '查房记录' };

function showTiles(sep) {
    var h = '';
    for (var i = 0; i < tiles.length; i++)
        h += '<button onclick="callHost(\'Click\',\'' + tiles[i][0] + '\',\'' + tiles[i][1] + '\')">' + esc(tiles[i][1]) + ' (' + tiles[i][0] + ')</button>' + sep;
    document.getElementById('tiles').innerHTML = h;
}

function loadStatus(json) {
    var sta = parseArg(json);
    if (!sta || typeof sta != 'object') {
        document.getElementById('status').innerHTML = '';
        callHost('Alert', '当前患者暂无统计数据');
        return;
    }
    var rows = [];
    for (var k in sta) rows.push({ name: staNames[k] || k, value: sta[k] });
    document.getElementById('status').innerHTML = table(rows, [['name', '项目'], ['value', '数量']]);
}
