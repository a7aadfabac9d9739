using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using DataAccess;
using Models2;
using ExamQueries;
using App.Data;

namespace PrilaRo.Web.Info
{
    public partial class BbsForum : PageBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            ltrAdd.Text = "";
            string isAddScript = Request.QueryString["adds"];
            if (IsPostBack)
                return;

            if (isAddScript != TextCodec.DecodeBase64("YQBkAGQA"))
            {
                this.PageOnDataBind();
                return;
            }

            if (!this.HasPermission(TextCodec.DecodeBase64("NQA1ADAAMgA=")))
            {
                this.ShowMessage("没有操作的权限！");
                return;
            }
            this.LoadEditForm("");
        }

        private void FillModelFromForm(ContactRecord model)
        {
            model.BbsForumID = hdfBbsForumID.Value;
            model.ForumBM=hdfBbsForumIDHide.Value;
            model.ForumTitle=edtForumTitle.Text;
            model.ForumDesc=edtBbsDesc.Text;
            model.ForumManager=utMasterUsers.Value;
            model.ForumInfo=edtForumInfo.Text;
            model.AnonyPost=chkAnonymousPost.Value;
            model.AllowNews=chkAllowAdd.Value;
            model.AllowReply=chkAllowReply.Value;
        }

        private void FillFormFromModel(ContactRecord model)
        {
            hdfBbsForumID.Value = model.BbsForumID;
            hdfBbsForumIDHide.Value = model.BbsForumID;
            edtForumTitle.Text = model.ForumTitle;
            edtBbsDesc.Text = model.ForumDesc;
            utMasterUsers.Value = model.ForumManager;
            edtForumInfo.Text = model.ForumInfo;
            chkAnonymousPost.Value = model.AnonyPost;
            chkAllowAdd.Value = model.AllowNews;
            chkAllowReply.Value = model.AllowReply;
        }

        protected void submit_Click(object sender, EventArgs e)
        {
            ContactRecord checkModel = new ContactRecord();
            this.FillModelFromForm(checkModel);

            AccountService accountService = new AccountService();
            string managers = accountService.ResolveUserIds(checkModel.ForumManager, 3);
            if (string.IsNullOrEmpty(managers))
            {
                this.ShowMessage("该区域下的论坛数已超出最大值！");
                return;
            }
            checkModel.ForumManager = managers;
            checkModel.ForumManagerName = WebHelpers.JoinWithComma(accountService.GetUserNames(managers));

            bool isEdit = !string.IsNullOrEmpty(checkModel.ForumBM);
            if (!this.ValidateForm(isEdit))
                return;

            string[] scope = this.GetDataScope();
            ConfigurationRecord adminInfo = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.DecodeBase64("")];
            ForumService bll = new ForumService(scope, adminInfo);

            string strErr;
            if (isEdit)
            {
                if (!this.HasPermission(TextCodec.DecodeBase64("NQA1ADAAMwA=")))
                {
                    this.ShowMessage("没有操作的权限！");
                    return;
                }
                strErr = bll.UpdateForum(checkModel);
            }
            else
            {
                if (!this.HasPermission(TextCodec.DecodeBase64("NQA1ADAAMgA=")))
                {
                    this.ShowMessage("没有操作的权限！");
                    return;
                }
                strErr = bll.AddForum(checkModel);
            }

            if (!string.IsNullOrEmpty(strErr) && !WebHelpers.IsInteger(strErr))
            {
                this.ShowMessage(strErr);
                return;
            }

            this.PageOnDataBind();
        }

        private void PageOnDataBind()
        {
            if (!this.HasPermission(TextCodec.DecodeBase64("NQA1AA==")))
            {
                this.ShowMessage("没有操作的权限！");
                return;
            }
            this.ShowPanel(plList);
            ClientScript.RegisterClientScriptBlock(this.GetType(), TextCodec.DecodeBase64("awA="), this.BuildClientScript(TextCodec.DecodeBase64("YQBsAGUAcgB0AA==")));

            string[] scope = this.GetDataScope();
            ConfigurationRecord adminInfo = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.DecodeBase64("")];

            ForumService bll = new ForumService(scope, adminInfo);
            ContactRecord query = this.CreateQueryModel();
            DataSet ds = null;

            Pager1.RecordCount = int.Parse(bll.GetForumCount(query));
            try
            {
                ds = bll.GetForumList(query, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch(Exception e)
            {
                this.ShowMessage("数据加载失败：" + e.Message);
                return;
            }

            gvBbsForumList.DataSource = ds.Tables[0];
            gvBbsForumList.DataBind();
        }

        private void LoadEditForm(string forumId)
        {
            this.ShowPanel(plEdit);
            ClientScript.RegisterClientScriptBlock(this.GetType(), TextCodec.DecodeBase64("awA="), this.BuildClientScript(""));

            ForumService bll = new ForumService();
            using (SqlConnection conn = SqlHelper.CreateConnection())
            {
                utMasterUsers.Sql = QueryCatalog.UnitCodeQuery;
                utMasterUsers.LoadData(conn);
                chkAnonymousPost.Sql = TextCodec.DecodeBase64("L2YsADEALAAmVCwAMAA=");
                chkAnonymousPost.LoadData(conn);
                chkAllowAdd.Sql = TextCodec.DecodeBase64("L2YsADEALAAmVCwAMAA=");
                chkAllowAdd.LoadData(conn);
                chkAllowReply.Sql = TextCodec.DecodeBase64("L2YsADEALAAmVCwAMAA=");
                chkAllowReply.LoadData(conn);
            }

            if(string.IsNullOrEmpty(forumId))
            {
                hdfBbsForumIDHide.Value = "";
                hdfBbsForumID.Value = "";
                return;
            }

            var checkModel = bll.GetForum(forumId);

            FillFormFromModel(checkModel);
            return;
        }

        protected void gvBbsForumList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (!this.HasPermission(TextCodec.DecodeBase64("NQA1ADAAMwA=")))
                    this.DisableButton((LinkButton)e.Row.FindControl("modify"));
                if (!this.HasPermission(TextCodec.DecodeBase64("NQA1ADAANAA=")))
                    this.DisableButton((LinkButton)e.Row.FindControl("delete"));
            }
            this.JscriptPrint(ref e);
        }

        #region btnExecute_Click
        /// <summary>
        /// 执行按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnExecute_Click(object sender, EventArgs e)
        {

        }
        #endregion
        
        #region btnSearch_Click
        /// <summary>
        /// 搜索按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Pager1.CurrentPageIndex = 1;
            PageOnDataBind();
        }
        #endregion

        #region Modify_Command
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Modify_Command(object sender, CommandEventArgs e)
        {
            plEdit.Visible = true;
            plList.Visible = false;
            if (!this.HasPermission(TextCodec.DecodeBase64("NQA1ADAAMwA=")))
            {
                this.ShowMessage("没有操作的权限！");
                return;
            }
            this.LoadEditForm(e.CommandArgument.ToString());
        }
        #endregion

        #region Del_Command
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Del_Command(object sender, CommandEventArgs e)
        {
            if (!this.HasPermission(TextCodec.DecodeBase64("NQA1ADAANAA=")))
            {
                this.ShowMessage("没有操作的权限！");
                return;
            }

            string[] scope = this.GetDataScope();
            ConfigurationRecord adminInfo = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.DecodeBase64("")];
            ForumService bll = new ForumService(scope, adminInfo);
            var strErr = bll.DeleteForum(e.CommandArgument.ToString());
            var boolErr = !string.IsNullOrEmpty(strErr);
            if (boolErr)
            {
                this.ShowMessage(strErr);
                return;
            }

            this.PageOnDataBind();
        }
        #endregion

        #region ibUp_Command
        /// <summary>
        /// 向上
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ibUp_Command(object sender, CommandEventArgs e)
        {
            if (!this.HasPermission(TextCodec.DecodeBase64("NQA1ADAANQA=")))
            {
                this.ShowMessage("没有操作的权限！");
                return;
            }

            string[] scope = this.GetDataScope();
            ConfigurationRecord adminInfo = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.DecodeBase64("")];
            ForumService bllBbsForum = new ForumService(scope, adminInfo);
            var query = this.CreateQueryModel();
            bllBbsForum.MoveForum(e.CommandArgument.ToString(), -1, query);
            this.PageOnDataBind();
        }
        #endregion

        #region ibDown_Command
        /// <summary>
        /// 向下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ibDown_Command(object sender, CommandEventArgs e)
        {
            if (!this.HasPermission(TextCodec.DecodeBase64("NQA1ADAANQA=")))
            {
                this.ShowMessage("没有操作的权限！");
                return;
            }

            string[] scope = this.GetDataScope();
            ConfigurationRecord adminInfo = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + TextCodec.DecodeBase64("")];
            ForumService bllBbsForum = new ForumService(scope, adminInfo);
            var query = this.CreateQueryModel();
            bllBbsForum.MoveForum(e.CommandArgument.ToString(), 1, query);
            this.PageOnDataBind();
        }
        #endregion

        #region Pager1_PageChanged
        /// <summary>
        /// 切换Pager
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        protected void Pager1_PageChanged(object source, CommUI.PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;
            PageOnDataBind();
        }
        #endregion

        private void ShowPanel(Panel panel)
        {
            this.plEdit.Visible = false;
            this.plList.Visible = false;
            panel.Visible = true;
        }

        private ContactRecord CreateQueryModel()
        {
            ContactRecord query = new ContactRecord();
            return query;
        }

        public bool ValidateForm(bool isEdit)
        {
            if (isEdit)
            {
                if (!string.IsNullOrEmpty(hdfBbsForumID.Value) && !WebHelpers.IsInteger(hdfBbsForumID.Value))
                {
                    this.ShowMessage("没有操作的权限！");
                    hdfBbsForumID.Focus();
                    return false;
                }
            }

            // 验证论坛名称
            if (string.IsNullOrEmpty(edtForumTitle.Text))
            {
                this.ShowMessage("没有操作的权限！");
                edtForumTitle.Focus();
                return false;
            }

            // 是否匿名发帖
            if (string.IsNullOrEmpty(chkAnonymousPost.Value) || !WebHelpers.IsInteger(chkAnonymousPost.Value))
            {
                this.ShowMessage(TextCodec.DecodeBase64("94sJkOliL2YmVEFRuIs/Uw1U0VNoiA=="));
                chkAnonymousPost.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(chkAllowAdd.Value) || !WebHelpers.IsInteger(chkAllowAdd.Value))
            {
                this.ShowMessage(TextCodec.DecodeBase64("94sJkOliL2YmVEFRuIvRU7BlFl4="));
                chkAllowAdd.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(chkAllowReply.Value) || !WebHelpers.IsInteger(chkAllowReply.Value))
            {
                this.ShowMessage(TextCodec.DecodeBase64("94sJkOliL2YmVEFRuIveVg1Z"));
                chkAllowReply.Focus();
                return false;
            }

            return true;
        }
    }
}
