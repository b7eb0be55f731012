<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="User_Login.aspx.cs" Inherits="Raltabex.Web.User_Login" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>后台登录</title>
</head>
<body>
    <form id="form1" runat="server">
        <h2>后台登录</h2>
        <table>
            <tr><td>登录名</td><td><asp:TextBox ID="txtLoginName" runat="server" /></td></tr>
            <tr><td>密码</td><td><asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /></td></tr>
            <tr><td>验证码</td><td><asp:TextBox ID="txtValiCode" runat="server" Columns="6" />
                <img src="ValidateCode.aspx" alt="验证码" title="看不清,换一张" onclick="this.src='ValidateCode.aspx?'+new Date().getTime();" /></td></tr>
            <tr><td></td><td><asp:Button ID="btnLogin" runat="server" Text="登录" OnClick="btnLogin_Click" /></td></tr>
        </table>
    </form>
</body>
</html>
