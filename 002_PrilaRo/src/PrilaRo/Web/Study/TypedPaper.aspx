<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.Study.TypedPaper" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>打字练习</title>
</head>
<body>
    <form id="form1" runat="server">
        <div><asp:Literal ID="ltrAdd" runat="server" /></div>
        <asp:Panel ID="validatorSummary" runat="server" />
        <asp:Panel ID="plEdit" runat="server">
            <asp:HiddenField ID="hdfTypedPaperID" runat="server" />
            <asp:HiddenField ID="hdfTypedPaperIDHide" runat="server" />
            <table>
                <tr><td>所属打字题库</td><td><cc:UnionSelect ID="usTypedBankID" runat="server" /></td></tr>
                <tr><td>开始时间</td><td><asp:TextBox ID="edtPeriodStart" runat="server" /></td></tr>
                <tr><td>结束时间</td><td><asp:TextBox ID="edtPeriodEnd" runat="server" /></td></tr>
                <tr><td>可练习次数</td><td><asp:TextBox ID="edtAllowExamCount" runat="server" /></td></tr>
                <tr><td>消耗积分</td><td><asp:TextBox ID="edtCostNetMoney" runat="server" /></td></tr>
                <tr><td>结算学分</td><td><asp:TextBox ID="edtCreditGet" runat="server" /></td></tr>
                <tr><td>可练习用户</td><td><cc:TreeView ID="UnionTypedPaperUserAdd" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSubmit" runat="server" Text="确定" OnClick="submit_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plTypedPaperUser" runat="server">
            <table>
                <tr><td>可练习用户</td><td><cc:TreeView ID="UnionTypedPaperUser" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnTypedPaperUser" runat="server" Text="保存" OnClick="btnTypedPaperUser_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plList" runat="server">
            <table>
                <tr><td>开始时间</td><td><asp:TextBox ID="edtPeriodStartSearch" runat="server" /></td></tr>
                <tr><td>结束时间</td><td><asp:TextBox ID="edtPeriodEndSearch" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></td></tr>
            </table>
            <asp:GridView ID="gvTypedPaperList" runat="server" OnRowDataBound="gvTypedPaperList_RowDataBound">
                <Columns>
                    <asp:TemplateField>
                        <ItemTemplate><input type="checkbox" name="YwBoAGsAVAB5AHAAZQBkAFAAYQBwAGUAcgBJAEQA" value='<%# Eval("TypedPaperID") %>' /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="操作">
                        <ItemTemplate>
                            <asp:LinkButton ID="lbtnModify" runat="server" Text="修改" OnCommand="Modify_Command" CommandArgument='<%# Eval("TypedPaperID") %>' />
                            <asp:LinkButton ID="lbtnDel" runat="server" Text="删除" OnCommand="Del_Command" CommandArgument='<%# Eval("TypedPaperID") %>' />
                            <asp:LinkButton ID="ibUp" runat="server" Text="上移" OnCommand="ibUp_Command" CommandArgument='<%# Eval("TypedPaperID") %>' />
                            <asp:LinkButton ID="ibDown" runat="server" Text="下移" OnCommand="ibDown_Command" CommandArgument='<%# Eval("TypedPaperID") %>' />
                            <asp:LinkButton ID="lbtnTypedPaperUser" runat="server" Text="可练习用户" OnCommand="TypedPaperUser_Command" CommandArgument='<%# Eval("TypedPaperID") %>' />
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
            <asp:Button ID="btnExecute" runat="server" Text="执行" OnClick="btnExecute_Click" />
        </asp:Panel>
        <cc:Pager ID="Pager1" runat="server" PageSize="10" OnPageChanged="Pager1_PageChanged" />
        <asp:Literal ID="operatorMsg" runat="server" />
    </form>
</body>
</html>
