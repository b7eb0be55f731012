<%@ Page Language="C#" MasterPageFile="~/Master/Default.master" AutoEventWireup="true" CodeBehind="MainPage.aspx.cs" Inherits="Raltabex.Web.MainPage" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="photos"><asp:Literal ID="lphotos" runat="server" /></div>
    <div class="box"><h3>公司简介 <a href="Introduction.aspx">更多</a></h3><asp:Literal ID="lqian_intro" runat="server" /></div>
    <div class="box"><h3>成长历程 <a href="GrowthCourse.aspx">更多</a></h3><asp:Literal ID="lqian_growth" runat="server" /></div>
    <div class="box"><h3>公司新闻 <a href="Company_News.aspx">更多</a></h3><asp:Literal ID="lcompanynews" runat="server" /></div>
    <div class="box"><h3>外界报道 <a href="ExternalReporting.aspx">更多</a></h3><asp:Literal ID="lexterreport" runat="server" /></div>
    <div class="products"><h3>月饼 <a href="MoonCake.aspx">更多</a></h3><asp:Literal ID="lmooncake" runat="server" /></div>
    <div class="products"><h3>粽子 <a href="Dumplings.aspx">更多</a></h3><asp:Literal ID="lDumpling" runat="server" /></div>
    <div class="products"><h3>年货 <a href="NewYear.aspx">更多</a></h3><asp:Literal ID="lNewYear" runat="server" /></div>
    <div class="products"><h3>套装 <a href="ProductSuit.aspx">更多</a></h3><asp:Literal ID="lSuit" runat="server" /></div>
    <script type="text/javascript">
        var photos = document.getElementById('photos').getElementsByTagName('div');
        for (var i = 0; i < photos.length; i++) photos[i].onclick = function () { location.href = this.getAttribute('hhref'); };
    </script>
</asp:Content>
