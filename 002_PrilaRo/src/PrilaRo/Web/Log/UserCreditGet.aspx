<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.Log.UserCreditGet" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>积分获取日志</title>
</head>
<body>
    <form id="form1" runat="server">
        <div><asp:Literal ID="ltrAdd" runat="server" /></div>
        <asp:HiddenField ID="hdfUserCreditGetIDHide" runat="server" />
        <asp:Panel ID="validatorSummary" runat="server" />
        <asp:Panel ID="plList" runat="server">
            <table>
                <tr><td>用户</td><td><asp:TextBox ID="edtUserIDSearch" runat="server" /></td></tr>
                <tr><td>获取时间</td><td><asp:TextBox ID="edtGetTimeSearch" runat="server" /> 至 <asp:TextBox ID="edtGetTimeEnd" runat="server" /></td></tr>
                <tr><td>类型</td><td><cc:UnionSelect ID="usUpdateTypeSearch" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></td></tr>
            </table>
            <asp:GridView ID="gvUserCreditGetList" runat="server" OnRowDataBound="gvUserCreditGetList_RowDataBound" />
        </asp:Panel>
        <cc:Pager ID="Pager1" runat="server" PageSize="10" OnPageChanged="Pager1_PageChanged" />
        <asp:Literal ID="operatorMsg" runat="server" />
    </form>
</body>
</html>
