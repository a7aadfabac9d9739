<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.Study.RemoteTeaching" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>远程授课</title>
</head>
<body>
    <form id="form1" runat="server">
        <div><asp:Literal ID="ltrAdd" runat="server" /></div>
        <asp:HiddenField ID="hdfRemoteTeachingIDHide" runat="server" />
        <asp:Panel ID="validatorSummary" runat="server" />
        <asp:HiddenField ID="hdfRemoteTeachingID" runat="server" />
        <asp:Panel ID="plEdit" runat="server" Visible="false">
            <table>
                <tr><td>标志图片</td><td><asp:TextBox ID="edtLogoUrl" runat="server" /></td></tr>
                <tr><td>标题</td><td><asp:TextBox ID="edtTitle" runat="server" /></td></tr>
                <tr><td>教室名称</td><td><asp:TextBox ID="edtRoomName" runat="server" /></td></tr>
                <tr><td>服务器Url</td><td><asp:TextBox ID="edtServerUrl" runat="server" /></td></tr>
                <tr><td>服务器密码</td><td><asp:TextBox ID="edtServerPwd" runat="server" /></td></tr>
                <tr><td>参数</td><td><cc:UnionCheck ID="chkParaValue" runat="server" Sql="参数1,1,参数2,2,参数3,4" /></td></tr>
                <tr><td>允许IP</td><td><asp:TextBox ID="edtAllowIP" runat="server" /></td></tr>
                <tr><td>禁止IP</td><td><asp:TextBox ID="edtForbidIP" runat="server" /></td></tr>
                <tr><td>时长</td><td><asp:TextBox ID="edtTimeLength" runat="server" /></td></tr>
                <tr><td>开始时间</td><td><asp:TextBox ID="edtPeriodStart" runat="server" /></td></tr>
                <tr><td>结束时间</td><td><asp:TextBox ID="edtPeriodEnd" runat="server" /></td></tr>
                <tr><td>金额</td><td><asp:TextBox ID="edtCostNetMoney" runat="server" /></td></tr>
                <tr><td>学分</td><td><asp:TextBox ID="edtCreditGet" runat="server" /></td></tr>
            </table>
            <asp:Repeater ID="rpInfo" runat="server" />
            <table>
                <tr><td>信息类型</td><td><input type="text" name="YwBtAGIASQBuAGYAbwBUAHkAcABlAA==" /></td></tr>
                <tr><td>信息标题</td><td><input type="text" name="ZQBkAHQASQBuAGYAbwBUAGkAdABsAGUA" /></td></tr>
                <tr><td>信息内容</td><td><input type="text" name="ZQBkAHQASQBuAGYAbwBDAG8AbgB0AGUAbgB0AA==" /></td></tr>
            </table>
            <table>
                <tr><td>主讲人</td><td><cc:TreeView ID="utTeachUsers" runat="server" /></td></tr>
                <tr><td>学员</td><td><cc:TreeView ID="UnionRemoteTeachUserAdd" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSubmit" runat="server" Text="确定" OnClick="submit_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plRemoteTeachUser" runat="server" Visible="false">
            <table>
                <tr><td>学员</td><td><cc:TreeView ID="UnionRemoteTeachUser" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnRemoteTeachUser" runat="server" Text="保存" OnClick="btnRemoteTeachUser_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plRemoteUrl" runat="server">
            <table>
                <tr><td>主讲地址</td><td><asp:TextBox ID="edtUrlTeach" runat="server" /></td></tr>
                <tr><td>学员地址</td><td><asp:TextBox ID="edtUrlClient" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnUrl" runat="server" Text="确定" OnClick="btnUrl_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plList" runat="server">
            <table>
                <tr><td>标题</td><td><asp:TextBox ID="edtTitleSearch" runat="server" /></td></tr>
                <tr><td>教室名称</td><td><asp:TextBox ID="edtRoomNameSearch" runat="server" /></td></tr>
                <tr><td>时长</td><td><asp:TextBox ID="edtTimeLengthSearch" runat="server" /></td></tr>
                <tr><td>开始时间</td><td><asp:TextBox ID="edtPeriodStartSearch" runat="server" /> 至 <asp:TextBox ID="edtPeriodStartEnd" runat="server" /></td></tr>
                <tr><td>结束时间</td><td><asp:TextBox ID="edtPeriodEndSearch" runat="server" /> 至 <asp:TextBox ID="edtPeriodEndEnd" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></td></tr>
            </table>
            <asp:GridView ID="gvRemoteTeachingList" runat="server" OnRowDataBound="gvRemoteTeachingList_RowDataBound">
                <Columns>
                    <asp:TemplateField HeaderText="操作">
                        <ItemTemplate>
                            <asp:LinkButton ID="lnkModify" runat="server" Text="修改" OnCommand="Modify_Command" CommandArgument='<%# Eval("RemoteTeachingID") %>' />
                            <asp:LinkButton ID="ibDel" runat="server" Text="删除" OnCommand="Del_Command" CommandArgument='<%# Eval("RemoteTeachingID") %>' />
                            <asp:LinkButton ID="ibUp" runat="server" Text="上移" OnCommand="ibUp_Command" CommandArgument='<%# Eval("RemoteTeachingID") %>' />
                            <asp:LinkButton ID="ibDown" runat="server" Text="下移" OnCommand="ibDown_Command" CommandArgument='<%# Eval("RemoteTeachingID") %>' />
                            <asp:LinkButton ID="RemoteTeachUser" runat="server" Text="学员" OnCommand="RemoteTeachUser_Command" CommandArgument='<%# Eval("RemoteTeachingID") %>' />
                            <asp:LinkButton ID="RemoteUrl" runat="server" Text="访问地址" OnCommand="RemoteUrl_Command" CommandArgument='<%# Eval("RemoteTeachingID") %>' />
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
