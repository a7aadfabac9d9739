<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.PersonCenter.TeachView" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>教学内容</title>
</head>
<body>
    <form id="form1" runat="server">
        <fieldset id="fdList" runat="server" Visible="false">
            <table>
                <tr><td>课程目录</td><td><cc:TreeView ID="UnionClass" runat="server" /></td></tr>
                <tr><td>编号</td><td><asp:TextBox ID="edtTeachCodeSearch" runat="server" /></td></tr>
                <tr><td>名称</td><td><asp:TextBox ID="edtTeachNameSearch" runat="server" /></td></tr>
                <tr><td>编制单位</td><td><asp:TextBox ID="edtPreparedUnitSearch" runat="server" /></td></tr>
                <tr><td>作者</td><td><asp:TextBox ID="edtAuthorSearch" runat="server" /></td></tr>
                <tr><td>关键字</td><td><asp:TextBox ID="edtKeyWordSearch" runat="server" /></td></tr>
            </table>
        </fieldset>
        <asp:Panel ID="plStudy" runat="server" Visible="false">
            学习中
        </asp:Panel>
        <fieldset id="fdView" runat="server" Visible="false">
            <h3><asp:Literal ID="ltListTitle" runat="server" /></h3>
            <asp:HiddenField ID="hdfTeachListID" runat="server" />
            <cc:TreeView ID="tvContent" runat="server" />
            <h4><asp:Literal ID="ltContentTitle" runat="server" /></h4>
            <asp:Literal ID="ltContent" runat="server" />
        </fieldset>
    </form>
</body>
</html>
