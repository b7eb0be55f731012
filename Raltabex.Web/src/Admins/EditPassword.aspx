<%@ Page Language="C#" MasterPageFile="~/Master/Admin.master" AutoEventWireup="true" CodeBehind="EditPassword.aspx.cs" Inherits="Raltabex.Web.Admins.EditPassword" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>修改密码</h2>
    <table>
        <tr><td>当前密码</td><td><asp:TextBox ID="txtCurrentPwd" runat="server" TextMode="Password" /></td></tr>
        <tr><td>新密码</td><td><asp:TextBox ID="txtNewPwd" runat="server" TextMode="Password" /></td></tr>
        <tr><td>确认密码</td><td><asp:TextBox ID="txtPwdAgain" runat="server" TextMode="Password" /></td></tr>
        <tr><td></td><td><asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" /></td></tr>
    </table>
</asp:Content>
