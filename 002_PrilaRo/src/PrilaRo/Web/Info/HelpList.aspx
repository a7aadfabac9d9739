<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.Info.HelpList" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>帮助</title>
</head>
<body>
    <form id="form1" runat="server">
        <div id="headerDiv" runat="server"><asp:Literal ID="ltrAdd" runat="server" /></div>
        <asp:HiddenField ID="hdfHelpListIDHide" runat="server" />
        <asp:Panel ID="validatorSummary" runat="server" />
        <asp:Panel ID="plEdit" runat="server" Visible="false">
            <asp:HiddenField ID="hdfHelpListID" runat="server" />
            <table>
                <tr><td>求助对象</td><td><asp:TextBox ID="edtHelpToUser" runat="server" /></td></tr>
                <tr><td>用户类型</td><td><cc:UnionCheck ID="ucHelpUserType" runat="server" Sql="一级,1,二级,2,三级,3" /></td></tr>
                <tr><td>标题</td><td><asp:TextBox ID="edtHelpTitle" runat="server" /></td></tr>
                <tr><td>内容</td><td><asp:TextBox ID="edtHelpContent" runat="server" TextMode="MultiLine" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSubmit" runat="server" Text="确定" OnClick="submit_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plHelpView" runat="server" Visible="false">
            <asp:HiddenField ID="hfdHelpUserCode" runat="server" />
            <table>
                <tr><td>标题</td><td><asp:Literal ID="ltHelpTitle" runat="server" /></td></tr>
                <tr><td>求助对象</td><td><asp:Literal ID="ltHelpToUserName" runat="server" /></td></tr>
                <tr><td>求助人</td><td><asp:Literal ID="ltHelpUserName" runat="server" /></td></tr>
                <tr><td>时间</td><td><asp:Literal ID="ltHelpTime" runat="server" /></td></tr>
                <tr><td>内容</td><td><asp:Literal ID="ltHelpContent" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnReply" runat="server" Text="回复" OnClick="btnReply_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plList" runat="server" Visible="false">
            <table>
                <tr><td>标题</td><td><asp:TextBox ID="edtHelpTitleSearch" runat="server" /></td></tr>
                <tr><td>时间</td><td><asp:TextBox ID="edtHelpTimeSearch" runat="server" /></td></tr>
                <tr><td>内容</td><td><asp:TextBox ID="edtHelpContentSearch" runat="server" /></td></tr>
                <tr><td>类型</td><td><cc:UnionCheck ID="ucHelpType" runat="server" Sql="我的求助,MQA=,求助我的,MAA=" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></td></tr>
            </table>
            <asp:GridView ID="gvHelpListList" runat="server" OnRowDataBound="gvHelpListList_RowDataBound">
                <Columns>
                    <asp:TemplateField>
                        <ItemTemplate><input type="checkbox" name="allSelect" value='<%# Eval("HelpListID") %>' /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="操作">
                        <ItemTemplate>
                            <asp:LinkButton ID="Modify" runat="server" Text="修改" OnCommand="Modify_Command" CommandArgument='<%# Eval("HelpListID") %>' />
                            <asp:LinkButton ID="Del" runat="server" Text="删除" OnCommand="Del_Command" CommandArgument='<%# Eval("HelpListID") %>' />
                            <asp:LinkButton ID="ibUp" runat="server" Text="上移" OnCommand="ibUp_Command" CommandArgument='<%# Eval("HelpListID") %>' />
                            <asp:LinkButton ID="ibDown" runat="server" Text="下移" OnCommand="ibDown_Command" CommandArgument='<%# Eval("HelpListID") %>' />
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
