<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.Dictionary.Difficulty" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>难度</title>
</head>
<body>
    <form id="form1" runat="server">
        <div><asp:Literal ID="ltrAdd" runat="server" /></div>
        <asp:HiddenField ID="hdfDifficultyIDHide" runat="server" />
        <asp:Panel ID="validatorSummary" runat="server" />
        <asp:Panel ID="plEdit" runat="server" Visible="false">
            <table>
                <tr><td>难度序号</td><td><asp:TextBox ID="edtDifficultyID" runat="server" /></td></tr>
                <tr><td>难度名称</td><td><asp:TextBox ID="edtDifficultyName" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSubmit" runat="server" Text="确定" OnClick="submit_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plList" runat="server" Visible="false">
            <asp:GridView ID="gvDifficultyList" runat="server" OnRowDataBound="gvDifficultyList_RowDataBound">
                <Columns>
                    <asp:TemplateField HeaderText="操作">
                        <ItemTemplate>
                            <asp:LinkButton ID="lb_Modify" runat="server" Text="修改" OnCommand="Modify_Command" CommandArgument='<%# Eval("DifficultyID") %>' />
                            <asp:LinkButton ID="lb_delete" runat="server" Text="删除" OnCommand="Del_Command" CommandArgument='<%# Eval("DifficultyID") %>' />
                            <asp:LinkButton ID="ibUp" runat="server" Text="上移" OnCommand="ibUp_Command" CommandArgument='<%# Eval("DifficultyID") %>' />
                            <asp:LinkButton ID="ibDown" runat="server" Text="下移" OnCommand="ibDown_Command" CommandArgument='<%# Eval("DifficultyID") %>' />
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
