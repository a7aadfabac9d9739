<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.Log.UserVisitPage" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>页面访问日志</title>
</head>
<body>
    <form id="form1" runat="server">
        <div><asp:Literal ID="ltrAdd" runat="server" /></div>
        <asp:HiddenField ID="hdfUserVisitPageIDHide" runat="server" />
        <asp:Panel ID="validatorSummary" runat="server" />
        <asp:Panel ID="plList" runat="server">
            <table>
                <tr><td>用户</td><td><asp:TextBox ID="edtUserCodeSearch" runat="server" /></td></tr>
                <tr><td>页面</td><td><asp:TextBox ID="edtPageNameSearch" runat="server" /></td></tr>
                <tr><td>进入时间</td><td><asp:TextBox ID="edtInTimeSearch" runat="server" /> 至 <asp:TextBox ID="edtInTimeEnd" runat="server" /></td></tr>
                <tr><td>最后时间</td><td><asp:TextBox ID="edtLastTimeSearch" runat="server" /> 至 <asp:TextBox ID="edtLastTimeEnd" runat="server" /></td></tr>
                <tr><td>请求次数</td><td><asp:TextBox ID="edtRequestCountSearch" runat="server" /> 至 <asp:TextBox ID="edtRequestCountEnd" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></td></tr>
            </table>
            <asp:GridView ID="gvUserVisitPageList" runat="server" OnRowDataBound="gvUserVisitPageList_RowDataBound">
                <Columns>
                    <asp:TemplateField>
                        <ItemTemplate><input type="checkbox" name="YwBoAGsAVQBzAGUAcgBWAGkAcwBpAHQAUABhAGcAZQBJAEQA" value='<%# Eval("UserVisitPageID") %>' /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="操作">
                        <ItemTemplate>
                            <asp:LinkButton ID="Modify" runat="server" Text="修改" OnCommand="Modify_Command" CommandArgument='<%# Eval("UserVisitPageID") %>' />
                            <asp:LinkButton ID="lbnDelete" runat="server" Text="删除" OnCommand="Del_Command" CommandArgument='<%# Eval("UserVisitPageID") %>' />
                            <asp:LinkButton ID="ibUp" runat="server" Text="上移" OnCommand="ibUp_Command" CommandArgument='<%# Eval("UserVisitPageID") %>' />
                            <asp:LinkButton ID="ibDown" runat="server" Text="下移" OnCommand="ibDown_Command" CommandArgument='<%# Eval("UserVisitPageID") %>' />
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
