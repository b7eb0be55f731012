<%@ Page Language="C#" MasterPageFile="~/Master/News.master" AutoEventWireup="true" CodeBehind="ProductSuit.aspx.cs" Inherits="Raltabex.Web.ProductSuit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder2" runat="server">
    <h2><asp:Literal ID="lcontenttitle" runat="server" /></h2>
    <div class="gallery">
        <div><asp:Literal ID="lphoto" runat="server" /></div>
        <div><asp:Literal ID="lpicInfo" runat="server" /></div>
        <div><asp:Literal ID="lBack" runat="server" /> <asp:Literal ID="lNext" runat="server" /></div>
        <div><span class="rollL"><asp:Literal ID="lrollL" runat="server" /></span><asp:Literal ID="lpicmin" runat="server" /><span class="rollR"><asp:Literal ID="lrollR" runat="server" /></span></div>
        <asp:HiddenField ID="hf_curpic" runat="server" />
    </div>
    <script type="text/javascript">
        var cur = document.getElementById(document.getElementById('<%= hf_curpic.ClientID %>').value);
        if (cur) cur.parentNode.className = 'cur';
    </script>
</asp:Content>
