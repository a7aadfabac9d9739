<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.system.InterfaceInConfig" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>接口配置</title>
</head>
<body>
    <form id="form1" runat="server">
        <div><asp:Literal ID="ltrAdd" runat="server" /></div>
        <asp:HiddenField ID="hdfInterfaceIDHide" runat="server" />
        <asp:Panel ID="validatorSummary" runat="server" />
        <asp:Panel ID="plEdit" runat="server">
            <asp:HiddenField ID="hdfInterfaceID" runat="server" />
            <table>
                <tr><td>调用接口参数名称</td><td><asp:TextBox ID="edtInterfaceCode" runat="server" /></td></tr>
                <tr><td>接口名称</td><td><asp:TextBox ID="edtInterfaceName" runat="server" /></td></tr>
                <tr><td>判断表达式</td><td><asp:TextBox ID="edtJudgeExp" runat="server" /></td></tr>
                <tr><td>校验回调地址</td><td><asp:TextBox ID="edtCheckBackUrl" runat="server" /></td></tr>
                <tr><td>返回结果</td><td><asp:TextBox ID="edtBackResult" runat="server" /></td></tr>
                <tr><td>编码</td><td><asp:DropDownList ID="cmbEncode" runat="server" /></td></tr>
                <tr><td>调用接口参数</td><td><asp:TextBox ID="edtUserCodeValue" runat="server" /></td></tr>
                <tr><td>用户名参数</td><td><asp:TextBox ID="edtUserNameValue" runat="server" /></td></tr>
                <tr><td>无用户是否添加</td><td><cc:UnionCheck ID="chkNoUserAdd" runat="server" /></td></tr>
                <tr><td>状态</td><td><cc:UnionCheck ID="chkStateID" runat="server" /></td></tr>
                <tr><td>转向地址</td><td><asp:TextBox ID="edtToUrl" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSubmit" runat="server" Text="确定" OnClick="submit_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plList" runat="server">
            <table>
                <tr><td>调用接口参数名称</td><td><asp:TextBox ID="edtInterfaceCodeSearch" runat="server" /></td></tr>
                <tr><td>接口名称</td><td><asp:TextBox ID="edtInterfaceNameSearch" runat="server" /></td></tr>
                <tr><td>无用户是否添加</td><td><cc:UnionCheck ID="chkNoUserAddSearch" runat="server" /></td></tr>
                <tr><td>状态</td><td><cc:UnionCheck ID="chkStateIDSearch" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></td></tr>
            </table>
            <asp:GridView ID="gvInterfaceInConfigList" runat="server" OnRowDataBound="gvInterfaceInConfigList_RowDataBound">
                <Columns>
                    <asp:TemplateField HeaderText="操作">
                        <ItemTemplate>
                            <asp:LinkButton ID="lbtnModify" runat="server" Text="修改" OnCommand="Modify_Command" CommandArgument='<%# Eval("InterfaceID") %>' />
                            <asp:LinkButton ID="lbtnDel" runat="server" Text="删除" OnCommand="Del_Command" CommandArgument='<%# Eval("InterfaceID") %>' />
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
