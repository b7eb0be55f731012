<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="LeftMenu.ascx.cs" Inherits="Raltabex.Web.Controls.LeftMenu" %>
<div class="leftmenu"><asp:Literal ID="lmenu" runat="server" /></div>
