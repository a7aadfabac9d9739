<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.Study.RemoteTeachUser" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>远程授课学员</title>
</head>
<body>
    <form id="form1" runat="server">
        <div><asp:Literal ID="ltrAdd" runat="server" /></div>
        <asp:HiddenField ID="hdfRemoteTeachUserIDHide" runat="server" />
        <asp:Panel ID="validatorSummary" runat="server" />
        <asp:Panel ID="plList" runat="server">
            <table>
                <tr><td>用户</td><td><asp:TextBox ID="edtUserIDSearch" runat="server" /></td></tr>
                <tr><td>远程授课</td><td><asp:TextBox ID="edtRemoteTeachingIDSearch" runat="server" /></td></tr>
                <tr><td>最后登录IP</td><td><asp:TextBox ID="edtLastLoginIPSearch" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></td></tr>
            </table>
            <asp:GridView ID="gvRemoteTeachUserList" runat="server" OnRowDataBound="gvRemoteTeachUserList_RowDataBound">
                <Columns>
                    <asp:TemplateField HeaderText="操作">
                        <ItemTemplate>
                            <asp:LinkButton ID="ibDel" runat="server" Text="删除" OnCommand="Del_Command" CommandArgument='<%# Eval("RemoteTeachUserID") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
            <asp:DropDownList ID="ddlBatchAction" runat="server" />
            <asp:Button ID="btnExecute" runat="server" Text="执行" OnClick="btnExecute_Click" />
        </asp:Panel>
        <cc:Pager ID="Pager1" runat="server" PageSize="10" OnPageChanged="Pager1_PageChanged" />
        <asp:Literal ID="operatorMsg" runat="server" />
    </form>
</body>
</html>
