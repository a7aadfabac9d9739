<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.ExamAdmin.FileBox" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>文件箱</title>
</head>
<body>
    <form id="form1" runat="server">
        <div><asp:Literal ID="ltrAdd" runat="server" /></div>
        <asp:HiddenField ID="hdfFileBoxIDHide" runat="server" />
        <asp:Panel ID="validatorSummary" runat="server" />
        <asp:Panel ID="plEdit" runat="server" Visible="false">
            <table>
                <tr><td>编号</td><td><asp:Label ID="lblFileBoxIDPre" runat="server" /> <asp:TextBox ID="edtFileBoxID" runat="server" /></td></tr>
                <tr><td>上级文件箱</td><td><cc:UnionSelect ID="usSNE_FileBoxID" runat="server" /></td></tr>
                <tr><td>名称</td><td><asp:TextBox ID="edtFileBoxName" runat="server" /></td></tr>
                <tr><td>代码</td><td><asp:TextBox ID="edtFileBoxCode" runat="server" /></td></tr>
                <tr><td>排序码</td><td><asp:TextBox ID="edtSortNum" runat="server" /></td></tr>
                <tr><td>编辑人员</td><td><cc:TreeView ID="UnionFileBoxEditUserAdd" runat="server" /></td></tr>
                <tr><td>查阅人员</td><td><cc:TreeView ID="UnionFileBoxViewUserAdd" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSubmit" runat="server" Text="提交" OnClick="submit_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plFileBoxEditUser" runat="server" Visible="false">
            <table>
                <tr><td>编辑人员</td><td><cc:TreeView ID="UnionFileBoxEditUser" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnFileBoxEditUser" runat="server" Text="保存" OnClick="btnFileBoxEditUser_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plFileBoxViewUser" runat="server" Visible="false">
            <table>
                <tr><td>查阅人员</td><td><cc:TreeView ID="UnionFileBoxViewUser" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnFileBoxViewUser" runat="server" Text="保存" OnClick="btnFileBoxViewUser_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plList" runat="server" Visible="false">
            <table>
                <tr><td>上级文件箱</td><td><cc:UnionSelect ID="usSNE_FileBoxIDSearch" runat="server" /></td></tr>
                <tr><td>名称</td><td><asp:TextBox ID="edtFileBoxNameSearch" runat="server" /></td></tr>
                <tr><td>代码</td><td><asp:TextBox ID="edtFileBoxCodeSearch" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></td></tr>
            </table>
            <asp:GridView ID="gvFileBoxList" runat="server" OnRowDataBound="gvFileBoxList_RowDataBound">
                <Columns>
                    <asp:TemplateField HeaderText="操作">
                        <ItemTemplate>
                            <asp:LinkButton ID="lnkModify_1" runat="server" Text="修改" OnCommand="Modify_Command" CommandArgument='<%# Eval("FileBoxID") %>' />
                            <asp:LinkButton ID="lnkDelUser" runat="server" Text="删除" OnCommand="Del_Command" CommandArgument='<%# Eval("FileBoxID") %>' />
                            <asp:LinkButton ID="ibUp" runat="server" Text="上移" OnCommand="ibUp_Command" CommandArgument='<%# Eval("FileBoxID") %>' />
                            <asp:LinkButton ID="ibDown" runat="server" Text="下移" OnCommand="ibDown_Command" CommandArgument='<%# Eval("FileBoxID") %>' />
                            <asp:LinkButton ID="lnkFileBoxEditUser" runat="server" Text="编辑人员" OnCommand="FileBoxEditUser_Command" CommandArgument='<%# Eval("FileBoxID") %>' />
                            <asp:LinkButton ID="lnkFileBoxViewUser" runat="server" Text="查阅人员" OnCommand="FileBoxViewUser_Command" CommandArgument='<%# Eval("FileBoxID") %>' />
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
