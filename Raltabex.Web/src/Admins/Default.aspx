<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Raltabex.Web.Admins.Default" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <meta http-equiv="refresh" content="0;url=Main.aspx" />
    <title>后台管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <a href="Main.aspx">进入后台管理</a>
    </form>
</body>
</html>
