<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.ExamAdmin.PaperListTypeEdit" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>题型设置</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Panel ID="plEdit" runat="server">
            <table>
                <tr><td>视频可读次数</td><td><asp:TextBox ID="edtVideoReadNum" runat="server" /></td></tr>
                <tr><td>机器评分</td><td><cc:UnionCheck ID="chkComputerMarks" runat="server" Sql="是,1,否,0" /></td></tr>
                <tr><td>评分规则</td><td><cc:UnionCheck ID="chkScoreRules" runat="server" Sql="是,1,否,0" /></td></tr>
                <tr><td>题型说明</td><td><asp:TextBox ID="edtQuestionTypeMemo" runat="server" TextMode="MultiLine" /></td></tr>
                <tr><td>显示题型名称</td><td><asp:TextBox ID="chkShowTypeName" runat="server" /></td></tr>
                <tr><td>结束时显示得分</td><td><cc:UnionCheck ID="chkEndShowScore" runat="server" Sql="是,1,否,0" /></td></tr>
                <tr><td>题型前缀文字</td><td><asp:TextBox ID="edtTypeTextPre" runat="server" /></td></tr>
                <tr><td>自定义分数</td><td><cc:UnionCheck ID="chkEnableCustomScores" runat="server" Sql="是,1,否,0" /></td></tr>
                <tr><td>自定义属性</td><td><cc:UnionCheck ID="chkCustomProperties" runat="server" Sql="是,1,否,0" /></td></tr>
            </table>
        </asp:Panel>
    </form>
</body>
</html>
