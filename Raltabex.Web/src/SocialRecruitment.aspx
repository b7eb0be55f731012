<%@ Page Language="C#" MasterPageFile="~/Master/News.master" AutoEventWireup="true" CodeBehind="SocialRecruitment.aspx.cs" Inherits="Raltabex.Web.SocialRecruitment" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder2" runat="server">
    <h2><asp:Literal ID="lcontenttitle" runat="server" /></h2>
    <asp:Literal ID="lcontent" runat="server" />
    <webdiyer:AspNetPager ID="AspNetPager" runat="server" CssClass="pager" PageSize="5" OnPageChanging="AspNetPager_PageChanging" />
</asp:Content>
