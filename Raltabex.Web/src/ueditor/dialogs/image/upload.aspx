<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="upload.aspx.cs" Inherits="Raltabex.Web.ueditor.dialogs.image.upload" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>上传图片</title>
</head>
<body style="margin: 0; font: 13px sans-serif;">
    <form action="up.aspx" method="post" enctype="multipart/form-data">
        插入图片: <input type="file" name="imgFile" accept="image/*" /> <input type="submit" value="上传" />
        <span><%= Url %></span>
    </form>
</body>
</html>
