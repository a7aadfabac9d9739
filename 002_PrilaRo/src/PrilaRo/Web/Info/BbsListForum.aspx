<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" Inherits="PrilaRo.Web.Info.BbsListForum" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<%@ Register TagPrefix="fck" Namespace="FredCK.FCKeditorV2" Assembly="FredCK.FCKeditorV2" %>
<!DOCTYPE html>
<html>
<head>
    <title>帖子</title>
</head>
<body>
    <form id="form1" runat="server">
        <h3><%= HttpUtility.HtmlEncode(forumInfo) %></h3>
        <div><asp:Literal ID="ltrAdd" runat="server" /></div>
        <asp:HiddenField ID="hdfBbsListIDHide" runat="server" />
        <asp:Panel ID="validatorSummary" runat="server" />
        <asp:Panel ID="plEdit" runat="server">
            <asp:HiddenField ID="hdfBbsListID" runat="server" />
            <asp:HiddenField ID="hdfBbsForumID" runat="server" />
            <asp:HiddenField ID="hdfSNI_BbsListID" runat="server" />
            <table>
                <tr><td>标题</td><td><asp:TextBox ID="edtBbsTitle" runat="server" /></td></tr>
                <tr><td>内容</td><td><fck:FCKeditor ID="edtBbsContent" runat="server" /></td></tr>
                <tr><td>匿名</td><td><asp:CheckBox ID="chkAnonymousPost" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSubmit" runat="server" Text="确定" OnClick="submit_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plList" runat="server">
            <table>
                <tr><td>标题</td><td><asp:TextBox ID="edtBbsTitleSearch" runat="server" /></td></tr>
                <tr><td>发帖时间</td><td><asp:TextBox ID="edtInTimeSearch" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></td></tr>
            </table>
            <asp:GridView ID="gvBbsListList" runat="server" OnRowDataBound="gvBbsListList_RowDataBound">
                <Columns>
                    <asp:TemplateField>
                        <ItemTemplate><input type="checkbox" name="YwBoAGsAQgBiAHMATABpAHMAdABJAEQA" value='<%# Eval("BbsListID") %>' /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="操作">
                        <ItemTemplate>
                            <asp:LinkButton ID="lbtnEdit" runat="server" Text="修改" OnCommand="Modify_Command" CommandArgument='<%# Eval("BbsListID") %>' />
                            <asp:LinkButton ID="lbtnDel" runat="server" Text="删除" OnCommand="Del_Command" CommandArgument='<%# Eval("BbsListID") %>' />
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
