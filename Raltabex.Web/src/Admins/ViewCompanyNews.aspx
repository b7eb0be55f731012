<%@ Page Language="C#" MasterPageFile="~/Master/Admin.master" AutoEventWireup="true" CodeBehind="ViewCompanyNews.aspx.cs" Inherits="Raltabex.Web.Admins.ViewCompanyNews" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>公司新闻列表</h2>
    <table class="list">
        <asp:Repeater ID="r_news" runat="server">
            <ItemTemplate>
                <tr><td><%# Eval("New_Title") %></td><td><%# Eval("Create_Time", "{0:yyyy-MM-dd HH:mm}") %></td>
                    <td><a href="AddCompanyNews.aspx?nid=<%# Eval("New_Center_Id") %>">编辑</a></td>
                    <td><asp:LinkButton ID="btnDel" runat="server" CommandArgument='<%# Eval("New_Center_Id") %>' OnClick="btnDel_Click" OnClientClick="return confirm('确定删除吗?');">删除</asp:LinkButton></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <webdiyer:AspNetPager ID="AspNetPager" runat="server" CssClass="pager" PageSize="10" OnPageChanging="AspNetPager_PageChanging" />
</asp:Content>
