<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.Log.UserOperator" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>操作日志</title>
</head>
<body>
    <form id="form1" runat="server">
        <div><asp:Literal ID="ltrAdd" runat="server" /></div>
        <asp:HiddenField ID="hdfUserOperatorIDHide" runat="server" />
        <asp:Panel ID="validatorSummary" runat="server" />
        <asp:Panel ID="plList" runat="server">
            <table>
                <tr><td>用户</td><td><asp:TextBox ID="edtUserCodeSearch" runat="server" /></td></tr>
                <tr><td>模块</td><td><cc:UnionSelect ID="usModuleIDSearch" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="OnSearchClick" /></td></tr>
            </table>
            <asp:GridView ID="gvUserOperatorList" runat="server" OnRowDataBound="OnOperatorRowDataBound">
                <Columns>
                    <asp:TemplateField>
                        <ItemTemplate><input type="checkbox" name="YwBoAGsAVQBzAGUAcgBPAHAAZQByAGEAdABvAHIASQBEAA==" value='<%# Eval("UserOperatorID") %>' /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="操作">
                        <ItemTemplate>
                            <asp:LinkButton ID="btnEdit" runat="server" Text="修改" OnCommand="OnCancelCommand" CommandArgument='<%# Eval("UserOperatorID") %>' />
                            <asp:LinkButton ID="btnDelete" runat="server" Text="删除" OnCommand="OnDeleteCommand" CommandArgument='<%# Eval("UserOperatorID") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
            <asp:DropDownList ID="ddlBatchAction" runat="server">
                <asp:ListItem Value="">请选择</asp:ListItem>
                <asp:ListItem Value="MQA=">MQA=</asp:ListItem>
                <asp:ListItem Value="LQAxAA==">LQAxAA==</asp:ListItem>
                <asp:ListItem Value="MgA=">MgA=</asp:ListItem>
                <asp:ListItem Value="LQAyAA==">LQAyAA==</asp:ListItem>
                <asp:ListItem Value="OQA5AA==">OQA5AA==</asp:ListItem>
            </asp:DropDownList>
            <asp:Button ID="btnExecute" runat="server" Text="执行" OnClick="OnBatchExecute" />
        </asp:Panel>
        <cc:Pager ID="Pager1" runat="server" PageSize="10" OnPageChanged="OnPageChanged" />
        <asp:Literal ID="operatorMsg" runat="server" />
    </form>
</body>
</html>
