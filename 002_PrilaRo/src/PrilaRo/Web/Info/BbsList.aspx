<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.Info.BbsList" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>论坛列表</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="gvBbsForumList" runat="server" OnRowDataBound="gvBbsForumList_RowDataBound" />
    </form>
</body>
</html>
