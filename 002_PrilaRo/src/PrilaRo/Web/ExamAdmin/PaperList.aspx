<%@ Page Language="C#" AutoEventWireup="true" Inherits="PrilaRo.Web.ExamAdmin.PaperList" %>
<%@ Register TagPrefix="cc" Namespace="CommUI" Assembly="CommUI" %>
<!DOCTYPE html>
<html>
<head>
    <title>试卷管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <div><asp:Literal ID="ltrAdd" runat="server" /></div>
        <asp:HiddenField ID="hdfPaperListIDHide" runat="server" />
        <asp:Panel ID="validatorSummary" runat="server" />
        <asp:Panel ID="plEdit" runat="server" Visible="false">
            <asp:HiddenField ID="hdfPaperListID" runat="server" />
            <table>
                <tr><td>试卷名称</td><td><asp:TextBox ID="edtPaperName" runat="server" /></td></tr>
                <tr><td>题库类型</td><td><cc:UnionCheck ID="chkBankTypeID" runat="server" /></td></tr>
                <tr><td>试卷模板</td><td><cc:UnionSelect ID="usPaperTemplate" runat="server" /></td></tr>
                <tr><td>难度</td><td><cc:UnionSelect ID="usDifficultyID" runat="server" /></td></tr>
                <tr><td>试卷总分</td><td><asp:TextBox ID="edtPaperScore" runat="server" /></td></tr>
                <tr><td>考试时长（分钟）</td><td><asp:TextBox ID="edtTimeLength" runat="server" /></td></tr>
                <tr><td>试题共享</td><td><cc:UnionCheck ID="chkSelectShare" runat="server" /></td></tr>
            </table>
            <table>
                <tr><th>试题类型</th><th>题数</th><th>每题分数</th><th></th></tr>
                <asp:Repeater ID="rpQuestions" runat="server">
                    <ItemTemplate>
                        <tr>
                            <td><input type="hidden" name="QuestionTypeID" value='<%# Eval("QuestionTypeID") %>' /><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("QuestionTypeName"))) %></td>
                            <td><input type="text" name="QuestionNum" value='<%# Eval("QuestionNum") %>' /></td>
                            <td><input type="text" name="QuestionScore" value='<%# Eval("QuestionScore") %>' /></td>
                            <td><a href="PaperListTypeEdit.aspx" target="_blank">题型设置</a></td>
                        </tr>
                    </ItemTemplate>
                </asp:Repeater>
            </table>
            <table>
                <tr><td>抽题方式</td><td><cc:UnionCheck ID="chkGetBankMethod" runat="server" /></td></tr>
                <tr><td>抽题顺序</td><td><cc:UnionSelect ID="usGetOrder" runat="server" /></td></tr>
                <tr><td>按岗位科目抽题</td><td><asp:CheckBox ID="chkJobJoinSubjectSel" runat="server" /></td></tr>
                <tr><td>知识点</td><td><cc:TreeView ID="tvKnowledges" runat="server" /></td></tr>
            </table>
            <table>
                <tr><th>试题类型</th><th>题库题数</th></tr>
                <asp:Repeater ID="rpQuestionsBank" runat="server">
                    <ItemTemplate>
                        <tr><td><%# HttpUtility.HtmlEncode(Convert.ToString(Eval("QuestionTypeName"))) %></td><td><%# Eval("QuestionCount") %></td></tr>
                    </ItemTemplate>
                </asp:Repeater>
            </table>
            <table>
                <tr><td>开始时间</td><td><asp:TextBox ID="edtPeriodStart" runat="server" /></td></tr>
                <tr><td>结束时间</td><td><asp:TextBox ID="edtPeriodEnd" runat="server" /></td></tr>
                <tr><td>显示方式</td><td><cc:UnionCheck ID="chkDisplayMode" runat="server" /></td></tr>
                <tr><td>立即生成</td><td><cc:UnionCheck ID="chkGenerateNow" runat="server" /></td></tr>
                <tr><td>排序规则</td><td><cc:UnionCheck ID="chkSortRule" runat="server" /></td></tr>
                <tr><td>参考人员</td><td><cc:TreeView ID="UnionExamUserAdd" runat="server" /></td></tr>
            </table>
            <table>
                <asp:Repeater ID="rpScoreLevel" runat="server">
                    <ItemTemplate>
                        <tr><td>成绩等级 <%# Container.ItemIndex + 1 %></td></tr>
                    </ItemTemplate>
                </asp:Repeater>
            </table>
            <table>
                <tr><td>规则</td><td><cc:UnionCheck ID="ucRules" runat="server" Sql="是,1,否,0" /></td></tr>
            </table>
            <table>
                <tr><th>试题类型</th><th>知识点</th><th>难度</th><th>比例</th></tr>
                <tr><td><cc:UnionSelect ID="usRulesQuestionTypeID" runat="server" /></td><td><cc:UnionSelect ID="usRulesKnowledgeID" runat="server" /></td><td></td><td></td></tr>
                <asp:Repeater ID="rpRules" runat="server">
                    <ItemTemplate>
                        <tr>
                            <td><input type="text" name="RuleQuestionTypeID" /></td>
                            <td><input type="text" name="RuleKnowledgeID" /></td>
                            <td><input type="text" name="RuleDifficultyID" /></td>
                            <td><input type="text" name="RulePercent" /></td>
                        </tr>
                    </ItemTemplate>
                </asp:Repeater>
            </table>
            <table>
                <tr><td>消耗积分</td><td><asp:TextBox ID="edtCostNetMoney" runat="server" /></td></tr>
                <tr><td>允许补考</td><td><cc:UnionCheck ID="chkLateRegAdd" runat="server" /></td></tr>
                <tr><td>评卷人</td><td><cc:UnionSelect ID="usCheckUserID" runat="server" /></td></tr>
                <tr><td>最多考试次数</td><td><asp:TextBox ID="edtMaxExamCount" runat="server" /></td></tr>
                <tr><td>学习任务</td><td><cc:UnionSelect ID="usLearnTaskID" runat="server" /></td></tr>
                <tr><td>考试须知</td><td><asp:TextBox ID="edtExamInform" runat="server" TextMode="MultiLine" /></td></tr>
                <tr><td>启用IP规则</td><td><cc:UnionCheck ID="chkEnableIPRules" runat="server" /></td></tr>
                <tr><td>允许IP</td><td><asp:TextBox ID="edtAllowIP" runat="server" /></td></tr>
                <tr><td>禁止IP</td><td><asp:TextBox ID="edtForbidIP" runat="server" /></td></tr>
                <tr><td>试卷说明</td><td><asp:TextBox ID="edtPaperMemoPre" runat="server" TextMode="MultiLine" /></td></tr>
                <tr><td>允许离开</td><td><cc:UnionCheck ID="chkAllowLeave" runat="server" /></td></tr>
                <tr><td>服务器Url</td><td><asp:TextBox ID="edtServerUrl" runat="server" /></td></tr>
                <tr><td>服务器密码</td><td><asp:TextBox ID="edtServerPwd" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSubmit" runat="server" Text="确定" OnClick="submit_Click" /></td></tr>
            </table>
            <asp:Literal ID="ltScript" runat="server" />
        </asp:Panel>
        <asp:Panel ID="plExamUser" runat="server" Visible="false">
            <asp:Label ID="lblSetExamUserInfo" runat="server" />
            <table>
                <tr><td>参考人员</td><td><cc:TreeView ID="UnionExamUser" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnExamUser" runat="server" Text="保存" OnClick="btnExamUser_Click" /></td></tr>
            </table>
        </asp:Panel>
        <asp:Panel ID="plGenPaper" runat="server" Visible="false">
            生成试卷
        </asp:Panel>
        <asp:Panel ID="plList" runat="server" Visible="false">
            <table>
                <tr><td>试卷名称</td><td><asp:TextBox ID="edtPaperNameSearch" runat="server" /></td></tr>
                <tr><td>难度</td><td><cc:UnionSelect ID="usDifficultyIDSearch" runat="server" /></td></tr>
                <tr><td>状态</td><td><cc:UnionSelect ID="usStateIDSearch" runat="server" /></td></tr>
                <tr><td>开始时间</td><td><asp:TextBox ID="edtPeriodStartSearch" runat="server" /></td></tr>
                <tr><td>结束时间</td><td><asp:TextBox ID="edtPeriodEndSearch" runat="server" /></td></tr>
                <tr><td></td><td><asp:Button ID="btnSearch" runat="server" Text="查询" OnClick="btnSearch_Click" /></td></tr>
            </table>
            <asp:GridView ID="gvPaperListList" runat="server" OnRowDataBound="gvPaperListList_RowDataBound">
                <Columns>
                    <asp:TemplateField>
                        <ItemTemplate><input type="checkbox" name="YwBoAGsAUABhAHAAZQByAEwAaQBzAHQASQBEAA==" value='<%# Eval("PaperListID") %>' /></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="序号">
                        <ItemTemplate><%# Container.DataItemIndex + 1 %></ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="修改">
                        <ItemTemplate>
                            <asp:LinkButton ID="lbModify" runat="server" Text="修改" OnCommand="Modify_Command" CommandArgument='<%# Eval("PaperListID") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="复制">
                        <ItemTemplate>
                            <asp:LinkButton ID="lbCopy" runat="server" Text="复制" OnCommand="Copy_Command" CommandArgument='<%# Eval("PaperListID") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="删除">
                        <ItemTemplate>
                            <asp:LinkButton ID="lbDel" runat="server" Text="删除" OnCommand="Del_Command" CommandArgument='<%# Eval("PaperListID") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="排序">
                        <ItemTemplate>
                            <asp:LinkButton ID="ibUp" runat="server" Text="上移" OnCommand="ibUp_Command" CommandArgument='<%# Eval("PaperListID") %>' />
                            <asp:LinkButton ID="ibDown" runat="server" Text="下移" OnCommand="ibDown_Command" CommandArgument='<%# Eval("PaperListID") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="参考人员">
                        <ItemTemplate>
                            <asp:LinkButton ID="lbExamUser" runat="server" Text="参考人员" OnCommand="ExamUser_Command" CommandArgument='<%# Eval("PaperListID") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField HeaderText="生成试卷">
                        <ItemTemplate>
                            <asp:LinkButton ID="lbGenPaper" runat="server" Text="生成试卷" OnCommand="GenPaper_Command" CommandArgument='<%# Eval("PaperListID") %>' />
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
            </asp:GridView>
            <div id="pagerLeft" runat="server"></div>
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
