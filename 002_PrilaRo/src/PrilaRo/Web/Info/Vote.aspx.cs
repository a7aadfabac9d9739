using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using App.Data;
using DataAccess;
using ExamQueries;
using Models2;

namespace PrilaRo.Web.Info
{
    public partial class Vote : PageBase
    {
        protected HtmlForm form1;
        protected HtmlGenericControl headerDiv;
        protected Literal ltrAdd;
        protected HiddenField hdfVoteIDHide;
        protected Panel validatorSummary;
        protected Panel plEdit;
        protected HiddenField hdfVoteID;
        protected TextBox edtVoteTitle;
        protected TextBox edtVoteOptions;
        protected CommUI.TreeView utVoteUsers;
        protected CommUI.TreeView utViewUsers;
        protected CommUI.UnionCheck chkIsStart;
        protected TextBox edtPeriodStart;
        protected TextBox edtPeriodEnd;
        protected CommUI.UnionCheck chkVoteType;
        protected Button btnSubmit;
        protected Panel plList;
        protected TextBox edtPeriodStartSearch;
        protected TextBox edtPeriodEndSearch;
        protected Button btnSearch;
        protected GridView gvVoteList;
        protected DropDownList ddlBatchAction;
        protected Button btnExecute;
        protected CommUI.Pager Pager1;
        protected Panel plVote;
        protected Repeater rpAdd;
        protected Repeater rpView;
        protected Literal operatorMsg;

        protected TextBundle voteMode = null;     
        protected void Page_Load(object sender, EventArgs e)
        {
            this.ltrAdd.Text = TextCodec.DecodeBase64("");
            if (!IsPostBack)
            {
                var cmd = Request.QueryString[TextCodec.DecodeBase64("")];
                if (cmd == TextCodec.DecodeBase64("YQBkAGQA"))
                {
                    //新增操作
                    if (HasRight(TextCodec.DecodeBase64("NQA3ADAAMgA=")))
                    {
                        LoadEdit("");
                    }
                    else
                    {
                        Alert(TextCodec.DecodeBase64(""));
                    }
                }
                else if (cmd == TextCodec.DecodeBase64("dgBvAHQAZQA="))
                {
                    ShowVote();
                    RecordAccess(-9057, TextCodec.DecodeBase64(""));
                }
                else
                {
                    //列表项
                    List_Bind();
                }
            }
        }

        /// <summary>
        /// 创建问卷对象(没有Session验证)
        /// </summary>
        private void _CreateVoteModel(TextBundle t)
        {
            #region 问卷内容
            t.VoteId = this.hdfVoteID.Value;
            t.Id = this.hdfVoteIDHide.Value;
            t.Title = this.edtVoteTitle.Text;
            t.Options = this.edtVoteOptions.Text;
            t.VoteUsers = utVoteUsers.Value;

            t.ViewUsers = utViewUsers.Value;
            t.IsStart = this.chkIsStart.Value;
            t.PeriodEnd = this.edtPeriodEnd.Text;
            t.PeriodStart = this.edtPeriodStart.Text;

            t.VoteType = this.chkVoteType.Value;

            #endregion
        }
    

        /// <summary>
        /// 打开编辑问卷,先加载问卷对象
        /// </summary>
        /// <param name="t">问卷对象</param>
        private void _OpenItemEditDialog(TextBundle t)
        {
            #region 问卷内容
            this.hdfVoteID.Value = t.VoteId;
            this.hdfVoteIDHide.Value = t.VoteId;
            this.edtVoteTitle.Text = t.Title;
            this.edtVoteOptions.Text = t.Options;

            this.utVoteUsers.Value = t.VoteUsers;
            this.utViewUsers.Value = t.ViewUsers;
            this.chkIsStart.Value = t.IsStart;
            this.edtPeriodEnd.Text = t.PeriodEnd;
            this.edtPeriodStart.Text = t.PeriodStart;

            this.chkVoteType.Value = t.VoteType;
            #endregion
        }

