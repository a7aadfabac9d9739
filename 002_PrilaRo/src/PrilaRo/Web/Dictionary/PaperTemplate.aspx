<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.Dictionary.PaperTemplate" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>试卷模板</title>
</head>
<body>
    <form id="form1" runat="server">
        <div><asp:Literal ID="ltrAdd" runat="server" /></div>
        <asp:HiddenField ID="hdfPaperTemplateIDHide" runat="server" />
        <asp:Panel ID="validatorSummary" runat="server" />
        <asp:Panel ID="plEdit" runat="server" Visible="false">
            <table>
                <tr><td>模板编号</td><td><asp:TextBox ID="edtPaperTemplateID" runat="server" /></td></tr>
                <tr><td>难度</td><td><cc:UnionSelect ID="usDifficultyID" runat="server" /></td></tr>
                <tr><td>模板名称</td><td><asp:TextBox ID="edtPaperTemplateName" runat="server" /></td></tr>
                <tr><td>试卷总分</td><td><asp:TextBox ID="edtPaperScore" runat="server" /></td></tr>
                <tr><td>考试时长</td><td><asp:TextBox ID="edtExamTimeLength" runat="server" /></td></tr>
                <tr><td>试题类型</td><td><cc:UnionSelect ID="usRulesQuestionTypeID" runat="server" /></td></tr>
            </table>
            <table>
                <tr><th>试题类型</th><th>题数</th><th>每题分数</th><th>说明</th><th>答错扣分</th><th>不答扣分</th></tr>
                <asp:Repeater ID="rpQuestions" runat="server">
                    <ItemTemplate>
                        <tr><td><%# Eval("QuestionTypeID") %></td><td><%# Eval("QuestionsCount") %></td><td><%# Eval("QuestionsScore") %></td><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("QuestionsMemo"))) %></td><td><%# Eval("WrongScore") %></td><td><%# Eval("EmptyScore") %></td></tr>
                    </ItemTemplate>
                </asp:Repeater>
            </table>
            <asp:Button ID="btnSubmit" runat="server" Text="确定" OnClick="submit_Click" />
        </asp:Panel>
        <asp:Panel ID="plList" runat="server" Visible="false">
            <table>
                <tr><td>试卷总分</td><td><asp:TextBox ID="edtPaperScoreSearch" runat="server" /> 至 <asp:TextBox ID="edtPaperScoreEnd" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></td></tr>
            </table>
            <asp:GridView ID="gvPaperTemplateList" runat="server" OnRowDataBound="gvPaperTemplateList_RowDataBound">
                <Columns>
                    <asp:TemplateField HeaderText="操作">
                        <ItemTemplate>
                            <asp:LinkButton ID="Modify" runat="server" Text="修改" OnCommand="Modify_Command" CommandArgument='<%# Eval("PaperTemplateID") %>' />
                            <asp:LinkButton ID="Del" runat="server" Text="删除" OnCommand="Del_Command" CommandArgument='<%# Eval("PaperTemplateID") %>' />
                            <asp:LinkButton ID="ibUp" runat="server" Text="上移" OnCommand="ibUp_Command" CommandArgument='<%# Eval("PaperTemplateID") %>' />
                            <asp:LinkButton ID="ibDown" runat="server" Text="下移" OnCommand="ibDown_Command" CommandArgument='<%# Eval("PaperTemplateID") %>' />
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
