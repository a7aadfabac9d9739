<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.Info.Vote" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>问卷调查</title>
</head>
<body>
    <form id="form1" runat="server">
        <div id="headerDiv" runat="server"><asp:Literal ID="ltrAdd" runat="server" /></div>
        <asp:HiddenField ID="hdfVoteIDHide" runat="server" />
        <asp:Panel ID="validatorSummary" runat="server" />
        <asp:Panel ID="plEdit" runat="server" Visible="false">
            <asp:HiddenField ID="hdfVoteID" runat="server" />
            <table>
                <tr><td>标题</td><td><asp:TextBox ID="edtVoteTitle" runat="server" /></td></tr>
                <tr><td>选项</td><td><asp:TextBox ID="edtVoteOptions" runat="server" TextMode="MultiLine" /></td></tr>
                <tr><td>投票用户</td><td><cc:TreeView ID="utVoteUsers" runat="server" /></td></tr>
                <tr><td>查看用户</td><td><cc:TreeView ID="utViewUsers" runat="server" /></td></tr>
                <tr><td>是否开始</td><td><cc:UnionCheck ID="chkIsStart" runat="server" Sql="是,1,否,0" /></td></tr>
                <tr><td>开始时间</td><td><asp:TextBox ID="edtPeriodStart" runat="server" /></td></tr>
                <tr><td>结束时间</td><td><asp:TextBox ID="edtPeriodEnd" runat="server" /></td></tr>
                <tr><td>投票类型</td><td><cc:UnionCheck ID="chkVoteType" runat="server" Sql="单选,0,多选,1" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSubmit" runat="server" Text="确定" OnClick="submit_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plList" runat="server" Visible="false">
            <table>
                <tr><td>开始时间</td><td><asp:TextBox ID="edtPeriodStartSearch" runat="server" /></td></tr>
                <tr><td>结束时间</td><td><asp:TextBox ID="edtPeriodEndSearch" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></td></tr>
            </table>
            <asp:GridView ID="gvVoteList" runat="server" OnRowDataBound="gvVoteList_RowDataBound">
                <Columns>
                    <asp:TemplateField HeaderText="操作">
                        <ItemTemplate>
                            <asp:LinkButton ID="Modify" runat="server" Text="修改" OnCommand="Modify_Command" CommandArgument='<%# Eval("VoteID") %>' />
                            <asp:LinkButton ID="Del" runat="server" Text="删除" OnCommand="Del_Command" CommandArgument='<%# Eval("VoteID") %>' />
                            <asp:LinkButton ID="ibUp" runat="server" Text="上移" OnCommand="ibUp_Command" CommandArgument='<%# Eval("VoteID") %>' />
                            <asp:LinkButton ID="ibDown" runat="server" Text="下移" OnCommand="ibDown_Command" CommandArgument='<%# Eval("VoteID") %>' />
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
        <asp:Panel ID="plVote" runat="server" Visible="false">
            <h3><%= voteMode == null ? "" : HttpUtility.HtmlEncode(voteMode.Title) %></h3>
            <asp:Repeater ID="rpAdd" runat="server">
                <ItemTemplate>
                    <div><input type="radio" name="dgBvAHQAZQBWAGEAbAB1AGUA" value='<%# Eval("OptionIndex") %>' /><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("OptionText"))) %></div>
                </ItemTemplate>
            </asp:Repeater>
            <asp:Button ID="btnSubmitVote" runat="server" Text="投票" OnClick="btnSubmitVote_Click" />
            <table>
                <asp:Repeater ID="rpView" runat="server">
                    <ItemTemplate>
                        <tr><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("OptionText"))) %></td><td><%# Eval("VoteCount") %></td></tr>
                    </ItemTemplate>
                </asp:Repeater>
            </table>
        </asp:Panel>
        <asp:Literal ID="operatorMsg" runat="server" />
    </form>
</body>
</html>