        /// <summary>
        /// 问卷保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void submit_Click(object sender, EventArgs e)
        {
            TextBundle itemModel = new TextBundle();
            _CreateVoteModel(itemModel);

            bool isEdit = false;
            if (!string.IsNullOrEmpty(itemModel.Id)) isEdit = true;
            if (!ValidateInput(isEdit)) return;

            string[] rights = GetUserRights();
            ConfigurationRecord config = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.DecodeBase64("")];
            VoteManager voteBLL = new VoteManager(rights, config);
            String sCallback = null;
            if (isEdit)
            {
                //编辑时
                if (!HasRight(TextCodec.DecodeBase64("NQA3ADAAMwA=")))
                {
                    Alert(TextCodec.DecodeBase64(""));
                    return;
                }
                sCallback = voteBLL.Update(itemModel);
            }
            else
            {
                //新增
                if (!HasRight(TextCodec.DecodeBase64("NQA3ADAAMgA=")))
                {
                    Alert(TextCodec.DecodeBase64(""));
                    return;
                }
                sCallback = voteBLL.Add(itemModel);
            }

            if (string.IsNullOrEmpty(sCallback) || WebHelpers.IsInteger(sCallback))
            {
                List_Bind();
            }
            else
            {
                Alert(sCallback);
            }
        }

        protected void btnSubmitVote_Click(object sender, EventArgs e)
        {
            var VOTE_ID = hdfVoteIDHide.Value;
            if (string.IsNullOrEmpty(VOTE_ID))
            {
                Alert("\u951b\u6c2b\u53d1\u6efe\u73b6\u8d34\u93c2\u7248\u6e46");
                return;
            }
            string[] rights = GetUserRights();
            ConfigurationRecord config = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.DecodeBase64("")];
            VoteManager voteBLL = new VoteManager(rights, config);

