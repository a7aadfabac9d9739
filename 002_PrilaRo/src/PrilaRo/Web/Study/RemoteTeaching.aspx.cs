namespace PrilaRo.Web.Study
{
    using System;
    using System.Configuration;
    using System.Data;
    using System.Security.Cryptography;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using CommUI;
    using System.Data.SqlClient;
    using PrilaRo;
    using App.Data;
    using DataAccess;
    using ExamQueries;
    using Models2;

    public class RemoteTeaching : PageBase
    {
        protected HtmlForm form1;
        protected Literal ltrAdd;
        protected HiddenField hdfRemoteTeachingIDHide;
        protected Panel validatorSummary;
        protected HiddenField hdfRemoteTeachingID;
        protected Panel plEdit;
        protected TextBox edtLogoUrl;
        protected TextBox edtTitle;
        protected TextBox edtRoomName;
        protected TextBox edtServerUrl;
        protected TextBox edtServerPwd;
        protected UnionCheck chkParaValue;
        protected TextBox edtAllowIP;
        protected TextBox edtForbidIP;
        protected TextBox edtTimeLength;
        protected TextBox edtPeriodStart;
        protected TextBox edtPeriodEnd;
        protected TextBox edtCostNetMoney;
        protected TextBox edtCreditGet;
        protected Repeater rpInfo;
        protected CommUI.TreeView utTeachUsers;
        protected CommUI.TreeView UnionRemoteTeachUserAdd;
        protected Button btnSubmit;
        protected Panel plRemoteTeachUser;
        protected CommUI.TreeView UnionRemoteTeachUser;
        protected Button btnRemoteTeachUser;
        protected Panel plRemoteUrl;
        protected TextBox edtUrlTeach;
        protected TextBox edtUrlClient;
        protected Button btnUrl;
        protected Panel plList;
        protected TextBox edtTitleSearch;
        protected TextBox edtRoomNameSearch;
        protected TextBox edtTimeLengthSearch;
        protected TextBox edtPeriodStartSearch;
        protected TextBox edtPeriodStartEnd;
        protected TextBox edtPeriodEndSearch;
        protected TextBox edtPeriodEndEnd;
        protected Button btnSearch;
        protected GridView gvRemoteTeachingList;
        protected Pager Pager1;
        protected Literal operatorMsg;

        protected void Page_Load(object sender, EventArgs e)
        {
            this.ShowError(TextCodec.DecodeBase64("TVE5jUhyLGehbAlnZGufUv2A"));
        }

        private void BuildRemoteTeaching(ServerProfile info)
        {
            info.CourseID = this.hdfRemoteTeachingID.Value;
            info.OriginalCourseID = this.hdfRemoteTeachingIDHide.Value;
            string[] arInfoType = this.Request.Form.GetValues(TextCodec.DecodeBase64("YwBtAGIASQBuAGYAbwBUAHkAcABlAA=="));
            string[] arInfoTitle = this.Request.Form.GetValues(TextCodec.DecodeBase64("ZQBkAHQASQBuAGYAbwBUAGkAdABsAGUA"));
            string[] arInfoContent = this.Request.Form.GetValues(TextCodec.DecodeBase64("ZQBkAHQASQBuAGYAbwBDAG8AbgB0AGUAbgB0AA=="));
            TextSeptet[] myArray = new TextSeptet[arInfoType.Length];
            for (int i = 0; i < arInfoType.Length; i++)
            {
                TextSeptet remote = new TextSeptet();
                remote.CourseID = info.CourseID;
                remote.InfoContent = arInfoContent[i];
                remote.InfoTitle = arInfoTitle[i];
                remote.InfoType = arInfoType[i];
                myArray[i] = remote;
            }
            info.ArRemoteTeachingUnioninfo = myArray;
            info.LogoUrl = this.edtLogoUrl.Text;
            info.Title = this.edtTitle.Text;
            info.RoomName = this.edtRoomName.Text;
            info.ServerUrl = this.edtServerUrl.Text;
            info.ServerPwd = this.edtServerPwd.Text;
            info.ParaValue = WebHelpers.SumCommaSeparated(this.chkParaValue.Value).ToString();
            info.AllowIP = this.edtAllowIP.Text;
            info.ForbidIP = this.edtForbidIP.Text;
            info.TimeLength = this.edtTimeLength.Text;
            info.PeriodStart = this.edtPeriodStart.Text;
            info.PeriodEnd = this.edtPeriodEnd.Text;
            info.CostNetMoney = this.edtCostNetMoney.Text;
            info.CreditGet = this.edtCreditGet.Text;
            info.LecturerUsersJoin = this.UnionRemoteTeachUserAdd.Value;
            info.TeachUsers = this.utTeachUsers.Value;
        }

        protected void submit_Click(object sender, EventArgs e)
        {
            ServerProfile info = new ServerProfile();
            this.BuildRemoteTeaching(info);
            bool isEdit = !string.IsNullOrEmpty(info.OriginalCourseID);
            if (this.CheckParam(isEdit))
            {
                string[] ManagedGentIDs = this.GetManagedGentIDs();
                HttpSessionState state = this.Session;
                string key = ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "+陳滓媯";
                ConfigurationRecord record = (ConfigurationRecord)state[key];
                RemoteTeachingService bll = new RemoteTeachingService(ManagedGentIDs, record);
                string s = null;
                if (isEdit)
                {
                    if (!this.ValidateUserGent(TextCodec.DecodeBase64("")))
                    {
                        this.ShowError("AccessDenied");
                        return;
                    }
                    s = bll.UpdateRemoteTeaching(info);
                }
                else
                {
                    if (!this.ValidateUserGent(TextCodec.DecodeBase64("")))
                    {
                        this.ShowError("AccessDenied");
                        return;
                    }
                    string code;
                    using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                    {
                        byte[] buffer = new byte[32];
                        rng.GetBytes(buffer);
                        code = Convert.ToBase64String(buffer);
                    }
                    info.AccessKey = WebHelpers.HashPassword(code);
                    s = bll.AddRemoteTeaching(info);
                }
                if (string.IsNullOrEmpty(s) || WebHelpers.IsInteger(s))
                {
                    this.Query();
                }
                else
                {
                    this.ShowError(s);
                }
            }
        }

        private void Query()
        {
            if (!this.ValidateUserGent(TextCodec.DecodeBase64("NgA4ADAAMQA=")))
            {
                this.ShowError("AccessDenied");
            }
            else
            {
                this.ShowPanel(this.plList);
                base.ClientScript.RegisterClientScriptBlock(base.GetType(), TextCodec.DecodeBase64("awA="), this.BuildScript(TextCodec.DecodeBase64("YQBsAGUAcgB0AA==")));
                string[] ManagedGentIDs = this.GetManagedGentIDs();
                HttpSessionState state = this.Session;
                string key = ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")];
                ConfigurationRecord info = (ConfigurationRecord)state[key + "+陳滓媯"];
                RemoteTeachingService bll = new RemoteTeachingService(ManagedGentIDs, info);
                ServerProfile search = this.BuildSearch();
                this.Pager1.RecordCount = int.Parse(bll.GetRemoteTeachingCount(search));
                DataSet myDataSet = null;
                try
                {
                    myDataSet = bll.GetRemoteTeachingList(search, this.Pager1.CurrentPageIndex, this.Pager1.PageSize);
                }
                catch (Exception ex)
                {
                    this.ShowError("ErrorDatabaseOperationFailed" + ex.Message);
                    return;
                }
                this.gvRemoteTeachingList.DataSource = myDataSet.Tables[0];
                this.gvRemoteTeachingList.DataBind();
            }
        }

        private void QueryByKey(string key)
        {
            this.ShowError(TextCodec.DecodeBase64("TVE5jUhyLGehbAlnZGufUv2A"));
        }

        protected void gvRemoteTeachingList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                if (!this.ValidateUserGent(TextCodec.DecodeBase64("")))
                {
                    this.DisableLinkButton((LinkButton)e.Row.FindControl("lnkModify"));
                }
                if (!this.ValidateUserGent(TextCodec.DecodeBase64("NgA4ADAANAA=")))
                {
                    this.DisableLinkButton((LinkButton)e.Row.FindControl("ibDel"));
                }
                if (!this.ValidateUserGent(TextCodec.DecodeBase64("")))
                {
                    this.DisableLinkButton((LinkButton)e.Row.FindControl(TextCodec.DecodeBase64("YgB0AG4AUgBlAG0AbwB0AGUAVABlAGEAYwBoAFUAcwBlAHIA")));
                }
            }
            this.GridView_RowDataBound(ref e);
        }

        protected void btnExecute_Click(object sender, EventArgs e)
        {
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            this.Pager1.CurrentPageIndex = 1;
            this.Query();
        }

        protected void Modify_Command(object sender, CommandEventArgs e)
        {
            this.plEdit.Visible = true;
            this.plList.Visible = false;
            if (!this.ValidateUserGent(TextCodec.DecodeBase64("")))
            {
                this.ShowError("AccessDenied");
                return;
            }
            this.QueryByKey(e.CommandArgument.ToString());
        }

        protected void Del_Command(object sender, CommandEventArgs e)
        {
            if (this.ValidateUserGent(TextCodec.DecodeBase64("NgA4ADAANAA=")))
            {
                string[] ManagedGentIDs = this.GetManagedGentIDs();
                HttpSessionState state = this.Session;
                string key = ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "+陳滓媯";
                ConfigurationRecord info = (ConfigurationRecord)state[key];
                RemoteTeachingService bll = new RemoteTeachingService(ManagedGentIDs, info);
                string str3 = bll.DelRemoteTeaching(e.CommandArgument.ToString());
                if (string.IsNullOrEmpty(str3))
                {
                    this.Query();
                }
                else
                {
                    this.ShowError(str3);
                }
            }
            else
            {
                this.ShowError("AccessDenied");
            }
        }

        protected void ibUp_Command(object sender, CommandEventArgs e)
        {
            if (this.ValidateUserGent(TextCodec.DecodeBase64("NgA4ADAANQA=")))
            {
                string[] ManagedGentIDs = this.GetManagedGentIDs();
                HttpSessionState state = this.Session;
                string key = ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "+陳滓媯";
                ConfigurationRecord info = (ConfigurationRecord)state[key];
                RemoteTeachingService bll = new RemoteTeachingService(ManagedGentIDs, info);
                ServerProfile search = this.BuildSearch();
                string courseID = e.CommandArgument.ToString();
                int step = -1;
                ServerProfile info3 = search;
                bll.MoveRemoteTeaching(courseID, step, info3);
                this.Query();
            }
            else
            {
                this.ShowError("AccessDenied");
            }
        }

        protected void ibDown_Command(object sender, CommandEventArgs e)
        {
            if (this.ValidateUserGent(TextCodec.DecodeBase64("NgA4ADAANQA=")))
            {
                string[] ManagedGentIDs = this.GetManagedGentIDs();
                ConfigurationRecord info = (ConfigurationRecord)this.Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "+陳滓媯"];
                RemoteTeachingService manager = new RemoteTeachingService(ManagedGentIDs, info);
                manager.MoveRemoteTeaching(e.CommandArgument.ToString(), 1, this.BuildSearch());
                this.Query();
            }
            else
            {
                this.ShowError("AccessDenied");
            }
        }

        protected void Pager1_PageChanged(object sender, PageChangedEventArgs e)
        {
            this.Pager1.CurrentPageIndex = e.NewPageIndex;
            this.Query();
        }

        protected void RemoteTeachUser_Command(object sender, CommandEventArgs e)
        {
            this.ShowPanel(this.plRemoteTeachUser);
            RemoteTeachingService service = new RemoteTeachingService();
            using (SqlConnection connection = SqlHelper.CreateConnection())
            {
                this.UnionRemoteTeachUser.Sql = QueryCatalog.UnitTreeQuery;
                this.UnionRemoteTeachUser.Value = service.GetRemoteTeachingUnion(e.CommandArgument.ToString());
                this.UnionRemoteTeachUser.LoadData(connection);
            }
            ServerProfile t = service.GetRemoteTeaching(e.CommandArgument.ToString());
            this.hdfRemoteTeachingIDHide.Value = t.CourseID;
        }

        protected void RemoteUrl_Command(object sender, CommandEventArgs e)
        {
            this.ShowRemoteUrl(e.CommandArgument.ToString());
        }

        private void ShowRemoteUrl(string t)
        {
            this.ShowError(TextCodec.DecodeBase64("TVE5jUhyLGehbAlnZGufUv2A"));
        }

        protected void btnRemoteTeachUser_Click(object sender, EventArgs e)
        {
            if (this.ValidateUserGent(TextCodec.DecodeBase64("")))
            {
                string[] ManagedGentIDs = this.GetManagedGentIDs();
                ConfigurationRecord info = (ConfigurationRecord)this.Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "+陳滓媯"];
                string str = new RemoteTeachingService(ManagedGentIDs, info).UpdateRemoteTeachingUnion(this.hdfRemoteTeachingIDHide.Value, this.UnionRemoteTeachUser.Value);
                if (string.IsNullOrEmpty(str))
                {
                    this.Query();
                    return;
                }
                this.ShowError(str);
                return;
            }
            this.ShowError("AccessDenied");
        }

        private void ShowPanel(Panel t)
        {
            this.plRemoteUrl.Visible = false;
            this.plEdit.Visible = false;
            this.plList.Visible = false;
            this.plRemoteTeachUser.Visible = false;
            t.Visible = true;
        }

        private ServerProfile BuildSearch()
        {
            ServerProfile info = new ServerProfile();
            info.Title = this.edtTitleSearch.Text;
            info.RoomName = this.edtRoomNameSearch.Text;
            info.TimeLength = this.edtTimeLengthSearch.Text;
            info.PeriodStart = this.edtPeriodStartSearch.Text;
            info.PeriodStartEnd = this.edtPeriodStartEnd.Text;
            info.PeriodEnd = this.edtPeriodEndSearch.Text;
            info.PeriodEndEnd = this.edtPeriodEndEnd.Text;
            return info;
        }

        private bool CheckParam(bool t)
        {
            if (t)
            {
                if (string.IsNullOrEmpty(this.hdfRemoteTeachingID.Value))
                {
                    this.ShowError(TextCodec.DecodeBase64("3I8LelllZluFUQF4xV97mJOPZVE="));
                    this.hdfRemoteTeachingID.Focus();
                    return false;
                }
                if (!WebHelpers.IsInteger(this.hdfRemoteTeachingID.Value))
                {
                    this.ShowError(TextCodec.DecodeBase64(""));
                    this.hdfRemoteTeachingID.Focus();
                    return false;
                }
            }
            if (string.IsNullOrEmpty(this.edtTitle.Text))
            {
                this.ShowError("ErrorInputFormatIncorrect");
                this.edtTitle.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(this.edtServerUrl.Text))
            {
                this.ShowError("UmRemoteTeachServerUrlTips");
                this.edtServerUrl.Focus();
                return false;
            }
            string str2 = this.edtServerUrl.Text.Replace('\\', '/');
            str2 = str2.Substring(str2.LastIndexOf('/') + 1);
            if (string.IsNullOrEmpty(str2))
            {
                this.ShowError(TextCodec.DecodeBase64(""));
                return false;
            }
            if ((str2.IndexOf('_') != -1) || WebHelpers.HasSingleByteChar(str2))
            {
                this.ShowError(TextCodec.DecodeBase64(""));
                return false;
            }
            if (string.IsNullOrEmpty(this.edtTimeLength.Text))
            {
                this.ShowError(TextCodec.DecodeBase64(""));
                this.edtTimeLength.Focus();
                return false;
            }
            if (!WebHelpers.IsInteger(this.edtTimeLength.Text))
            {
                this.ShowError(TextCodec.DecodeBase64(""));
                this.edtTimeLength.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(this.edtPeriodStart.Text))
            {
                this.ShowError("ErrLessMustInput");
                this.edtPeriodStart.Focus();
                return false;
            }
            if (!WebHelpers.IsValidDateFormat(this.edtPeriodStart.Text, TextCodec.DecodeBase64("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA=")))
            {
                this.ShowError("ErrorInputFormatIncorrect");
                this.edtPeriodStart.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(this.edtPeriodEnd.Text))
            {
                this.ShowError("ErrGreaterMustInput");
                this.edtPeriodEnd.Focus();
                return false;
            }
            if (!WebHelpers.IsValidDateFormat(this.edtPeriodEnd.Text, TextCodec.DecodeBase64("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA=")))
            {
                this.ShowError("ErrorInputFormatIncorrect");
                this.edtPeriodEnd.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(this.edtCostNetMoney.Text))
            {
                this.ShowError(TextCodec.DecodeBase64(""));
                this.edtCostNetMoney.Focus();
                return false;
            }
            if (!WebHelpers.IsInteger(this.edtCostNetMoney.Text))
            {
                this.ShowError("UmCreditLimit");
                this.edtCostNetMoney.Focus();
                return false;
            }
            return true;
        }

        protected void btnUrl_Click(object sender, EventArgs e)
        {
            this.ShowError(TextCodec.DecodeBase64("TVE5jUhyLGehbAlnZGufUv2A"));
        }
    }
}
