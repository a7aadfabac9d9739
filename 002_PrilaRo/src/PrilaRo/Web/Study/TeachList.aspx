<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.Study.TeachList" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>教学内容管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <div><asp:Literal ID="ltrAdd" runat="server" /></div>
        <asp:HiddenField ID="hdfTeachListIDHide" runat="server" />
        <asp:Panel ID="validatorSummary" runat="server" />
        <asp:Panel ID="plEdit" runat="server">
            <asp:HiddenField ID="hdfTeachListID" runat="server" />
            <table>
                <tr><td>大纲类型</td><td><cc:UnionSelect ID="usTeachTypeID" runat="server" /></td></tr>
                <tr><td>教学内容编号</td><td><asp:TextBox ID="edtTeachCode" runat="server" /></td></tr>
                <tr><td>教学内容名称</td><td><asp:TextBox ID="edtTeachName" runat="server" /></td></tr>
                <tr><td>编制单位</td><td><asp:TextBox ID="edtPreparedUnit" runat="server" /></td></tr>
                <tr><td>编制时间</td><td><asp:TextBox ID="edtPreparedDate" runat="server" /></td></tr>
                <tr><td>作者</td><td><asp:TextBox ID="edtAuthor" runat="server" /></td></tr>
                <tr><td>审核人</td><td><asp:TextBox ID="edtOfficer" runat="server" /></td></tr>
                <tr><td>编辑</td><td><asp:TextBox ID="edtEditor" runat="server" /></td></tr>
                <tr><td>关键字</td><td><asp:TextBox ID="edtKeyWord" runat="server" /></td></tr>
                <tr><td>页数</td><td><asp:TextBox ID="edtPageCount" runat="server" /></td></tr>
                <tr><td>字数</td><td><asp:TextBox ID="edtWordCount" runat="server" /></td></tr>
                <tr><td>内容</td><td><asp:TextBox ID="edtContent" runat="server" TextMode="MultiLine" /></td></tr>
                <tr><td>备注</td><td><asp:TextBox ID="edtMemo" runat="server" /></td></tr>
                <tr><td>序号</td><td><asp:TextBox ID="edtSortNum" runat="server" /></td></tr>
                <tr><td>封面图片</td><td><asp:TextBox ID="edtPageImage" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="submit" runat="server" Text="确定" OnClick="submit_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plImport" runat="server">
            导入教学内容
            <table>
                <tr><td>文件</td><td><input type="text" name="ZABhAHQAYQA=" /></td></tr>
                <tr><td></td><td><input type="submit" value="导入" formaction="TeachList.aspx?=aQBtAHAAbwByAHQAUwBhAHYAZQA=" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plList" runat="server">
            <table>
                <tr><td>大纲类型</td><td><cc:UnionSelect ID="usTeachTypeIDSearch" runat="server" /></td></tr>
                <tr><td>教学内容名称</td><td><asp:TextBox ID="edtTeachNameSearch" runat="server" /></td></tr>
                <tr><td>教学内容编号</td><td><asp:TextBox ID="edtTeachCodeSearch" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></td></tr>
            </table>
            <asp:GridView ID="gvTeachListList" runat="server" OnRowDataBound="gvTeachListList_RowDataBound">
                <Columns>
                    <asp:TemplateField>
                        <ItemTemplate><input type="checkbox" name="YwBoAGsAVABlAGEAYwBoAEwAaQBzAHQASQBEAA==" value='<%# Eval("TeachListID") %>' /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="操作">
                        <ItemTemplate>
                            <asp:LinkButton ID="ibtnModify" runat="server" Text="修改" OnCommand="Modify_Command" CommandArgument='<%# Eval("TeachListID") %>' />
                            <asp:LinkButton ID="ibtnDel" runat="server" Text="删除" OnCommand="Del_Command" CommandArgument='<%# Eval("TeachListID") %>' />
                            <asp:LinkButton ID="ibUp" runat="server" Text="上移" OnCommand="ibUp_Command" CommandArgument='<%# Eval("TeachListID") %>' />
                            <asp:LinkButton ID="ibDown" runat="server" Text="下移" OnCommand="ibDown_Command" CommandArgument='<%# Eval("TeachListID") %>' />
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
