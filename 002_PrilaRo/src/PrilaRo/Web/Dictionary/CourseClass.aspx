<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.Dictionary.CourseClass" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>科类</title>
</head>
<body>
    <form id="form1" runat="server">
        <div><asp:Literal ID="ltrAdd" runat="server" /></div>
        <asp:HiddenField ID="hdfCourseClassIDHide" runat="server" />
        <asp:Panel ID="validatorSummary" runat="server" />
        <asp:Panel ID="plEdit" runat="server" Visible="false">
            <table>
                <tr><td>科类编号</td><td><asp:Label ID="lblCourseClassIDPre" runat="server" /> <asp:TextBox ID="edtCourseClassID" runat="server" /></td></tr>
                <tr><td>上级科类</td><td><cc:UnionSelect ID="usSND_CourseClassID" runat="server" /></td></tr>
                <tr><td>科类名称</td><td><asp:TextBox ID="edtCourseClassName" runat="server" /></td></tr>
                <tr><td>排列顺序</td><td><asp:TextBox ID="edtSortNum" runat="server" /></td></tr>
                <tr><td>编辑用户</td><td><cc:TreeView ID="UnionCourseClassEditUserAdd" runat="server" /></td></tr>
                <tr><td>浏览用户</td><td><cc:TreeView ID="UnionCourseClassViewUserAdd" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="submit" runat="server" Text="确定" OnClick="submit_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plCourseClassEditUser" runat="server" Visible="false">
            <table>
                <tr><td>编辑用户</td><td><cc:TreeView ID="UnionCourseClassEditUser" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnCourseClassEditUser" runat="server" Text="保存" OnClick="btnCourseClassEditUser_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plCourseClassViewUser" runat="server" Visible="false">
            <table>
                <tr><td>浏览用户</td><td><cc:TreeView ID="UnionCourseClassViewUser" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnCourseClassViewUser" runat="server" Text="保存" OnClick="btnCourseClassViewUser_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plList" runat="server" Visible="false">
            <table>
                <tr><td>上级科类</td><td><cc:UnionSelect ID="usSND_CourseClassIDSearch" runat="server" /></td></tr>
                <tr><td>科类名称</td><td><asp:TextBox ID="edtCourseClassNameSearch" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></td></tr>
            </table>
            <asp:GridView ID="gvCourseClassList" runat="server" OnRowDataBound="gvCourseClassList_RowDataBound">
                <Columns>
                    <asp:TemplateField HeaderText="操作">
                        <ItemTemplate>
                            <asp:LinkButton ID="Modify" runat="server" Text="修改" OnCommand="Modify_Command" CommandArgument='<%# Eval("CourseClassID") %>' />
                            <asp:LinkButton ID="Del" runat="server" Text="删除" OnCommand="Del_Command" CommandArgument='<%# Eval("CourseClassID") %>' />
                            <asp:LinkButton ID="ibUp" runat="server" Text="上移" OnCommand="ibUp_Command" CommandArgument='<%# Eval("CourseClassID") %>' />
                            <asp:LinkButton ID="ibDown" runat="server" Text="下移" OnCommand="ibDown_Command" CommandArgument='<%# Eval("CourseClassID") %>' />
                            <asp:LinkButton ID="CourseClassEditUser" runat="server" Text="编辑用户" OnCommand="CourseClassEditUser_Command" CommandArgument='<%# Eval("CourseClassID") %>' />
                            <asp:LinkButton ID="CourseClassViewUser" runat="server" Text="浏览用户" OnCommand="CourseClassViewUser_Command" CommandArgument='<%# Eval("CourseClassID") %>' />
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
