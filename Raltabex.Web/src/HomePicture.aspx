<%@ Page Language="C#" MasterPageFile="~/Master/News.master" AutoEventWireup="true" CodeBehind="HomePicture.aspx.cs" Inherits="Raltabex.Web.HomePicture" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder2" runat="server">
    <h2><asp:Literal ID="lcontenttitle" runat="server" /></h2>
    <div class="content"><asp:Literal ID="lcontent" runat="server" /></div>
</asp:Content>
