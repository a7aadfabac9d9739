<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.Study.CourseList" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>课件管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <div><asp:Literal ID="ltrAdd" runat="server" /></div>
        <asp:HiddenField ID="hdfCourseListIDHide" runat="server" />
        <asp:Panel ID="validatorSummary" runat="server" />
        <asp:Panel ID="plEdit" runat="server">
            <asp:HiddenField ID="hdfCourseListID" runat="server" />
            <table>
                <tr><td>课件分类</td><td><cc:UnionSelect ID="usCourseClassID" runat="server" /></td></tr>
                <tr><td>课件名称</td><td><asp:TextBox ID="edtCourseName" runat="server" /></td></tr>
                <tr><td>提供单位</td><td><asp:TextBox ID="edtProvideUnit" runat="server" /></td></tr>
                <tr><td>作者</td><td><asp:TextBox ID="edtAuthor" runat="server" /></td></tr>
                <tr><td>关键字</td><td><asp:TextBox ID="edtKeyWord" runat="server" /></td></tr>
                <tr><td>内容</td><td><asp:TextBox ID="edtContent" runat="server" TextMode="MultiLine" /></td></tr>
                <tr><td>文件名</td><td><asp:TextBox ID="edtFileName" runat="server" /></td></tr>
                <tr><td>封面图片</td><td><asp:TextBox ID="edtPageImage" runat="server" /></td></tr>
                <tr><td>备注</td><td><asp:TextBox ID="edtMemo" runat="server" /></td></tr>
                <tr><td>排序号</td><td><asp:TextBox ID="edtSortNum" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="submit" runat="server" Text="确定" OnClick="submit_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plList" runat="server">
            <table>
                <tr><td>课件分类</td><td><cc:UnionSelect ID="usCourseClassIDSearch" runat="server" /></td></tr>
                <tr><td>课件名称</td><td><asp:TextBox ID="edtCourseNameSearch" runat="server" /></td></tr>
                <tr><td>提供单位</td><td><asp:TextBox ID="edtProvideUnitSearch" runat="server" /></td></tr>
                <tr><td>作者</td><td><asp:TextBox ID="edtAuthorSearch" runat="server" /></td></tr>
                <tr><td>关键字</td><td><asp:TextBox ID="edtKeyWordSearch" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></td></tr>
            </table>
            <asp:GridView ID="gvCourseListList" runat="server" OnRowDataBound="gvCourseListList_RowDataBound">
                <Columns>
                    <asp:TemplateField>
                        <ItemTemplate><input type="checkbox" name="YwBoAGsAQwBvAHUAcgBzAGUATABpAHMAdABJAEQA" value='<%# Eval("CourseListID") %>' /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="操作">
                        <ItemTemplate>
                            <asp:LinkButton ID="ibModify" runat="server" Text="修改" OnCommand="Modify_Command" CommandArgument='<%# Eval("CourseListID") %>' />
                            <asp:LinkButton ID="ibDel" runat="server" Text="删除" OnCommand="Del_Command" CommandArgument='<%# Eval("CourseListID") %>' />
                            <asp:LinkButton ID="ibUp" runat="server" Text="上移" OnCommand="ibUp_Command" CommandArgument='<%# Eval("CourseListID") %>' />
                            <asp:LinkButton ID="ibDown" runat="server" Text="下移" OnCommand="ibDown_Command" CommandArgument='<%# Eval("CourseListID") %>' />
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
