<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.PersonCenter.RemoteTeach" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>远程授课</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="plList" runat="server">
            <asp:GridView ID="gvRemoteTeachUserList" runat="server" OnRowDataBound="gvRemoteTeachUserList_RowDataBound" />
            <cc:Pager ID="Pager1" runat="server" PageSize="10" OnPageChanged="Pager1_PageChanged" />
        </asp:Panel>
        <asp:Panel ID="plTeach" runat="server">
            <asp:Literal ID="ltFlashvars" runat="server" />
        </asp:Panel>
    </form>
</body>
</html>
