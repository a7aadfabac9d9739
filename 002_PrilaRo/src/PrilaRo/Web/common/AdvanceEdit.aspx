<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" Inherits="PrilaRo.Web.common.AdvanceEdit" %>
<%@ Register TagPrefix="fck" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<!DOCTYPE html>
<html>
<head>
    <title>高级编辑</title>
</head>
<body>
    <form id="form1" runat="server">
        <fck:FCKeditor ID="edtContent" runat="server" />
    </form>
</body>
</html>
