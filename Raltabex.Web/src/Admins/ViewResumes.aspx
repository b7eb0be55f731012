<%@ Page Language="C#" MasterPageFile="~/Master/Admin.master" AutoEventWireup="true" CodeBehind="ViewResumes.aspx.cs" Inherits="Raltabex.Web.Admins.ViewResumes" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>简历列表</h2>
    <asp:Repeater ID="r_resumes" runat="server">
        <ItemTemplate>
            <table class="list">
                <tr><td>应聘职位</td><td><%# Eval("Job_Position") %></td><td>姓名</td><td><%# Eval("User_Name") %></td><td>性别</td><td><%# Eval("Sex") %></td></tr>
                <tr><td>出生日期</td><td><%# Eval("Birthday", "{0:yyyy-MM-dd}") %></td><td>婚姻状况</td><td><%# Eval("Marital_Status") %></td><td>学历</td><td><%# Eval("Education") %></td></tr>
                <tr><td>毕业院校</td><td><%# Eval("University") %></td><td>专业</td><td><%# Eval("Professional") %></td><td>毕业时间</td><td><%# Eval("Graduation_Time", "{0:yyyy-MM}") %></td></tr>
                <tr><td>电话</td><td><%# Eval("TelePhone") %></td><td>电子邮件</td><td><%# Eval("Email") %></td><td>联系地址</td><td><%# Eval("Contact_Address") %></td></tr>
                <tr><td>水平与能力</td><td colspan="5"><%# Eval("Ability_Level") %></td></tr>
                <tr><td>个人简历</td><td colspan="5"><%# Eval("Personal_Resume") %></td></tr>
                <tr><td>投递时间</td><td colspan="4"><%# Eval("Create_Time", "{0:yyyy-MM-dd HH:mm}") %></td>
                    <td><asp:Button ID="btnDel" runat="server" Text="删除" CommandArgument='<%# Eval("Resume_Id") %>' OnClick="btnDel_Click" OnClientClick="return confirm('确定删除吗?');" /></td></tr>
            </table>
        </ItemTemplate>
    </asp:Repeater>
    <webdiyer:AspNetPager ID="AspNetPager" runat="server" CssClass="pager" PageSize="10" OnPageChanging="AspNetPager_PageChanging" />
</asp:Content>
