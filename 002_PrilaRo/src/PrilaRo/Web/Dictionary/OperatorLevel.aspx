<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.Dictionary.OperatorLevel" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>管理员级别</title>
</head>
<body>
    <form id="form1" runat="server">
        <div><asp:Literal ID="ltrAdd" runat="server" /></div>
        <asp:HiddenField ID="hdfOperatorLevelIDHide" runat="server" />
        <asp:Panel ID="validatorSummary" runat="server" />
        <asp:Panel ID="plEdit" runat="server" Visible="false">
            <table>
                <tr><td>级别编号</td><td><asp:TextBox ID="edtOperatorLevelID" runat="server" /></td></tr>
                <tr><td>级别名称</td><td><asp:TextBox ID="edtOperatorLevelName" runat="server" /></td></tr>
                <tr><td>级别代码</td><td><asp:TextBox ID="edtOperatorLevelCode" runat="server" /></td></tr>
                <tr><td>排列顺序</td><td><asp:TextBox ID="edtSortNum" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="submit" runat="server" Text="确定" OnClick="submit_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plList" runat="server" Visible="false">
            <asp:GridView ID="gvOperatorLevelList" runat="server" OnRowDataBound="gvOperatorLevelList_RowDataBound">
                <Columns>
                    <asp:TemplateField HeaderText="操作">
                        <ItemTemplate>
                            <asp:LinkButton ID="Modify" runat="server" Text="修改" OnCommand="Modify_Command" CommandArgument='<%# Eval("OperatorLevelID") %>' />
                            <asp:LinkButton ID="Del" runat="server" Text="删除" OnCommand="Del_Command" CommandArgument='<%# Eval("OperatorLevelID") %>' />
                            <asp:LinkButton ID="ibUp" runat="server" Text="上移" OnCommand="ibUp_Command" CommandArgument='<%# Eval("OperatorLevelID") %>' />
                            <asp:LinkButton ID="ibDown" runat="server" Text="下移" OnCommand="ibDown_Command" CommandArgument='<%# Eval("OperatorLevelID") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
        </asp:Panel>
        <cc:Pager ID="Pager1" runat="server" PageSize="10" OnPageChanged="Pager1_PageChanged" />
        <asp:Literal ID="operatorMsg" runat="server" />
    </form>
</body>
</html>
