<%@ Page Language="C#" MasterPageFile="~/Master/Admin.master" AutoEventWireup="true" CodeBehind="Main.aspx.cs" Inherits="Raltabex.Web.Admins.Main" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>欢迎使用后台管理</h2>
    <p>请从左侧菜单选择要管理的内容。</p>
</asp:Content>
