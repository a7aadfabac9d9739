<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.system.Unit" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>单位管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <div><asp:Literal ID="ltrAdd" runat="server" /></div>
        <asp:HiddenField ID="hdfUnitCodeHide" runat="server" />
        <asp:Panel ID="validatorSummary" runat="server" />
        <asp:Panel ID="plEdit" runat="server">
            <asp:HiddenField ID="hdfUnitID" runat="server" />
            <table>
                <tr><td>单位编号</td><td><asp:Label ID="lblUnitCodePre" runat="server" /> <asp:TextBox ID="edtUnitCode" runat="server" /></td></tr>
                <tr><td>状态</td><td><cc:UnionCheck ID="chkStateID" runat="server" Sql="启用,1,停用,0" /></td></tr>
                <tr><td>上级单位</td><td><cc:UnionSelect ID="usSNS_UnitCode" runat="server" /></td></tr>
                <tr><td>单位名称</td><td><asp:TextBox ID="edtUnitName" runat="server" /></td></tr>
                <tr><td>联系人</td><td><asp:TextBox ID="edtLinkMan" runat="server" /></td></tr>
                <tr><td>地址</td><td><asp:TextBox ID="edtAddr" runat="server" /></td></tr>
                <tr><td>电话</td><td><asp:TextBox ID="edtTel" runat="server" /></td></tr>
                <tr><td>排序号</td><td><asp:TextBox ID="edtSortNum" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="submit" runat="server" Text="提交" OnClick="submit_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plList" runat="server">
            <table>
                <tr><td>上级单位</td><td><cc:UnionSelect ID="usSNS_UnitCodeSearch" runat="server" /></td></tr>
                <tr><td>单位编号</td><td><asp:TextBox ID="edtUnitCodeSearch" runat="server" /></td></tr>
                <tr><td>状态</td><td><cc:UnionCheck ID="chkStateIDSearch" runat="server" Sql="启用,1,停用,0" /></td></tr>
                <tr><td>单位名称</td><td><asp:TextBox ID="edtUnitNameSearch" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /> <asp:Button ID="btnExport" runat="server" Text="导出Excel" OnClick="btnExport_Click" /></td></tr>
            </table>
            <asp:GridView ID="gvUnitList" runat="server" OnRowDataBound="gvUnitList_RowDataBound">
                <Columns>
                    <asp:TemplateField>
                        <ItemTemplate><input type="checkbox" name="YwBoAGsAVQBuAGkAdABDAG8AZABlAA==" value='<%# Eval("UnitCode") %>' /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="操作">
                        <ItemTemplate>
                            <asp:LinkButton ID="lbnModify" runat="server" Text="修改" OnCommand="Modify_Command" CommandArgument='<%# Eval("UnitCode") %>' />
                            <asp:LinkButton ID="lbnDel" runat="server" Text="删除" OnCommand="Del_Command" CommandArgument='<%# Eval("UnitCode") %>' />
                            <asp:LinkButton ID="ibUp" runat="server" Text="上移" OnCommand="ibUp_Command" CommandArgument='<%# Eval("UnitCode") %>' />
                            <asp:LinkButton ID="ibDown" runat="server" Text="下移" OnCommand="ibDown_Command" CommandArgument='<%# Eval("UnitCode") %>' />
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
