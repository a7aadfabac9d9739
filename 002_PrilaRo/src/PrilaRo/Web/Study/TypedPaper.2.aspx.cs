using System;
using System.Data;
using System.Configuration;
using App.MarkupPages;
using ExamMarking;
using App.Data2;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Models;

namespace PrilaRo.Web.Study
{
    public partial class TypedPaper : App.MarkupPages.SessionCheckPage
	{
        protected void Page_Load(object sender, System.EventArgs e)
		{
            ltrAdd.Text = StringUtil.FromBase64Text("6Vec5+WIkA==");

			string act = Request.QueryString[""];
            if (!IsPostBack)
            {
                RecordAccess(-9045, StringUtil.FromBase64Text("NDUxMzcwNTk0MDI2NzMwOTkzMTI="));

                if (act == StringUtil.FromBase64Text("YQBkAGQA"))
                {
                    if (HasRight(StringUtil.FromBase64Text("NAA1ADAAMgA=")))
                    {
                        ShowEdit("");
                    }
                    else
                    {
                        Alert(StringUtil.FromBase64Text(""));
                    }
                }
                else
                {
                    BindList();
                }
            }
		}
		
        private void FillModel(RecordRequest t)
        {
		t.TypedPaperID = ( hdfTypedPaperID.Value ) ; 		// 序号
		t.TypedBankID = ( usTypedBankID.Value ) ; 		// 鎵€灞炵瀛﹀簱
		t.PeriodStart = ( edtPeriodStart.Text ) ; 		// 寮€濮嬫椂闂?
		t.PeriodEnd = ( edtPeriodEnd.Text ) ; 		// 缁撴潫鏃堕棿
		t.AllowExamCount = ( edtAllowExamCount.Text ) ; 		// 鍙墦寮€缁冧範娆℃暟
		t.CostNetMoney = ( edtCostNetMoney.Text ) ; 		// 娑堣€楃浗娑堝垎
		t.CreditGet = ( edtCreditGet.Text ) ; 		// 缁撶畻瀛﹀垎
		t.TypedPaperUser = ( UnionTypedPaperUserAdd.Value ) ; 		// 鍙墦鍐岀敤鎴凤紝
		t.TypedPaperIDHide = ( hdfTypedPaperIDHide.Value ) ; 		// 棰勭暀瀛楁
       }
	   
		private void ShowModel(RecordRequest t)
		{
		hdfTypedPaperID.Value = t.TypedPaperID ;		// 序号
		usTypedBankID.Value = t.TypedBankID ;		// 鎵€灞炵瀛﹀簱
		edtPeriodStart.Text = t.PeriodStart ;		// 寮€濮嬫椂闂?
		edtPeriodEnd.Text = t.PeriodEnd ;		// 缁撴潫鏃堕棿
		edtAllowExamCount.Text = t.AllowExamCount ;		// 鍙墦寮€缁冧範娆℃暟
		edtCostNetMoney.Text = t.CostNetMoney ;		// 娑堣€楃浗娑堝垎
		edtCreditGet.Text = t.CreditGet ;		// 缁撶畻瀛﹀垎
		UnionTypedPaperUserAdd.Value = t.TypedPaperUser ;		// 鍙墦鍐岀敤鎴凤紝
		hdfTypedPaperIDHide.Value = t.TypedPaperID ;		// 棰勭暀瀛楁
		}

		protected void submit_Click(object sender, System.EventArgs e)
        {
            RecordRequest user = new RecordRequest();
            FillModel(user);  
            bool isModify = false;
            if (!string.IsNullOrEmpty(user.TypedPaperIDHide))
            {
                isModify = true;
            }
            if (!ValidatePaperForm(isModify))
            {
                return;
            }
            string[] settings = GetConnectionSettings();
            var dp = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("QQ==")];
            RecordRepository bll = new RecordRepository(settings, dp);
            string resMsg = null;
            if (isModify)
            {
                if (HasRight(StringUtil.FromBase64Text("NAA1ADAAMwA=")))
                {
                    resMsg = bll.ReplaceRecord(user);
                }
                else
                {
                    Alert(StringUtil.FromBase64Text(""));
                    return;
                }
            }
            else
            {
                if (HasRight(StringUtil.FromBase64Text("NAA1ADAAMgA=")))
                {
                    resMsg = bll.SaveWithTransaction(user);
                }
                else
                {
                    Alert(StringUtil.FromBase64Text(""));
                    return;
                }
            }
			if (!string.IsNullOrEmpty(resMsg) && !PasswordHasher.IsNumber(resMsg))
            {
                Alert(resMsg);
                return;
            }
            BindList();
		}

