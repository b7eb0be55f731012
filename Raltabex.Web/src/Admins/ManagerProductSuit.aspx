<%@ Page Language="C#" MasterPageFile="~/Master/Admin.master" AutoEventWireup="true" CodeBehind="ManagerProductSuit.aspx.cs" Inherits="Raltabex.Web.Admins.ManagerProductSuit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h2>套装图片</h2>
    <table>
        <tr><td>排序号</td><td><asp:TextBox ID="txtSortId" runat="server" /></td></tr>
        <tr><td>图片描述</td><td><asp:TextBox ID="txtPictureDes" runat="server" /></td></tr>
        <tr><td>图片</td><td><input type="file" id="FileUpload" runat="server" /></td></tr>
        <tr><td>缩略图</td><td><input type="file" id="FileUploadMin" runat="server" /></td></tr>
        <tr><td></td><td><asp:Button ID="btnUpload" runat="server" Text="上传" OnClick="FileUpload_Click" /></td></tr>
    </table>
    <table class="list">
        <asp:Repeater ID="r_products" runat="server">
            <ItemTemplate>
                <tr><td><%# Eval("Sort_Id") %></td><td><img src="/<%# Eval("Picture_Min_Path") %>" height="60" alt="" /></td><td><%# Eval("Picture_Desc") %></td>
                    <td><asp:LinkButton ID="btnDel" runat="server" CommandArgument='<%# Eval("Product_Id") %>' OnClick="btnDel_Click" OnClientClick="return confirm('确定删除吗?');">删除</asp:LinkButton></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
</asp:Content>
