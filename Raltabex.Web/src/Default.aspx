<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Raltabex.Web.Default" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <meta http-equiv="refresh" content="0;url=MainPage.aspx" />
    <title>Raltabex</title>
</head>
<body>
    <form id="form1" runat="server">
        <a href="MainPage.aspx">进入网站</a>
    </form>
</body>
</html>
