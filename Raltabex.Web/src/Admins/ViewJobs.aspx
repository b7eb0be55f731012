<%@ Page Language="C#" MasterPageFile="~/Master/Admin.master" AutoEventWireup="true" CodeBehind="ViewJobs.aspx.cs" Inherits="Raltabex.Web.Admins.ViewJobs" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>职位列表</h2>
    <table class="list">
        <asp:Repeater ID="r_jobs" runat="server">
            <ItemTemplate>
                <tr><td><%# Eval("Job_Position") %></td><td><%# Eval("Job_Number") %>人</td><td><%# Eval("Job_Address") %></td>
                    <td><%# Eval("Publish_Time", "{0:yyyy-MM-dd}") %></td><td><%# Eval("Effective_Duration", "{0:yyyy-MM-dd}") %></td>
                    <td><a href="AddJob.aspx?jid=<%# Eval("Job_Id") %>">编辑</a></td>
                    <td><asp:Button ID="btnDel" runat="server" Text="删除" CommandArgument='<%# Eval("Job_Id") %>' OnClick="btnDel_Click" OnClientClick="return confirm('确定删除吗?');" /></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <webdiyer:AspNetPager ID="AspNetPager" runat="server" CssClass="pager" PageSize="10" OnPageChanging="AspNetPager_PageChanging" />
</asp:Content>
