<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.UserReg" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>用户注册</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="plEdit" runat="server">
            <table>
                <tr><td>所属机构</td><td><cc:UnionSelect ID="usUnitCode" runat="server" Sql="请选择,0,单位10,10" /></td></tr>
                <tr><td>登录代码</td><td><asp:TextBox ID="edtUserCode" runat="server" /></td></tr>
                <tr><td>姓名</td><td><asp:TextBox ID="edtUserName" runat="server" /></td></tr>
                <tr><td>密码</td><td><asp:TextBox ID="edtUserPass" runat="server" TextMode="Password" /></td></tr>
                <tr><td>职务</td><td><cc:UnionSelect ID="usPositionID" runat="server" Sql="请选择,0,职务1,1" /></td></tr>
                <tr><td>出生日期</td><td><asp:TextBox ID="edtBirthDay" runat="server" /></td></tr>
                <tr><td>电话</td><td><asp:TextBox ID="edtTel" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="submit" runat="server" Text="注册" OnClick="submit_Click" /></td></tr>
            </table>
        </asp:Panel>
    </form>
</body>
</html>
