<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" Inherits="PrilaRo.Web.common.QuestionBankWordImp" %>
<%@ Register TagPrefix="fck" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<!DOCTYPE html>
<html>
<head>
    <title>Word试题导入</title>
</head>
<body>
    <form id="form1" runat="server">
        <fck:FCKeditor ID="edtContent" runat="server" />
        <asp:Button ID="btnImport" runat="server" Text="导入" OnClick="ImportWordQuestions" />
    </form>
</body>
</html>
