<%@ Page Language="C#" MasterPageFile="~/Master/Admin.master" AutoEventWireup="true" CodeBehind="AddJob.aspx.cs" Inherits="Raltabex.Web.Admins.AddJob" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>职位信息</h2>
    <table>
        <tr><td>职位名称</td><td><asp:TextBox ID="txtJob_Position" runat="server" /></td></tr>
        <tr><td>招聘人数</td><td><asp:TextBox ID="txtJob_Number" runat="server" /></td></tr>
        <tr><td>工作地点</td><td><asp:TextBox ID="txtJob_Address" runat="server" /></td></tr>
        <tr><td>工资待遇</td><td><asp:TextBox ID="txtJob_Treatment" runat="server" /></td></tr>
        <tr><td>有效期限</td><td><asp:TextBox ID="txtEffective_Duration" runat="server" /> (yyyy-MM-dd)</td></tr>
    </table>
    <p>职位要求:</p>
    <textarea id="editor" rows="18" cols="100"></textarea>
    <iframe src="/ueditor/dialogs/image/upload.aspx?url=" width="700" height="70" frameborder="0"></iframe>
    <asp:HiddenField ID="hf_contentinit" runat="server" />
    <asp:HiddenField ID="hfJob_Requirement" runat="server" />
    <p><asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" /></p>
    <script type="text/javascript" src="/ueditor/editor.js"></script>
    <script type="text/javascript">editor('<%= hf_contentinit.ClientID %>', '<%= hfJob_Requirement.ClientID %>', '<%= btnSave.ClientID %>');</script>
</asp:Content>
