<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.system.Database" %>
<!DOCTYPE html>
<html>
<head>
    <title>数据库</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="plBack" runat="server">
            <table>
                <tr><td>备份路径</td><td><asp:TextBox ID="edtPath" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnBack" runat="server" Text="备份" OnClick="btnBack_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plRestore" runat="server">
            <table>
                <tr><td>恢复文件</td><td><asp:TextBox ID="edtRestore" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnRestore" runat="server" Text="恢复" OnClick="btnRestore_Click" /></td></tr>
            </table>
        </asp:Panel>
    </form>
</body>
</html>
