<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.Study.LearnTaskUser" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>学习任务</title>
</head>
<body>
    <form id="form1" runat="server">
        <div><asp:Literal ID="ltrAdd" runat="server" /></div>
        <asp:HiddenField ID="hdfLearnTaskUserIDHide" runat="server" />
        <asp:Panel ID="validatorSummary" runat="server" />
        <asp:Panel ID="plList" runat="server">
            <table>
                <tr><td>用户</td><td><asp:TextBox ID="edtUserIDSearch" runat="server" /></td></tr>
                <tr><td>任务名称</td><td><asp:TextBox ID="edtLearnTaskNameSearch" runat="server" /></td></tr>
                <tr><td>学习时长</td><td><asp:TextBox ID="edtTimeCostSearch" runat="server" /> 至 <asp:TextBox ID="edtTimeCostEnd" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></td></tr>
            </table>
            <asp:GridView ID="gvLearnTaskUserList" runat="server" OnRowDataBound="gvLearnTaskUserList_RowDataBound">
                <Columns>
                    <asp:TemplateField>
                        <ItemTemplate><input type="checkbox" name="YwBoAGsATABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgBJAEQA" value='<%# Eval("LearnTaskUserID") %>' /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="操作">
                        <ItemTemplate>
                            <asp:LinkButton ID="hlkReview" runat="server" Text="删除" OnCommand="Del_Command" CommandArgument='<%# Eval("LearnTaskUserID") %>' />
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
            <cc:Pager ID="Pager1" runat="server" PageSize="10" OnPageChanged="Pager1_PageChanged" />
        </asp:Panel>
        <asp:Panel ID="plExperience" runat="server">
            <asp:Literal ID="ltExperience" runat="server" />
        </asp:Panel>
        <asp:Literal ID="operatorMsg" runat="server" />
    </form>
</body>
</html>
