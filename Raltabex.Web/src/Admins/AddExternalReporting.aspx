<%@ Page Language="C#" MasterPageFile="~/Master/Admin.master" AutoEventWireup="true" CodeBehind="AddExternalReporting.aspx.cs" Inherits="Raltabex.Web.Admins.AddExternalReporting" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>外界报道</h2>
    <p>标题: <asp:TextBox ID="txtNew_Title" runat="server" Columns="60" /></p>
    <textarea id="editor" rows="18" cols="100"></textarea>
    <iframe src="/ueditor/dialogs/image/upload.aspx?url=" width="700" height="70" frameborder="0"></iframe>
    <asp:HiddenField ID="hf_contentinit" runat="server" />
    <asp:HiddenField ID="hfNew_Content" runat="server" />
    <p><asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" /></p>
    <script type="text/javascript" src="/ueditor/editor.js"></script>
    <script type="text/javascript">editor('<%= hf_contentinit.ClientID %>', '<%= hfNew_Content.ClientID %>', '<%= btnSave.ClientID %>');</script>
</asp:Content>