        private void ShowEdit(string id)
        {
            ShowPanel(plEdit);
            ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), BuildScript(""));

            RecordRepository bll = new RecordRepository();
            using (SqlConnection conn = SqlHelper.GetConnection())
            {
                usTypedBankID.Sql = JobQueries.TypedBankSql + "";
                usTypedBankID.LoadData(conn);

                UnionTypedPaperUserAdd.Sql = JobQueries.TypedPaperUserSql;
                UnionTypedPaperUserAdd.LoadData(conn);
            }

            if (string.IsNullOrEmpty(id))
            {
                UnionTypedPaperUserAdd.Value = StringUtil.FromBase64Text("MQA=");
                hdfTypedPaperIDHide.Value = "";
                hdfTypedPaperID.Value = "";
            }
            else
            {
                RecordRequest user = bll.LookupRequest(id);

                ShowModel(user); UnionTypedPaperUserAdd.Value = bll.ReadValue(id);
            }
        }

		private void BindList()
		{
			if(HasRight(StringUtil.FromBase64Text("NAA1ADAAMQA=")))
			{
                ShowPanel(plList);
                ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), BuildScript(StringUtil.FromBase64Text("YQBsAGUAcgB0AA==")));

                string[] settings = GetConnectionSettings();
				var session = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("QQ==")];
                RecordRepository bll = new RecordRepository(settings, session);

				RecordRequest user = BuildSearchModel();  
				Pager1.RecordCount = int.Parse(bll.ExecuteWithParameters(user)); 
				DataSet ds = null; 
				try
				{
					ds = bll.GetPagedRecords(user, Pager1.CurrentPageIndex, Pager1.PageSize);
				}
				catch(Exception ex)
				{
					Alert(StringUtil.FromBase64Text("SoYsUeQ4TSCXJzsuEHB2MZWkrQ==") + ex.Message);
                    return;
				}
				gvTypedPaperList.DataSource = ds.Tables[0];
				gvTypedPaperList.DataBind();
			}
			else
			{
				string msg = StringUtil.FromBase64Text("");
				Alert(msg);
			}
		}

		protected void gvTypedPaperList_RowDataBound(object sender, GridViewRowEventArgs e)
		{
			if (e.Row.RowType == DataControlRowType.DataRow) 
			{
                if (!HasRight(StringUtil.FromBase64Text("NAA1ADAAMwA=")))
                {
                    DisableButton((LinkButton)e.Row.FindControl(StringUtil.FromBase64Text("YgHObUpdICAvWxZpWh2yNQ==")));
                }
                if (!HasRight(StringUtil.FromBase64Text("NAA1ADAANAA=")))
                {
                    DisableButton((LinkButton)e.Row.FindControl(StringUtil.FromBase64Text("")));
                }
                if (!HasRight(StringUtil.FromBase64Text("NAA1ADcAMQA=")))
                {
                    DisableButton((LinkButton)e.Row.FindControl(StringUtil.FromBase64Text("YgB0AG4AVAB5AHAAZQBkAFAAYQBwAGUAcgBVAHMAZQByAA==")));
                }
			}
            SetRowStyle(ref e);
		}

        protected void btnExecute_Click(object sender, System.EventArgs e)
        {
            string ids = Request.Form[StringUtil.FromBase64Text("YwBoAGsAVAB5AHAAZQBkAFAAYQBwAGUAcgBJAEQA")];
            if (string.IsNullOrEmpty(ids))
            {
                return;
            }
            string action = ddlBatchAction.SelectedValue;
            if (string.IsNullOrEmpty(action))
            {
                return;
            }

            string right;
            if (action == StringUtil.FromBase64Text("MQA="))
            {
                right = StringUtil.FromBase64Text("NAA1ADAANwA=");
            }
            else if (action == StringUtil.FromBase64Text("LQAxAA=="))
            {
                right = StringUtil.FromBase64Text("NAA1ADAAOAA=");
            }
            else if (action == StringUtil.FromBase64Text("MgA="))
            {
                right = StringUtil.FromBase64Text("NAA1ADEAMAA=");
            }
            else if (action == StringUtil.FromBase64Text("LQAyAA=="))
            {
                right = StringUtil.FromBase64Text("NAA1ADAAOQA=");
            }
            else if (action == StringUtil.FromBase64Text("OQA5AA=="))
            {
                right = StringUtil.FromBase64Text("NAA1ADAANAA=");
            }
            else
            {
                right = StringUtil.FromBase64Text("MAA=");
            }

            if (!HasRight(right))
            {
                Alert(StringUtil.FromBase64Text(""));
                return;
            }

            string[] settings = GetConnectionSettings();
            var session = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("QQ==")];
            RecordRepository bll = new RecordRepository(settings, session);
            string resMsg = bll.JoinIdentifiers(ids, action);
            if (!string.IsNullOrEmpty(resMsg))
            {
                operatorMsg.Text = FormatMessage(resMsg);
            }
            BindList();
        }

        protected void btnSearch_Click(object sender, System.EventArgs e)
        {
            Pager1.CurrentPageIndex = 1;
            BindList();
        }

        protected void Modify_Command(object sender, CommandEventArgs e)
        {
            plEdit.Visible = true;
            plList.Visible = false;
            if (!HasRight(StringUtil.FromBase64Text("NAA1ADAAMwA=")))
            {
                Alert(StringUtil.FromBase64Text(""));
                return;
            }
            ShowEdit(e.CommandArgument.ToString());
        }

        protected void Del_Command(object sender, CommandEventArgs e)
        {
            if (!HasRight(StringUtil.FromBase64Text("NAA1ADAANAA=")))
            {
                Alert(StringUtil.FromBase64Text(""));
                return;
            }
            string[] settings = GetConnectionSettings();
            var session = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("QQ==")];
            RecordRepository bll = new RecordRepository(settings, session);
            string resMsg = bll.ResolveKey(e.CommandArgument.ToString());
            if (!string.IsNullOrEmpty(resMsg))
            {
                Alert(resMsg);
                return;
            }
            BindList();
        }

        protected void ibUp_Command(object sender, CommandEventArgs e)
        {
            if (!HasRight(StringUtil.FromBase64Text("NAA1ADAANQA=")))
            {
                Alert(StringUtil.FromBase64Text(""));
                return;
            }
            string[] settings = GetConnectionSettings();
            var session = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("QQ==")];
            RecordRepository bll = new RecordRepository(settings, session);
            RecordRequest search = BuildSearchModel();
            bll.ChangeSortOrder(e.CommandArgument.ToString(), -1, search);
            BindList();
        }

        protected void ibDown_Command(object sender, CommandEventArgs e)
        {
            if (!HasRight(StringUtil.FromBase64Text("NAA1ADAANQA=")))
            {
                Alert(StringUtil.FromBase64Text(""));
                return;
            }
            string[] settings = GetConnectionSettings();
            var session = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("QQ==")];
            RecordRepository bll = new RecordRepository(settings, session);
            RecordRequest search = BuildSearchModel();
            bll.ChangeSortOrder(e.CommandArgument.ToString(), 1, search);
            BindList();
        }

        protected void Pager1_PageChanged(object sender, CommUI.PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;
            BindList();
        }

        protected void TypedPaperUser_Command(object sender, CommandEventArgs e)
        {
            ShowPanel(plTypedPaperUser);
            RecordRepository bll = new RecordRepository();
            using (SqlConnection conn = SqlHelper.GetConnection())
            {
                UnionTypedPaperUser.Sql = JobQueries.TypedPaperUserSql;
                UnionTypedPaperUser.Value = bll.ReadValue(e.CommandArgument.ToString());
                UnionTypedPaperUser.LoadData(conn);
            }
            RecordRequest paper = bll.LookupRequest(e.CommandArgument.ToString());
            hdfTypedPaperIDHide.Value = paper.TypedPaperID;
        }

        protected void btnTypedPaperUser_Click(object sender, System.EventArgs e)
        {
            if (!HasRight(StringUtil.FromBase64Text("NAA1ADcAMQA=")))
            {
                Alert(StringUtil.FromBase64Text(""));
                return;
            }
            string[] settings = GetConnectionSettings();
            var session = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("QQ==")];
            RecordRepository bll = new RecordRepository(settings, session);
            string resMsg = bll.RunCommand(hdfTypedPaperIDHide.Value, UnionTypedPaperUser.Value);
            if (!string.IsNullOrEmpty(resMsg))
            {
                Alert(resMsg);
                return;
            }
            BindList();
        }

        private void ShowPanel(Panel panel)
        {
            plEdit.Visible = false;
            plList.Visible = false;
            plTypedPaperUser.Visible = false;
            panel.Visible = true;
        }

        private RecordRequest BuildSearchModel()
        {
            RecordRequest search = new RecordRequest();
            search.PeriodEnd = edtPeriodEndSearch.Text;
            search.PeriodStart = edtPeriodStartSearch.Text;
            return search;
        }

        public bool ValidatePaperForm(bool isModify)
        {
            if (isModify)
            {
                if (!string.IsNullOrEmpty(hdfTypedPaperID.Value) && !PasswordHasher.IsNumber(hdfTypedPaperID.Value))
                {
                    Alert(StringUtil.FromBase64Text(""));
                    hdfTypedPaperID.Focus();
                    return false;
                }
            }

            if (PasswordHasher.IsEqualNumber(usTypedBankID.Value, 0))
            {
                Alert(StringUtil.FromBase64Text(""));
                ((Control)usTypedBankID).Focus();
                return false;
            }
            if (!PasswordHasher.IsNumber(usTypedBankID.Value))
            {
                Alert(StringUtil.FromBase64Text(""));
                ((Control)usTypedBankID).Focus();
                return false;
            }

            if (string.IsNullOrEmpty(edtPeriodEnd.Text))
            {
                Alert(StringUtil.FromBase64Text(""));
                edtPeriodEnd.Focus();
                return false;
            }
            if (!PasswordHasher.IsDateTime(edtPeriodEnd.Text, StringUtil.FromBase64Text("eQC6LVoGeKLiMP1FPMTiBBERRODoITuYVDF3LU7DqCM8SFMXdfT=")))
            {
                Alert(StringUtil.FromBase64Text(""));
                edtPeriodEnd.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(edtPeriodStart.Text))
            {
                Alert(StringUtil.FromBase64Text(""));
                edtPeriodStart.Focus();
                return false;
            }
            if (!PasswordHasher.IsDateTime(edtPeriodStart.Text, StringUtil.FromBase64Text("eQC6LVoGeKLiMP1FPMTiBBERRODoITuYVDF3LU7DqCM8SFMXdfT=")))
            {
                Alert(StringUtil.FromBase64Text(""));
                edtPeriodStart.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(edtAllowExamCount.Text))
            {
                Alert(StringUtil.FromBase64Text("QVG4iwOA1Ysha3BlxV97mJOPZVE="));
                edtAllowExamCount.Focus();
                return false;
            }
            if (!PasswordHasher.IsNumber(edtAllowExamCount.Text))
            {
                Alert(StringUtil.FromBase64Text(""));
                edtAllowExamCount.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(edtCostNetMoney.Text))
            {
                Alert(StringUtil.FromBase64Text(""));
                edtCostNetMoney.Focus();
                return false;
            }
            if (!PasswordHasher.IsNumber(edtCostNetMoney.Text))
            {
                Alert(StringUtil.FromBase64Text(""));
                edtCostNetMoney.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(edtCreditGet.Text))
            {
                Alert(StringUtil.FromBase64Text(""));
                edtCreditGet.Focus();
                return false;
            }
            if (!PasswordHasher.IsDecimal(edtCreditGet.Text))
            {
                Alert(StringUtil.FromBase64Text(""));
                edtCreditGet.Focus();
                return false;
            }

            return true;
        }
	}
}
