<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.system.Interface" %>
<!DOCTYPE html>
<html>
<head>
    <title>接口</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
