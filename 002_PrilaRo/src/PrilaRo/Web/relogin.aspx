<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.relogin" %>
<!DOCTYPE html>
<html>
<head>
    <title>登录</title>
</head>
<body>
    <form id="form1" runat="server">
        <table>
            <tr><td>用户代码</td><td><asp:TextBox ID="edtUserCode" runat="server" /></td></tr>
            <tr><td>密码</td><td><asp:TextBox ID="edtUserPass" runat="server" TextMode="Password" /></td></tr>
            <tr><td></td><td><asp:Button ID="btnLogin" runat="server" Text="登录" OnClick="btnLogin_Click" /></td></tr>
        </table>
        <asp:Label ID="lblMessage" runat="server" />
    </form>
</body>
</html>
