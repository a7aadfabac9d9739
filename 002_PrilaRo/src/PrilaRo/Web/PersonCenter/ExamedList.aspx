<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.PersonCenter.ExamedList" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>考试记录</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="plMark" runat="server" Visible="false">
            <asp:HiddenField ID="hdfExamUserID" runat="server" />
            <asp:Repeater ID="rpTypes" runat="server" OnItemDataBound="rpTypes_ItemDataBound">
                <ItemTemplate>
                    <table>
                        <asp:Repeater ID="rpItems" runat="server">
                            <ItemTemplate>
                                <tr><td><%# Container.ItemIndex + 1 %></td></tr>
                            </ItemTemplate>
                        </asp:Repeater>
                    </table>
                </ItemTemplate>
            </asp:Repeater>
        </asp:Panel>
        <asp:Panel ID="plAnalysis" runat="server" Visible="false">
            <table>
                <asp:Repeater ID="rpAnalySys" runat="server">
                    <ItemTemplate>
                        <tr><td><%# Container.ItemIndex + 1 %></td></tr>
                    </ItemTemplate>
                </asp:Repeater>
            </table>
        </asp:Panel>
        <asp:Panel ID="plResults" runat="server" Visible="false">
            成绩单
        </asp:Panel>
        <asp:Panel ID="plList" runat="server" Visible="false">
            <table>
                <tr><td>试卷名称</td><td><asp:TextBox ID="edtPaperNameSearch" runat="server" /></td></tr>
                <tr><td>开始时间</td><td><asp:TextBox ID="edtStartTimeSearch" runat="server" /> 至 <asp:TextBox ID="edtStartTimeEnd" runat="server" /></td></tr>
                <tr><td>考试状态</td><td><cc:UnionSelect ID="usExamStateIDSearch" runat="server" /></td></tr>
                <tr><td>成绩</td><td><asp:TextBox ID="edtScoreSearch" runat="server" /> 至 <asp:TextBox ID="edtScoreEnd" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></td></tr>
            </table>
            <asp:GridView ID="gvExamUserList" runat="server" OnRowDataBound="gvExamUserList_RowDataBound" />
            <cc:Pager ID="Pager1" runat="server" PageSize="10" OnPageChanged="Pager1_PageChanged" />
        </asp:Panel>
    </form>
</body>
</html>
