<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.AdminMain" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title></title>
</head>
<body>
    <div>
        <h1><%= Title %></h1>
        <p><%= HttpUtility.HtmlEncode(StatusText) %></p>
    </div>
</body>
</html>
