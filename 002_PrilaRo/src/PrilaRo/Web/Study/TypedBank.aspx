<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.Study.TypedBank" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>打字题库</title>
</head>
<body>
    <form id="form1" runat="server">
        <div><asp:Literal ID="ltrAdd" runat="server" /></div>
        <asp:HiddenField ID="hdfTypedBankIDHide" runat="server" />
        <asp:Panel ID="validatorSummary" runat="server" />
        <asp:Panel ID="plEdit" runat="server">
            <asp:HiddenField ID="hdfTypedBankID" runat="server" />
            <table>
                <tr><td>题库类型</td><td><cc:UnionCheck ID="chkBankTypeID" runat="server" Sql="类型1,1,类型2,2,类型3,4" /></td></tr>
                <tr><td>打字内容</td><td><asp:TextBox ID="edtContent" runat="server" TextMode="MultiLine" /></td></tr>
                <tr><td>字数</td><td><asp:TextBox ID="edtWordCount" runat="server" /></td></tr>
                <tr><td>时间</td><td><asp:TextBox ID="edtTimeCount" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSubmit" runat="server" Text="确定" OnClick="submit_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plList" runat="server">
            <table>
                <tr><td>题库类型</td><td><cc:UnionCheck ID="chkBankTypeIDSearch" runat="server" Sql="类型1,1,类型2,2,类型3,4" /></td></tr>
                <tr><td>打字内容</td><td><asp:TextBox ID="edtContentSearch" runat="server" /></td></tr>
                <tr><td>字数</td><td><asp:TextBox ID="edtWordCountSearch" runat="server" /> 至 <asp:TextBox ID="edtWordCountEnd" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></td></tr>
            </table>
            <asp:GridView ID="gvTypedBankList" runat="server" OnRowDataBound="gvTypedBankList_RowDataBound">
                <Columns>
                    <asp:TemplateField>
                        <ItemTemplate><input type="checkbox" name="YwBoAGsAVAB5AHAAZQBkAEIAYQBuAGsASQBEAA==" value='<%# Eval("TypedBankID") %>' /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="操作">
                        <ItemTemplate>
                            <asp:LinkButton ID="lbtnModify" runat="server" Text="修改" OnCommand="Modify_Command" CommandArgument='<%# Eval("TypedBankID") %>' />
                            <asp:LinkButton ID="lbtnDel" runat="server" Text="删除" OnCommand="Del_Command" CommandArgument='<%# Eval("TypedBankID") %>' />
                            <asp:LinkButton ID="ibUp" runat="server" Text="上移" OnCommand="ibUp_Command" CommandArgument='<%# Eval("TypedBankID") %>' />
                            <asp:LinkButton ID="ibDown" runat="server" Text="下移" OnCommand="ibDown_Command" CommandArgument='<%# Eval("TypedBankID") %>' />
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
