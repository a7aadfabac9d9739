using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using App.Data2;
using App.MarkupPages;
using ExamMarking;
using Models2;

namespace PrilaRo.Web.Info
{
    public partial class BbsListForum : SessionCheckPage
    {
        protected string bbsForumID = null;
        protected string bbsForumName = null;
        protected string forumInfo = null;
        protected void Page_Load(object sender, EventArgs e)
        {
            bbsForumID = Request.QueryString[StringUtil.FromBase64Text("YgBiAHMARgBvAHIAdQBtAEkARAA=")];
            bbsForumName = Request.QueryString[StringUtil.FromBase64Text("YgBiAHMARgBvAHIAdQBtAE4AYQBtAGUA")];
            if(PasswordHasher.IsNumberAtMost(bbsForumID, 0)) { ShowMessage(StringUtil.FromBase64Text("")); return; }
            string bbsListOperate = Request.QueryString[StringUtil.FromBase64Text("")];
            if(IsPostBack) return;
            SqlDataService3 bbsForumForm = new SqlDataService3();
            DataRequest4 forumEntity = bbsForumForm.Load(bbsForumID);
            if(bbsListOperate == StringUtil.FromBase64Text("YQBkAGQA"))
            {
                if(forumEntity.AllowPost != StringUtil.FromBase64Text("MQA=") && !checkRights(StringUtil.FromBase64Text("NQA2ADAAMwA="))) { ShowMessage(StringUtil.FromBase64Text("DU5BUbiL0VOwZRZe")); return; }
                if(!checkRights(StringUtil.FromBase64Text("NQA2ADAAMgA="))) { ShowMessage(StringUtil.FromBase64Text("")); return; }
                DO_BbsList_ShowEdit("");
            }
            else {
                initPage();
            }
        }
        private void doEntity_x2Form(Post modelEntity)
        {
            Post bbsList = modelEntity;
            bbsList.BbsListID = hdfBbsListID.Value;
            bbsList.BbsListIDReplyed = hdfBbsListIDHide.Value;
            bbsList.BbsForumIDSTR = hdfBbsForumID.Value;
            bbsList.Title = edtBbsTitle.Text;
            bbsList.InnerText = edtBbsContent.Value;
        }
        //将数据表转到表单中
        private void doForm_x2Entity(Post modelEntity)
        {
            hdfBbsListID.Value = modelEntity.BbsListID;
            hdfBbsListIDHide.Value = modelEntity.BbsListID;
            hdfBbsForumID.Value = modelEntity.BbsForumIDSTR;
            edtBbsTitle.Text = modelEntity.Title;
            edtBbsContent.Value = modelEntity.InnerText;
        }
        protected void submit_Click(object sender, EventArgs e)
        {
            Post bbsList = new Post();
            doEntity_x2Form(bbsList);
            bbsList.State = StringUtil.FromBase64Text("MAA=");
            bool isEdit = false;
            if(!String.IsNullOrEmpty(bbsList.BbsListIDReplyed)) isEdit = true;
            if(!ValidateForm(isEdit)) return;
            string[] userRights = GetUserRights();
            UserContext oSNUser = (UserContext)Session[System.Configuration.ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("")];
            PostService bbsListForm = new PostService(userRights, oSNUser);
            SqlDataService3 bbsForumForm = new SqlDataService3(userRights, oSNUser);
            DataRequest4 forumEntity = bbsForumForm.Load(bbsForumID);
            if(chkAnonymousPost.Checked && forumEntity.AllowInnerShow == StringUtil.FromBase64Text("MQA="))
            {
                bbsList.Creater = StringUtil.FromBase64Text("MAA=");
            }
            else {
                bbsList.Creater = oSNUser.UserID;
            }
            string result = null;
            if(isEdit)
            {
                if(!checkRights(StringUtil.FromBase64Text("NQA2ADAAMwA="))) { ShowMessage(StringUtil.FromBase64Text("")); return; }
                result = bbsListForm.SaveWithTransaction(bbsList);
            }
            else {
                if(!checkRights(StringUtil.FromBase64Text("NQA2ADAAMwA="))) { ShowMessage(StringUtil.FromBase64Text("")); return; }
                if(forumEntity.AllowPost != StringUtil.FromBase64Text("MQA=")) { ShowMessage(StringUtil.FromBase64Text("DU5BUbiL0VOwZRZe")); return; }
                if(userRights[47] == StringUtil.FromBase64Text("MQA=")) { bbsList.EditView = StringUtil.FromBase64Text("MAA="); }
                else { bbsList.EditView = StringUtil.FromBase64Text("MQA="); }
                bbsList.IsLocked = StringUtil.FromBase64Text("MAA=");
                result = bbsListForm.RunQuery(bbsList);
            }
            if(String.IsNullOrEmpty(result) || PasswordHasher.IsInteger(result))
            {
                initPage();
            }
            else {
                ShowMessage(result);
            }
        }
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            this.Pager1.CurrentPageIndex = 1;
            initPage();
        }
        private void initPage()
        {
            if(!checkRights(StringUtil.FromBase64Text("NQA2ADAAMQA="))) { ShowMessage(StringUtil.FromBase64Text("")); return; }
            doPageShow(plList);
            ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), BuildScript(StringUtil.FromBase64Text("YQBsAGUAcgB0AA==")));
            string[] userRights = GetUserRights();
            UserContext oSNUser = (UserContext)Session[string.Concat(System.Configuration.ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")], StringUtil.FromBase64Text(""))];
            PostService adminMgr = new PostService(userRights, oSNUser);
            SqlDataService3 bbsForumForm = new SqlDataService3(userRights, oSNUser);
            DataRequest4 forumEntity = bbsForumForm.Load(bbsForumID);
            forumInfo = forumEntity.Title;
            bool hideAdd = (forumEntity.AllowPost != StringUtil.FromBase64Text("MQA=") || !checkRights(StringUtil.FromBase64Text("NQA2ADAAMgA="))) && !checkRights(StringUtil.FromBase64Text("NQA2ADAAMwA="));
            if(!hideAdd)
            {
                string[] addLink = new string[5];
                addLink[0] = StringUtil.FromBase64Text("IAB8ACAAPABhACAAaAByAGUAZgA9ACIAPwBhAGMAdABpAG8AbgA9AGEAZABkACYAYgBiAHMARgBvAHIAdQBtAEkARAA9AA==");
                addLink[1] = HttpUtility.UrlEncode(bbsForumID);
                addLink[2] = StringUtil.FromBase64Text("JgBiAGIAcwBGAG8AcgB1AG0ATgBhAG0AZQA9AA==");
                addLink[3] = HttpUtility.UrlEncode(bbsForumName);
                addLink[4] = StringUtil.FromBase64Text("");
                ltrAdd.Text = string.Concat(addLink);
            }
            Post searchEntity = doList_x2Form();
            searchEntity.IsDel = StringUtil.FromBase64Text("MAA=");
            searchEntity.BbsForumIDSTR = bbsForumID;
            Pager1.RecordCount = int.Parse(adminMgr.Count(searchEntity));
            DataSet ds = null;
            try
            {
                ds = adminMgr.QueryPosts(searchEntity, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (Exception ex) { ShowMessage(string.Concat(StringUtil.FromBase64Text(""), ex.Message)); return; }
            gvBbsListList.DataSource = ds.Tables[0];
            gvBbsListList.DataBind();
        }
        private Post doList_x2Form()
        {
            Post modelEntity = new Post();
            modelEntity.Title = edtBbsTitleSearch.Text;
            modelEntity.InTime = edtInTimeSearch.Text;
            return modelEntity;
        }
        protected void gvBbsListList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow gridViewRow = e.Row;
            if (gridViewRow.RowType == DataControlRowType.DataRow)
            {
                if(!checkRights(StringUtil.FromBase64Text("NQA2ADAAMwA="))) { DisableButton((LinkButton)e.Row.FindControl("lbtnEdit")); }
                if(!checkRights(StringUtil.FromBase64Text("NQA2ADAANAA="))) { DisableButton((LinkButton)e.Row.FindControl("lbtnDel")); }
            }
            GridView_RowDataBoundEx(ref e);
        }
        protected void btnExecute_Click(object sender, EventArgs e)
        {
            string selValue = Request.Form[StringUtil.FromBase64Text("YwBoAGsAQgBiAHMATABpAHMAdABJAEQA")];
            if(string.IsNullOrEmpty(selValue)) return;
            string exeType = ddlBatchAction.SelectedValue;
            if(String.IsNullOrEmpty(exeType)) return;
            string rightCode;
            if(exeType == StringUtil.FromBase64Text("MQA="))
            {
                rightCode = StringUtil.FromBase64Text("NQA2ADAAMwA=");
            }
            else if(exeType == StringUtil.FromBase64Text("LQAxAA=="))
            {
                rightCode = StringUtil.FromBase64Text("NQA2ADAAMwA=");
            }
            else if(exeType == StringUtil.FromBase64Text("MgA="))
            {
                rightCode = StringUtil.FromBase64Text("NQA2ADEAMAA=");
            }
            else if(exeType == StringUtil.FromBase64Text("LQAyAA=="))
            {
                rightCode = StringUtil.FromBase64Text("NQA2ADAAOQA=");
            }
            else if(exeType == StringUtil.FromBase64Text("OQA5AA=="))
            {
                rightCode = StringUtil.FromBase64Text("NQA2ADAANAA=");
            }
            else {
                rightCode = StringUtil.FromBase64Text("MAA=");
            }
            if(!checkRights(rightCode)) { ShowMessage(StringUtil.FromBase64Text("")); return; }
            string[] userRights = GetUserRights();
            UserContext oSNUser = (UserContext)Session[string.Concat(System.Configuration.ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")], StringUtil.FromBase64Text(""))];
            PostService adminMgr = new PostService(userRights, oSNUser);
            string batchResult = adminMgr.DeleteOrSetState(selValue, exeType);
            if(!String.IsNullOrEmpty(batchResult))
            {
                operatorMsg.Text = BuildResultMessage(batchResult);
            }
            initPage();
        }
        //编辑
        protected void Modify_Command(object sender, CommandEventArgs e)
        {
            plEdit.Visible = true;
            plList.Visible = false;
            if(!checkRights(StringUtil.FromBase64Text("NQA2ADAAMwA="))) { ShowMessage(StringUtil.FromBase64Text("")); return; }
            DO_BbsList_ShowEdit(e.CommandArgument.ToString());
        }
        //删除
        protected void Del_Command(object sender, CommandEventArgs e)
        {
            if(!checkRights(StringUtil.FromBase64Text("NQA2ADAANAA="))) { ShowMessage(StringUtil.FromBase64Text("")); return; }
            string[] userRights = GetUserRights();
            UserContext oSNUser = (UserContext)Session[System.Configuration.ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("")];
            PostService adminMgr = new PostService(userRights, oSNUser);
            var val = e.CommandArgument;
            var msg = adminMgr.Delete(val.ToString());
            if(!String.IsNullOrEmpty(msg)) { ShowMessage(msg); return; }
            initPage();
        }
        private void DO_BbsList_ShowEdit(string bbsListID)
        {
            doPageShow(plEdit);
            ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), BuildScript(""));
            string[] userRights = GetUserRights();
            UserContext oSNUser = (UserContext)Session[System.Configuration.ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("")];
            PostService adminMgr = new PostService();
            if(!String.IsNullOrEmpty(bbsListID)) { Post entity = adminMgr.LoadPost(bbsListID); doForm_x2Entity(entity); return; }
            SqlDataService3 bbsForumForm = new SqlDataService3(userRights, oSNUser);
            DataRequest4 forumEntity = bbsForumForm.Load(bbsForumID);
            chkAnonymousPost.Visible = forumEntity.AllowInnerShow == StringUtil.FromBase64Text("MQA=");
            hdfBbsListIDHide.Value = "";
            hdfBbsListID.Value = "";
            hdfBbsForumID.Value = bbsForumID;
            hdfSNI_BbsListID.Value = StringUtil.FromBase64Text("MAA=");
        }
        protected void Pager1_PageChanged(object sender, CommUI.PageChangedEventArgs e)
        {
            this.Pager1.CurrentPageIndex = e.NewPageIndex;
            initPage();
        }
        private void doPageShow(Panel showPanel)
        {
            plEdit.Visible = false;
            plList.Visible = false;
            showPanel.Visible = true;
        }
        public bool ValidateForm(bool isEdit)
        {
            if(isEdit)
            {
                if(!(String.IsNullOrEmpty(hdfBbsListID.Value) || PasswordHasher.IsInteger(hdfBbsListID.Value)))
                {
                    ShowMessage(StringUtil.FromBase64Text(""));
                    hdfBbsListID.Focus();
                    return false;
                }
            }
            if(String.IsNullOrEmpty(hdfBbsForumID.Value))
            {
                ShowMessage(StringUtil.FromBase64Text(""));
                hdfBbsForumID.Focus();
                return false;
            }
            if(!String.IsNullOrEmpty(hdfBbsForumID.Value) && !PasswordHasher.IsInteger(hdfBbsForumID.Value))
            {
                ShowMessage(StringUtil.FromBase64Text(""));
                hdfBbsForumID.Focus();
                return false;
            }
            if(String.IsNullOrEmpty(edtBbsTitle.Text))
            {
                ShowMessage(StringUtil.FromBase64Text(""));
                edtBbsTitle.Focus();
                return false;
            }
            return true;
        }
    }
}
