<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.Info.BbsForum" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>论坛</title>
</head>
<body>
    <form id="form1" runat="server">
        <div><asp:Literal ID="ltrAdd" runat="server" /></div>
        <asp:HiddenField ID="hdfBbsForumIDHide" runat="server" />
        <asp:Panel ID="validatorSummary" runat="server" />
        <asp:Panel ID="plEdit" runat="server" Visible="false">
            <asp:HiddenField ID="hdfBbsForumID" runat="server" />
            <table>
                <tr><td>论坛名称</td><td><asp:TextBox ID="edtForumTitle" runat="server" /></td></tr>
                <tr><td>论坛描述</td><td><asp:TextBox ID="edtBbsDesc" runat="server" TextMode="MultiLine" /></td></tr>
                <tr><td>版主</td><td><cc:TreeView ID="utMasterUsers" runat="server" /></td></tr>
                <tr><td>论坛公告</td><td><asp:TextBox ID="edtForumInfo" runat="server" TextMode="MultiLine" /></td></tr>
                <tr><td>允许匿名发帖</td><td><cc:UnionCheck ID="chkAnonymousPost" runat="server" Sql="是,1,否,0" /></td></tr>
                <tr><td>允许发新帖</td><td><cc:UnionCheck ID="chkAllowAdd" runat="server" Sql="是,1,否,0" /></td></tr>
                <tr><td>允许回复</td><td><cc:UnionCheck ID="chkAllowReply" runat="server" Sql="是,1,否,0" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSubmit" runat="server" Text="确定" OnClick="submit_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plList" runat="server" Visible="false">
            <asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" />
            <asp:GridView ID="gvBbsForumList" runat="server" OnRowDataBound="gvBbsForumList_RowDataBound">
                <Columns>
                    <asp:TemplateField HeaderText="操作">
                        <ItemTemplate>
                            <asp:LinkButton ID="modify" runat="server" Text="修改" OnCommand="Modify_Command" CommandArgument='<%# Eval("BbsForumID") %>' />
                            <asp:LinkButton ID="delete" runat="server" Text="删除" OnCommand="Del_Command" CommandArgument='<%# Eval("BbsForumID") %>' />
                            <asp:LinkButton ID="ibUp" runat="server" Text="上移" OnCommand="ibUp_Command" CommandArgument='<%# Eval("BbsForumID") %>' />
                            <asp:LinkButton ID="ibDown" runat="server" Text="下移" OnCommand="ibDown_Command" CommandArgument='<%# Eval("BbsForumID") %>' />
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
