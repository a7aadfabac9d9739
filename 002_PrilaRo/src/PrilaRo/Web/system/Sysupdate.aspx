<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.system.Sysupdate" %>
<!DOCTYPE html>
<html>
<head>
    <title>系统升级</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="plLogin" runat="server">
            <table>
                <tr><td>密码</td><td><asp:TextBox ID="txtPass" runat="server" TextMode="Password" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnLogin" runat="server" Text="确定" OnClick="btnLogin_Click" /></td></tr>
            </table>
            <asp:Label ID="lblLoginMsg" runat="server" />
        </asp:Panel>
        <asp:Panel ID="plUpdate" runat="server" Visible="false">
            <p><asp:Label ID="lblMsg" runat="server" /></p>
            <p><asp:Label ID="lblUpdateInfo" runat="server" /></p>
            <asp:Button ID="btnUpdate" runat="server" Text="升级" OnClick="btnUpdate_Click" />
        </asp:Panel>
    </form>
</body>
</html>
