<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.ExamAdmin.MarkPaper" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>评卷</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="plMark" runat="server" Visible="false">
            <asp:HiddenField ID="hdfExamUserID" runat="server" />
            <asp:Repeater ID="rpTypes" runat="server" OnItemDataBound="rpTypes_ItemDataBound">
                <ItemTemplate>
                    <table>
                        <asp:Repeater ID="rp" runat="server">
                            <ItemTemplate>
                                <tr><td><%# Container.ItemIndex + 1 %></td></tr>
                            </ItemTemplate>
                        </asp:Repeater>
                    </table>
                </ItemTemplate>
            </asp:Repeater>
            <asp:Button ID="btnMark" runat="server" Text="批改" OnClick="btnMark_Click" />
            <asp:Button ID="btnCanelMark" runat="server" Text="取消批改" OnClick="btnCanelMark_Click" />
        </asp:Panel>
        <asp:Panel ID="plList" runat="server" Visible="false">
            <table>
                <tr><td>考生</td><td><cc:UnionSelect ID="usUserIDSearch" runat="server" /></td></tr>
                <tr><td>试卷名称</td><td><asp:TextBox ID="edtPaperNameSearch" runat="server" /></td></tr>
                <tr><td>开始时间</td><td><asp:TextBox ID="edtStartTimeSearch" runat="server" /> 至 <asp:TextBox ID="edtStartTimeEnd" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></td></tr>
            </table>
            <asp:GridView ID="gvExamUserList" runat="server" OnRowDataBound="gvExamUserList_RowDataBound">
                <Columns>
                    <asp:TemplateField HeaderText="操作">
                        <ItemTemplate>
                            <asp:LinkButton ID="lnkMark" runat="server" Text="评卷" OnCommand="Mark_Command" CommandArgument='<%# Eval("ExamUserID") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
            <cc:Pager ID="Pager1" runat="server" PageSize="10" OnPageChanged="Pager1_PageChanged" />
        </asp:Panel>
    </form>
</body>
</html>
