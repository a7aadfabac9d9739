<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.Dictionary.TeachType" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>教学类型</title>
</head>
<body>
    <form id="form1" runat="server">
        <div><asp:Literal ID="ltrAdd" runat="server" /></div>
        <asp:HiddenField ID="hdfTeachTypeIDHide" runat="server" />
        <asp:Panel ID="validatorSummary" runat="server" />
        <asp:Panel ID="plEdit" runat="server" Visible="false">
            <table>
                <tr><td>类型编号</td><td><asp:Label ID="lblTeachTypeIDPre" runat="server" /> <asp:TextBox ID="edtTeachTypeID" runat="server" /></td></tr>
                <tr><td>类型名称</td><td><asp:TextBox ID="edtTeachTypeName" runat="server" /></td></tr>
                <tr><td>上级类型</td><td><cc:UnionSelect ID="usSND_TeachTypeID" runat="server" /></td></tr>
                <tr><td>排列顺序</td><td><asp:TextBox ID="edtSortNum" runat="server" /></td></tr>
                <tr><td>编辑用户</td><td><cc:TreeView ID="UnionTeachTypeEditUserAdd" runat="server" /></td></tr>
                <tr><td>浏览用户</td><td><cc:TreeView ID="UnionTeachTypeViewUserAdd" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="submit" runat="server" Text="确定" OnClick="submit_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plTeachTypeEditUser" runat="server" Visible="false">
            <table>
                <tr><td>编辑用户</td><td><cc:TreeView ID="UnionTeachTypeEditUser" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnTeachTypeEditUser" runat="server" Text="保存" OnClick="btnTeachTypeEditUser_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plTeachTypeViewUser" runat="server" Visible="false">
            <table>
                <tr><td>浏览用户</td><td><cc:TreeView ID="UnionTeachTypeViewUser" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnTeachTypeViewUser" runat="server" Text="保存" OnClick="btnTeachTypeViewUser_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plList" runat="server" Visible="false">
            <table>
                <tr><td>上级类型</td><td><cc:UnionSelect ID="usSND_TeachTypeIDSearch" runat="server" /></td></tr>
                <tr><td>类型名称</td><td><asp:TextBox ID="edtTeachTypeNameSearch" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></td></tr>
            </table>
            <asp:GridView ID="gvTeachTypeList" runat="server" OnRowDataBound="gvTeachTypeList_RowDataBound">
                <Columns>
                    <asp:TemplateField HeaderText="操作">
                        <ItemTemplate>
                            <asp:LinkButton ID="btnModify" runat="server" Text="修改" OnCommand="Modify_Command" CommandArgument='<%# Eval("TeachTypeID") %>' />
                            <asp:LinkButton ID="lkbDel" runat="server" Text="删除" OnCommand="Del_Command" CommandArgument='<%# Eval("TeachTypeID") %>' />
                            <asp:LinkButton ID="ibUp" runat="server" Text="上移" OnCommand="ibUp_Command" CommandArgument='<%# Eval("TeachTypeID") %>' />
                            <asp:LinkButton ID="ibDown" runat="server" Text="下移" OnCommand="ibDown_Command" CommandArgument='<%# Eval("TeachTypeID") %>' />
                            <asp:LinkButton ID="TeachTypeEditUser" runat="server" Text="编辑用户" OnCommand="TeachTypeEditUser_Command" CommandArgument='<%# Eval("TeachTypeID") %>' />
                            <asp:LinkButton ID="TeachTypeViewUser" runat="server" Text="浏览用户" OnCommand="TeachTypeViewUser_Command" CommandArgument='<%# Eval("TeachTypeID") %>' />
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
