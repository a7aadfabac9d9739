<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.system.Module" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>模块管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <div><asp:Literal ID="ltrAdd" runat="server" /></div>
        <asp:HiddenField ID="hdfModuleIDHide" runat="server" />
        <asp:Panel ID="validatorSummary" runat="server" />
        <asp:Panel ID="plEdit" runat="server">
            <table>
                <tr><td>模块编号</td><td><asp:TextBox ID="edtModuleID" runat="server" /></td></tr>
                <tr><td>状态</td><td><cc:UnionCheck ID="chkStateID" runat="server" Sql="启用,1,停用,0" /></td></tr>
                <tr><td>上级模块</td><td><cc:UnionSelect ID="usSNS_ModuleID" runat="server" /></td></tr>
                <tr><td>模块代码</td><td><asp:TextBox ID="edtModuleCode" runat="server" /></td></tr>
                <tr><td>模块名称</td><td><asp:TextBox ID="edtModuleName" runat="server" /></td></tr>
                <tr><td>菜单类型</td><td><cc:UnionCheck ID="chkMenuModel" runat="server" Sql="是,1,否,0" /></td></tr>
                <tr><td>说明</td><td><asp:TextBox ID="edtMemo" runat="server" /></td></tr>
                <tr><td>脚本</td><td><asp:TextBox ID="edtModuleJS" runat="server" /></td></tr>
                <tr><td>链接地址</td><td><asp:TextBox ID="edtModuleURL" runat="server" /></td></tr>
                <tr><td>图片1</td><td><asp:TextBox ID="edtImage1" runat="server" /></td></tr>
                <tr><td>图片2</td><td><asp:TextBox ID="edtImage2" runat="server" /></td></tr>
                <tr><td>排序号</td><td><asp:TextBox ID="edtSortNum" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSubmit" runat="server" Text="提交" OnClick="submit_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plList" runat="server">
            <table>
                <tr><td>上级模块</td><td><cc:UnionSelect ID="usSNS_ModuleIDSearch" runat="server" /></td></tr>
                <tr><td>模块代码</td><td><asp:TextBox ID="edtModuleCodeSearch" runat="server" /></td></tr>
                <tr><td>模块名称</td><td><asp:TextBox ID="edtModuleNameSearch" runat="server" /></td></tr>
                <tr><td>菜单类型</td><td><cc:UnionCheck ID="chkMenuModelSearch" runat="server" Sql="是,1,否,0" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></td></tr>
            </table>
            <asp:GridView ID="gvModuleList" runat="server" OnRowDataBound="gvModuleList_RowDataBound">
                <Columns>
                    <asp:TemplateField>
                        <ItemTemplate><input type="checkbox" name="YwBoAGsATQBvAGQAdQBsAGUASQBEAA==" value='<%# Eval("ModuleID") %>' /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="操作">
                        <ItemTemplate>
                            <asp:LinkButton ID="mofify" runat="server" Text="修改" OnCommand="Modify_Command" CommandArgument='<%# Eval("ModuleID") %>' />
                            <asp:LinkButton ID="del" runat="server" Text="删除" OnCommand="Del_Command" CommandArgument='<%# Eval("ModuleID") %>' />
                            <asp:LinkButton ID="ibUp" runat="server" Text="上移" OnCommand="ibUp_Command" CommandArgument='<%# Eval("ModuleID") %>' />
                            <asp:LinkButton ID="ibDown" runat="server" Text="下移" OnCommand="ibDown_Command" CommandArgument='<%# Eval("ModuleID") %>' />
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
