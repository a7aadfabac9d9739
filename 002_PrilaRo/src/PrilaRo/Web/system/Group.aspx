<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.system.Group" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>权限组管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <div><asp:Literal ID="ltrAdd" runat="server" /></div>
        <asp:HiddenField ID="hdfGroupIDHide" runat="server" />
        <asp:Panel ID="validatorSummary" runat="server" />
        <asp:Panel ID="plEdit" runat="server" Visible="false">
            <asp:HiddenField ID="hdfGroupID" runat="server" />
            <table>
                <tr><td>所属机构</td><td><cc:UnionSelect ID="usUnitCode" runat="server" /></td></tr>
                <tr><td>状态</td><td><cc:UnionCheck ID="chkStateID" runat="server" Sql="启用,1,停用,0" /></td></tr>
                <tr><td>权限组名</td><td><asp:TextBox ID="edtGroupName" runat="server" /></td></tr>
                <tr><td>描述</td><td><asp:TextBox ID="edtMemo" runat="server" /></td></tr>
                <tr><td>类型</td><td><cc:UnionCheck ID="chkGroupType" runat="server" Visible="false" /></td></tr>
                <tr><td>序号</td><td><asp:TextBox ID="edtSortNum" runat="server" /></td></tr>
                <tr><td>系统用户</td><td><cc:TreeView ID="UnionUserInGroupAdd" runat="server" /></td></tr>
                <tr><td>系统模块</td><td><cc:TreeView ID="UnionModuleGroupAdd" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="submit" runat="server" Text="提交" OnClick="submit_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plUserInGroup" runat="server" Visible="false">
            <table>
                <tr><td>系统用户</td><td><cc:TreeView ID="UnionUserInGroup" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnUserInGroup" runat="server" Text="保存" OnClick="btnUserInGroup_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plModuleGroup" runat="server" Visible="false">
            <table>
                <tr><td>系统模块</td><td><cc:TreeView ID="UnionModuleGroup" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnModuleGroup" runat="server" Text="保存" OnClick="btnModuleGroup_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plList" runat="server" Visible="false">
            <asp:GridView ID="gvGroupList" runat="server" OnRowDataBound="gvGroupList_RowDataBound">
                <Columns>
                    <asp:TemplateField HeaderText="操作">
                        <ItemTemplate>
                            <asp:LinkButton ID="btnModifyGroup" runat="server" Text="修改" OnCommand="Modify_Command" CommandArgument='<%# Eval("GroupID") %>' />
                            <asp:LinkButton ID="DropButton" runat="server" Text="删除" OnCommand="Del_Command" CommandArgument='<%# Eval("GroupID") %>' />
                            <asp:LinkButton ID="ibUp" runat="server" Text="上移" OnCommand="ibUp_Command" CommandArgument='<%# Eval("GroupID") %>' />
                            <asp:LinkButton ID="ibDown" runat="server" Text="下移" OnCommand="ibDown_Command" CommandArgument='<%# Eval("GroupID") %>' />
                            <asp:LinkButton ID="lbUserInGroup" runat="server" Text="组内用户" OnCommand="UserInGroup_Command" CommandArgument='<%# Eval("GroupID") %>' />
                            <asp:LinkButton ID="lbModuleGroup" runat="server" Text="组内模块" OnCommand="ModuleGroup_Command" CommandArgument='<%# Eval("GroupID") %>' />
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