            TextBundle t_vote = new TextBundle();
            //投票时,传入的是答案选择
            t_vote.Answer = Request.Form[TextCodec.DecodeBase64("dgBvAHQAZQBWAGEAbAB1AGUA")];
            t_vote.VoteId = VOTE_ID;
            t_vote.Id = VOTE_ID;
            if (string.IsNullOrEmpty(t_vote.Answer))
            {
                Alert(TextCodec.DecodeBase64(""));
                return;
            }
            String sCallback = voteBLL.SubmitVote(t_vote);
            if (string.IsNullOrEmpty(sCallback) || WebHelpers.IsInteger(sCallback))
            {
                ShowVote();
            }
            else
            {
                Alert(sCallback);
            }
        }

        private void List_Bind()
        {
            if (!HasRight(TextCodec.DecodeBase64("NQA3ADAAMQA=")))
            {
                Alert("\u93ba\u51b7\u7b55\u9352\u987f\u6311\u9350");
                return;
            }
            ShowPanel(plList);
            this.ClientScript.RegisterClientScriptBlock(this.GetType(), TextCodec.DecodeBase64("awA="), BuildScript(TextCodec.DecodeBase64("YQBsAGUAcgB0AA==")));
            string[] rights = GetUserRights();
            ConfigurationRecord config = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.DecodeBase64("")];
            VoteManager voteBll = new VoteManager(rights, config);
            TextBundle t = CreateSearchModel();
            //查询条件
            bool ownOnly;
            if (HasRight(TextCodec.DecodeBase64("NQA3ADAAMwA=")) || HasRight(TextCodec.DecodeBase64("NQA3ADAANAA=")))
            {
                ownOnly = false;
            }
            else
            {
                ownOnly = rights[44] != TextCodec.DecodeBase64("MAA=") && rights[45] != TextCodec.DecodeBase64("MAA=");
            }
            if (ownOnly)
            {
                t.Id = TextCodec.DecodeBase64("MAA=");
            }
            else
            {
                t.Id = TextCodec.DecodeBase64("MQA=");
            }

            Pager1.RecordCount = int.Parse(voteBll.GetCount(t));
            DataSet ds = null;
            try
            {
                ds = voteBll.Search(t, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (Exception ex)
            { Alert(TextCodec.DecodeBase64("") + ex.Message); return; }
            this.gvVoteList.DataSource = ds.Tables[0];
            this.gvVoteList.DataBind();
        }

        private void LoadEdit(String t)
        {
            ShowPanel(plEdit);
            this.ClientScript.RegisterClientScriptBlock(this.GetType(), TextCodec.DecodeBase64("awA="), BuildScript(""));
            ConfigurationRecord config = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.DecodeBase64("")];
            VoteManager voteBLL = new VoteManager();
            using (SqlConnection Con1 = SqlHelper.CreateConnection())
            {
                this.utVoteUsers.Sql = QueryCatalog.UnitTreeQuery;
                utVoteUsers.LoadData(Con1);
                utViewUsers.Sql = QueryCatalog.UnitTreeQuery;
                utViewUsers.LoadData(Con1);
                chkIsStart.Sql = TextCodec.DecodeBase64("L2YsADEALAAmVCwAMAA=");
                chkIsStart.LoadData(Con1);
            }
            if (string.IsNullOrEmpty(t))
            {
                utVoteUsers.Value = TextCodec.DecodeBase64("MQA=");
                utViewUsers.Value = TextCodec.DecodeBase64("MQA=");
                hdfVoteIDHide.Value = "";
                hdfVoteID.Value = "";
            }
            else
            {
                TextBundle t3 = voteBLL.GetById(t);
                _OpenItemEditDialog(t3);
            }
        }

        /// <summary>
        /// 列表操作列的生成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void gvVoteList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (!HasRight(TextCodec.DecodeBase64("NQA3ADAAMwA=")))
                {
                    DisableLink((LinkButton)e.Row.FindControl(TextCodec.DecodeBase64("")));
                }
                if (!HasRight(TextCodec.DecodeBase64("NQA3ADAANAA=")))
                {
                    DisableLink((LinkButton)e.Row.FindControl(TextCodec.DecodeBase64("")));
                }
            }
            FormatRow(ref e);
        }

        protected void btnExecute_Click(object sender, EventArgs e)
        {
            var selectedItems = Request.Form[TextCodec.DecodeBase64("")];
            if (string.IsNullOrEmpty(selectedItems)) return;
            var action = ddlBatchAction.SelectedValue;
            if (string.IsNullOrEmpty(action)) return;

            string right;
            if (action == TextCodec.DecodeBase64("MQA="))
            {
                right = TextCodec.DecodeBase64("NQA3ADAANwA=");
            }
            else if (action == TextCodec.DecodeBase64("LQAxAA=="))
            {
                right = TextCodec.DecodeBase64("NQA3ADAAOAA=");
            }
            else if (action == TextCodec.DecodeBase64("MgA="))
            {
                right = TextCodec.DecodeBase64("NQA3ADEAMAA=");
            }
            else if (action == TextCodec.DecodeBase64("LQAyAA=="))
            {
                right = TextCodec.DecodeBase64("NQA3ADAAOQA=");
            }
            else if (action == TextCodec.DecodeBase64("OQA5AA=="))
            {
                right = TextCodec.DecodeBase64("NQA3ADAANAA=");
            }
            else
            {
                right = TextCodec.DecodeBase64("MAA=");
            }
            if (!HasRight(right))
            {
                Alert(TextCodec.DecodeBase64(""));
                return;
            }

            string[] rights = GetUserRights();
            ConfigurationRecord config = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.DecodeBase64("")];
            VoteManager voteBLL = new VoteManager(rights, config);
            var strMsg = voteBLL.DeleteOrSetState(selectedItems, action);
            if (!string.IsNullOrEmpty(strMsg)) { operatorMsg.Text = FormatMessage(strMsg); }
            List_Bind();
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            this.Pager1.CurrentPageIndex = 1;
            List_Bind();
        }

        protected void Modify_Command(object sender, CommandEventArgs e)
        {
            plEdit.Visible = true;
            plList.Visible = false;
            if (!HasRight(TextCodec.DecodeBase64("NQA3ADAAMwA="))) { Alert("\u93ba\u51b7\u7b55\u9352\u987f\u6311\u9350"); return; }
            LoadEdit(e.CommandArgument.ToString());
        }

        protected void Del_Command(object sender, CommandEventArgs e)
        {
            if (HasRight(TextCodec.DecodeBase64("NQA3ADAANAA=")))
            {
                string[] rights = GetUserRights();
                ConfigurationRecord config = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.DecodeBase64("")];
                VoteManager voteBLL = new VoteManager(rights, config);
                var strMsg = voteBLL.Delete(e.CommandArgument.ToString());
                if (!string.IsNullOrEmpty(strMsg))
                {
                    Alert(strMsg);
                    return;
                }
                List_Bind();
            }
            else
            {
                Alert("\u93ba\u51b7\u7b55\u9352\u987f\u6311\u9350");
                return;
            }
        }

        protected void ibUp_Command(object sender, CommandEventArgs e)
        {
            if (!HasRight(TextCodec.DecodeBase64("NQA3ADAANQA="))) { Alert("\u93ba\u51b7\u7b55\u9352\u987f\u6311\u9350"); return; };
            string[] rights = GetUserRights();
            ConfigurationRecord config = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.DecodeBase64("")];

            VoteManager BLL = new VoteManager(rights, config);
            TextBundle t = CreateSearchModel();

            BLL.Move(e.CommandArgument.ToString(), -1, t);
            List_Bind();
        }

        protected void ibDown_Command(object sender, CommandEventArgs e)
        {
            if (!HasRight(TextCodec.DecodeBase64("NQA3ADAANQA="))) { Alert("\u93ba\u51b7\u7b55\u9352\u987f\u6311\u9350"); return; }
            string[] rights = GetUserRights();
            ConfigurationRecord config = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.DecodeBase64("")];
            VoteManager BLL = new VoteManager(rights, config);
            TextBundle t = CreateSearchModel();

            BLL.Move(e.CommandArgument.ToString(), 1, t);
            List_Bind();
        }

        protected void Pager1_PageChanged(object sender, CommUI.PageChangedEventArgs e)
        {
            this.Pager1.CurrentPageIndex = e.NewPageIndex;
            List_Bind();
        }

        private void ShowPanel(Panel t)
        {
            this.plEdit.Visible = false;
            this.plList.Visible = false;
            plVote.Visible = false;
            t.Visible = true;
        }

        /// <summary>
        /// 创建调查问卷查询对象
        /// </summary>
        /// <returns>问卷对象</returns>
        private TextBundle CreateSearchModel()
        {
            TextBundle t = new TextBundle();
            t.PeriodEnd = this.edtPeriodEndSearch.Text;
            t.PeriodStart = this.edtPeriodStartSearch.Text;

            return t;
        }

        /// <summary>
        /// 验证
        /// </summary>
        /// <param name="isEdit">编辑时校验问卷编号</param>
        /// <returns></returns>
        public bool ValidateInput(bool isEdit)
        {
            if (isEdit)
            {
                if (!string.IsNullOrEmpty(hdfVoteID.Value) && !WebHelpers.IsInteger(hdfVoteID.Value))
                {
                    Alert(TextCodec.DecodeBase64(""));
                    hdfVoteID.Focus();
                    return false;
                }
            }

            if (string.IsNullOrEmpty(edtVoteTitle.Text))
            {
                Alert(TextCodec.DecodeBase64(""));
                edtVoteTitle.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(edtVoteOptions.Text))
            {
                Alert(TextCodec.DecodeBase64(""));
                edtVoteOptions.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(utVoteUsers.Value))
            {
                Alert(TextCodec.DecodeBase64("94sJkOliwlMOTgOM5WeEdrpOWFQ="));
                utVoteUsers.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(utViewUsers.Value))
            {
                Alert(TextCodec.DecodeBase64(""));
                utViewUsers.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(chkIsStart.Value))
            {
                Alert(TextCodec.DecodeBase64(""));
                chkIsStart.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(chkIsStart.Value) && !WebHelpers.IsInteger(chkIsStart.Value))
            {
                Alert(TextCodec.DecodeBase64(""));
                chkIsStart.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(edtPeriodEnd.Text))
            {
                Alert(TextCodec.DecodeBase64(""));
                edtPeriodEnd.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(edtPeriodEnd.Text) && !WebHelpers.IsValidDateFormat(edtPeriodEnd.Text, TextCodec.DecodeBase64("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA=")))
            {
                Alert(TextCodec.DecodeBase64(""));
                edtPeriodEnd.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(edtPeriodStart.Text))
            {
                Alert(TextCodec.DecodeBase64(""));
                edtPeriodStart.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(edtPeriodStart.Text) && !WebHelpers.IsValidDateFormat(edtPeriodStart.Text, TextCodec.DecodeBase64("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA=")))
            {
                Alert(TextCodec.DecodeBase64(""));
                edtPeriodStart.Focus();
                return false;
            }

            return true;
        }


    }

}
