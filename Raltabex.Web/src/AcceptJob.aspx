<%@ Page Language="C#" MasterPageFile="~/Master/News.master" AutoEventWireup="true" CodeBehind="AcceptJob.aspx.cs" Inherits="Raltabex.Web.AcceptJob" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder2" runat="server">
    <h2><asp:Literal ID="lcontenttitle" runat="server" /></h2>
    <table class="form">
        <tr><td>应聘职位</td><td><asp:Literal ID="lJobName" runat="server" /></td></tr>
        <tr><td>姓名</td><td><asp:TextBox ID="txtUser_Name" runat="server" /></td></tr>
        <tr><td>性别</td><td><asp:DropDownList ID="ddlSex" runat="server"><asp:ListItem>男</asp:ListItem><asp:ListItem>女</asp:ListItem></asp:DropDownList></td></tr>
        <tr><td>出生日期</td><td><asp:TextBox ID="txtBirthday" runat="server" /> (如 1990-01-01)</td></tr>
        <tr><td>婚姻状况</td><td><asp:DropDownList ID="ddlMarital_Status" runat="server"><asp:ListItem>未婚</asp:ListItem><asp:ListItem>已婚</asp:ListItem></asp:DropDownList></td></tr>
        <tr><td>毕业院校</td><td><asp:TextBox ID="txtUniversity" runat="server" /></td></tr>
        <tr><td>学历</td><td><asp:DropDownList ID="ddlEducation" runat="server"><asp:ListItem>高中</asp:ListItem><asp:ListItem>中专</asp:ListItem><asp:ListItem>大专</asp:ListItem><asp:ListItem>本科</asp:ListItem><asp:ListItem>硕士</asp:ListItem><asp:ListItem>博士</asp:ListItem></asp:DropDownList></td></tr>
        <tr><td>专业</td><td><asp:TextBox ID="txtProfessional" runat="server" /></td></tr>
        <tr><td>毕业时间</td><td><asp:TextBox ID="txtGraduation_Time" runat="server" /> (如 2012-07)</td></tr>
        <tr><td>电话</td><td><asp:TextBox ID="txtTelePhone" runat="server" /></td></tr>
        <tr><td>电子邮件</td><td><asp:TextBox ID="txtEmail" runat="server" /></td></tr>
        <tr><td>联系地址</td><td><asp:TextBox ID="txtContact_Address" runat="server" /></td></tr>
        <tr><td>水平与能力</td><td><asp:TextBox ID="txtAbility_Level" runat="server" TextMode="MultiLine" Rows="4" Columns="50" /></td></tr>
        <tr><td>个人简历</td><td><asp:TextBox ID="txtPersonal_Resume" runat="server" TextMode="MultiLine" Rows="6" Columns="50" /></td></tr>
        <tr><td></td><td><asp:Button ID="btnSave" runat="server" Text="提交简历" OnClick="btnSave_Click" /></td></tr>
    </table>
</asp:Content>
