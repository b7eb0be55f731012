// The editor of the admin pages in its plainest form: the textarea "editor" is filled from the
// page's hf_contentinit field and copied into the page's content field when Save is pressed.
// ueditor/dialogs/image/up.aspx calls reloadImg with the URL of an uploaded image.
function editor(initId, fieldId, saveId) {
    var box = document.getElementById('editor');
    box.value = document.getElementById(initId).value;
    document.getElementById(saveId).onclick = function () { document.getElementById(fieldId).value = box.value; };
}
function reloadImg(url) {
    document.getElementById('editor').value += '<img src="' + url + '" alt="" />';
}
