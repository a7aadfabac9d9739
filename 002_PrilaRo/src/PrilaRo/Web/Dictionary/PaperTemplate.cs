using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlTypes; 
using System.Configuration;
using System.Collections.Specialized;
using System.Web.SessionState;
using CommUI;
using App.MarkupPages;
using App.Data2;
using ExamMarking;
using Models;
namespace PrilaRo.Web.Dictionary
{
	public partial class PaperTemplate : SessionCheckPage
	{	
		protected UnionSelect usRulesQuestionTypeID;
		protected HtmlForm form1;
		protected Literal ltrAdd;
		protected HiddenField hdfPaperTemplateIDHide;
		protected Panel validatorSummary;
		protected Panel plEdit;
		protected TextBox edtPaperTemplateID;
		protected UnionSelect usDifficultyID;
		protected TextBox edtPaperTemplateName;
		protected TextBox edtPaperScore;
		protected Repeater rpQuestions;
		protected TextBox edtExamTimeLength;
		protected Button btnSubmit;
		protected Panel plList;
		protected TextBox edtPaperScoreSearch;
		protected TextBox edtPaperScoreEnd;
		protected Button btnSearch;
		protected GridView gvPaperTemplateList;
		protected Pager Pager1;
		protected Literal operatorMsg;
		#region 绑定
		protected void Page_Load(object sender, System.EventArgs e)
		{
			ltrAdd.Text = "";
			NameValueCollection qc = Request.QueryString;
			string action = qc[""];
			if (IsPostBack)
				return;
			if (action == StringUtil.FromBase64Text("YQBkAGQA"))
			{
				if (base.HasPrivilege(StringUtil.FromBase64Text("NAA2ADAAMgA=")))
				{
					Add("");
					RecordAccess(-9046, "");
				}
				else
				{
					AlertMsg("");
				}
			}
			else
			{
				switch (action)
				{
					case "":
						{
							QueryExecute();
						} break;
					default:
						{
							RecordAccess(-9046, "");
							Query();
						} break;
				}
			}
		}
		private void QueryExecute()
		{
			if (!HasPrivilege(StringUtil.FromBase64Text("NAA2ADAAMQA=")))
			{
				AlertMsg("");
				return;
			}
			HttpRequest hr = Request;
			string strXml = hr.QueryString["param"];
			TemplateDataAccess dataAccess = new TemplateDataAccess();
			PaperTemplateInfo ptm = dataAccess.Load(strXml);
			GetPaperTemplate(ptm);
			DataTable dt = InfoGet(ptm);
			dt.TableName = "";
			Response.Clear();
			Response.Write(DataTableJson.SerializeTable(dt));
			Response.End();
		}
		private  void GetPaperTemplate(PaperTemplateInfo t)
		{
			edtPaperTemplateID.Text = t.PaperTemplateID;
			edtPaperTemplateName.Text = t.PaperTemplateName;
			edtPaperScore.Text = t.PaperScore;
			hdfPaperTemplateIDHide.Value = t.PaperTemplateID;
			usDifficultyID.Value = t.DifficultyID;
			edtExamTimeLength.Text = t.ExamTimeLength;
		}
		#endregion
		#region 构造SQL语句
		private string AddPaperTemplate(PaperTemplateInfo t,string[] queryStringArray)
		{
			string QuestionsCountList = Request.Form[StringUtil.FromBase64Text("ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwBuAHUAbQA=")];
			t.ComputerMarks = Request.Form[StringUtil.FromBase64Text("ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwBDAG8AbQBwAHUAdABlAHIATQBhAHIAawBzAA==")];
			t.ScoreRules = Request.Form[StringUtil.FromBase64Text("ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwBTAGMAbwByAGUAUgB1AGwAZQBzAA==")];
			t.SelfProperties = Request.Form[StringUtil.FromBase64Text("ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwBDAHUAcwB0AG8AbQBQAHIAbwBwAGUAcgB0AGkAZQBzAA==")];
			t.CustomScores = Request.Form[StringUtil.FromBase64Text("ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwBFAG4AYQBiAGwAZQBDAHUAcwB0AG8AbQBTAGMAbwByAGUAcwA=")];
			string score = Request.Form[StringUtil.FromBase64Text("ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwBzAGMAbwByAGUA")];
			string memo = Request.Form[StringUtil.FromBase64Text("ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwBtAGUAbQBvAA==")];
			string QuestionTypeList = Request.Form[""];
			string wrongList = Request.Form[StringUtil.FromBase64Text("ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwB3AHIAbwBuAGcA")];
			string emptyList = Request.Form[StringUtil.FromBase64Text("ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwBlAG0AcAB0AHkA")];
			string[] QuestionsCountArray = QuestionsCountList.Split(',');
			string[] QuestionsScore = score.Split(',');
			string[] QuestionTypeArray = QuestionTypeList.Split(',');
			string[] wrongArray = wrongList.Split(',');
			string[] emptyArray = emptyList.Split(',');
			if (!(QuestionsCountArray.Length == QuestionsScore.Length && QuestionsScore.Length == QuestionTypeArray.Length))
			{
				return StringUtil.FromBase64Text("mJiLVwZSA17MkYR2BFR5mA1O/YArVAln8YKHZReQ91M8AGIAcgA+AIJZnGdueJ5bAJeBiReQ91MM//eLKHUtTodlF5D3Uw==");
			}
			float totalscore = 0;
			for (int i = 0; i < QuestionsCountArray.Length; i++)
			{
				string str = QuestionsCountArray[i];
				if (!(str.Length != 0 && PasswordHasher.ValidIsInt32(str) && int.Parse(str) > 0))
				{
					return string.Concat(StringUtil.FromBase64Text("LHs="), i, StringUtil.FromBase64Text("mJiYmItXcGXudoGJOk50ZXBl"));
				}
				if (!(QuestionsScore[i].Length != 0 && PasswordHasher.ValidIsNumber(QuestionsScore[i]) && int.Parse(str) > 0))
				{
					return string.Concat(StringUtil.FromBase64Text("LHs="), i, "");
				}
				if (!(wrongArray[i].Length != 0 && PasswordHasher.ValidIsNumber(wrongArray[i])))
				{
					return string.Concat(StringUtil.FromBase64Text("LHs="), i, "");
				}
				if (int.Parse(str) > 0 && double.Parse(QuestionsScore[i]) <= 0d)
				{
					return "";
				}
				totalscore = totalscore + float.Parse(QuestionsScore[i]) * float.Parse(str);
			}
			if (totalscore != float.Parse(t.PaperScore))
			{
				return StringUtil.FromBase64Text("mJiLV5dfBlL4dqBSDU5Je45O1Yt3UztgBlI8AGIAcgA+APeL7k85ZZiYi1cGUgNecGVuYw==");
			}
			t.QuestionTypeIDList = QuestionTypeList;
			t.QuestionsCountList = QuestionsCountList;
			t.QuestionsScoreList = PasswordHasher.JoinArray(QuestionsScore);
			t.WrongList = wrongList;
			t.EmptyList = emptyList;
			string separator = PasswordHasher.GetRandomString(8);
			string[] settings = new string[21];
			settings[0] = memo;
			settings[1] = separator;
			settings[2] = Request.Form[StringUtil.FromBase64Text("ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwBuAGEAbQBlAA==")].Replace(separator, "");
			settings[3] = separator;
			settings[4] = Request.Form[StringUtil.FromBase64Text("ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwBTAGgAbwB3AFQAeQBwAGUATgBhAG0AZQA=")].Replace(separator, "");
			settings[5] = separator;
			settings[6] = Request.Form[StringUtil.FromBase64Text("ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwBUAHkAcABlAFQAZQB4AHQAUAByAGUA")].Replace(separator, "");
			settings[7] = separator;
			settings[8] = Request.Form[""].Replace(separator, "");
			settings[9] = separator;
			settings[10] = Request.Form[""].Replace(separator, "");
			settings[11] = separator;
			settings[12] = Request.Form[StringUtil.FromBase64Text("ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwBTAG0AYQBsAGwASQBuAGQAZQB4AEYAbwByAG0AYQB0AA==")].Replace(separator, "");
			settings[13] = separator;
			settings[14] = Request.Form[StringUtil.FromBase64Text("ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwBTAG0AYQBsAGwASQBuAGQAZQB4AFIAdQBsAGUA")].Replace(separator, "");
			settings[15] = separator;
			settings[16] = Request.Form[StringUtil.FromBase64Text("ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwBNAGkAbgBpAEkAbgBkAGUAeABGAG8AcgBtAGEAdAA=")].Replace(separator, "");
			settings[17] = separator;
			settings[18] = Request.Form[StringUtil.FromBase64Text("ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwBNAGkAbgBpAEkAbgBkAGUAeABSAHUAbABlAA==")].Replace(separator, "");
			settings[19] = separator;
			settings[20] = Request.Form[StringUtil.FromBase64Text("ZQBkAHQAUQB1AGUAcwB0AGkAbwBuAHMAXwBWAGkAZABlAG8AUgBlAGEAZABOAHUAbQA=")].Replace(separator, "");
			t.SettingText = string.Concat(settings);
			return "";
		}
		#endregion
		#region 操作
		protected void submit_Click(object sender, System.EventArgs e)
		{
			PaperTemplateInfo paperTemplate = new PaperTemplateInfo();
			string message = FillPaperTemplate(paperTemplate);
			string[] queryStringArray = GetConnectionArgs();
			if (!string.IsNullOrEmpty(message))
			{
				AlertMsg(message);
				return;
			}
			string strPaperTemXml = AddPaperTemplate(paperTemplate, queryStringArray);
			if (!string.IsNullOrEmpty(strPaperTemXml))
			{
				AlertMsg(strPaperTemXml);
				return;
			}

			bool bstatus = false;
			if (!string.IsNullOrEmpty(paperTemplate.PaperTemplateIDHide))
			{
				bstatus = true;
			}		             
			if (!ValidateForm(bstatus))
			{
				return;
			}
			UserContext user = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
			TemplateDataAccess dataAccess = new TemplateDataAccess(queryStringArray, user);
			string result = null;
			if (bstatus)
			{
				if (!HasPrivilege(StringUtil.FromBase64Text("NAA2ADAAMwA=")))
				{
					AlertMsg("");
					return;
				}
				result = dataAccess.Update(paperTemplate);
			}
			else
			{
				if (!HasPrivilege(StringUtil.FromBase64Text("NAA2ADAAMgA=")))
				{
					AlertMsg("");
					return;
				}
				result = dataAccess.Insert(paperTemplate);
			}
			if (!(string.IsNullOrEmpty(result) || PasswordHasher.ValidIsInt32(result)))
			{
				AlertMsg(result);
				return;
			}
			RefreshCache(StringUtil.FromBase64Text("UABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQA="));
			Query();
		}
		private void Query()
		{
			if (!HasPrivilege(StringUtil.FromBase64Text("NAA2ADAAMQA=")))
			{
				AlertMsg("");
				return;
			}
			GetSwpVideo(plList);
			ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), BuildScript(StringUtil.FromBase64Text("YQBsAGUAcgB0AA==")));
			string[] queryStringArray = GetConnectionArgs();
			UserContext user = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
			TemplateDataAccess dataAccess = new TemplateDataAccess(queryStringArray, user);
			PaperTemplateInfo condition = QueryConditionEntity();
			Pager1.RecordCount = int.Parse(dataAccess.Count(condition));
			DataSet dsClassList = null;
			try
			{
				dsClassList = dataAccess.Query(condition, Pager1.CurrentPageIndex, Pager1.PageSize);
			}
			catch(Exception ex)
			{
				AlertMsg(""+ex.Message);
				return;
			}
			gvPaperTemplateList.DataSource =dsClassList.Tables[0];
			gvPaperTemplateList.DataBind();
		}

        /// <summary>
        /// 查询条件实体化
        /// </summary>
        /// <returns>新建查询条件实体</returns>
        PaperTemplateInfo QueryConditionEntity()
        {
            PaperTemplateInfo qdm = new PaperTemplateInfo();
            qdm.PaperScore = edtPaperScoreSearch.Text;
            qdm.PaperScoreEnd = edtPaperScoreEnd.Text;
            return qdm;
        }

		private void Add(string PaperTemplateId)
		{
			GetSwpVideo(plEdit);
			ClientScript.RegisterClientScriptBlock(this.GetType(), StringUtil.FromBase64Text("awA="), BuildScript(""));
			UserContext user = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
			TemplateDataAccess dataAccess = new TemplateDataAccess();
			SqlConnection sqlConn = SqlHelper.GetConnection();
			try
			{
				usDifficultyID.Sql = JobQueries.SqlDifficulLevel;
				usDifficultyID.LoadData(sqlConn);
				usRulesQuestionTypeID.Sql = JobQueries.SqlRulesQuestionTypeAddRelationData;
				usRulesQuestionTypeID.LoadData(sqlConn);
			}
			finally
			{
				if (sqlConn != null) sqlConn.Dispose();
			}
			if (string.IsNullOrEmpty(PaperTemplateId))
			{
				hdfPaperTemplateIDHide.Value = "";
				edtPaperTemplateID.Text = dataAccess.GetNewId();
				DataTable dr1 = InfoGet(null);
			}
			else
			{	
				PaperTemplateInfo t = dataAccess.Load(PaperTemplateId);
				GetPaperTemplate(t);
				InfoGet(t);
			}
		}
        protected void gvPaperTemplateList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            bool bStatus = (e.Row.RowType == DataControlRowType.DataRow);
            if (bStatus)
            {
                if (!HasPrivilege(StringUtil.FromBase64Text("NAA2ADAAMwA=")))
                {
                    LinkButton pb001000 = (LinkButton)e.Row.FindControl("");
                    DisableButton(pb001000);
                }
                if (!HasPrivilege(StringUtil.FromBase64Text("NAA2ADAANAA=")))
                {                   
                    DisableButton((LinkButton)e.Row.FindControl(""));
                }
            }
            ApplyRowHighlight(ref e);
        }

		protected void btnExecute_Click(object sender, System.EventArgs e)
		{
		}

		protected void btnSearch_Click(object sender, System.EventArgs e)
		{              
			this.Pager1.CurrentPageIndex = 1;
			Query();
		}
		protected void Modify_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
		{
			plEdit.Visible = true;
			plList.Visible = false;
            if (!HasPrivilege(StringUtil.FromBase64Text("NAA2ADAAMwA=")))
            {
                AlertMsg("");
                return;
            }
            Add(e.CommandArgument.ToString());
		}
		protected void Del_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
		{
            if (!HasPrivilege(StringUtil.FromBase64Text("NAA2ADAANAA=")))
            {
                AlertMsg("");
                return;
            }
			string[] queryStringArray = GetConnectionArgs();
			UserContext user = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
	        TemplateDataAccess rc = new TemplateDataAccess(queryStringArray, user);
			string strXml = e.CommandArgument.ToString();
			string msg = rc.Delete(strXml);
			if (!string.IsNullOrEmpty(msg))
			{
				AlertMsg(msg);
				return;
			}
			RefreshCache(StringUtil.FromBase64Text("UABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQA="));
			Query();
		}

		protected void ibUp_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
		{
			if (!HasPrivilege(StringUtil.FromBase64Text("NAA2ADAANQA=")))
			{
				AlertMsg("");
				return;
			}
			string[] queryStringArray = GetConnectionArgs();
			UserContext user = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
			TemplateDataAccess pg = new TemplateDataAccess(queryStringArray, user);
			PaperTemplateInfo condition = QueryConditionEntity();
			string updown = e.CommandArgument.ToString();
			pg.ChangeSortOrder(updown, -1, condition);
			RefreshCache(StringUtil.FromBase64Text("UABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQA="));
			Query();
		}
		protected void ibDown_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e)
		{
			if (!HasPrivilege(StringUtil.FromBase64Text("NAA2ADAANQA=")))
			{
				AlertMsg("");
				return;
			}
			string[] queryStringArray = GetConnectionArgs();
			UserContext user = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + ""];
			TemplateDataAccess pg = new TemplateDataAccess(queryStringArray, user);
			PaperTemplateInfo condition = QueryConditionEntity();
			string updown = e.CommandArgument.ToString();
			pg.ChangeSortOrder(updown, 1, condition);
			RefreshCache(StringUtil.FromBase64Text("UABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQA="));
			Query();
		}
        protected void Pager1_PageChanged(object sender, CommUI.PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;
            Query();
        }
		#endregion
		#region 控制
		private void GetSwpVideo(Panel t)
		{
			plEdit.Visible = false;
			plList.Visible = false;
			t.Visible = true;
		}

		#endregion
		#region 检查合法性
		/// <summary>
		/// 检查输入是否合法
		/// </summary>
		public bool ValidateForm(bool blnFlag)
		{
			if (blnFlag)
			{
				if (string.IsNullOrEmpty(edtPaperTemplateID.Text))
				{
					AlertMsg("");
					edtPaperTemplateID.Focus();
					return false;
				}
				if (!PasswordHasher.ValidIsInt32(edtPaperTemplateID.Text))
				{
					AlertMsg("");
					edtPaperTemplateID.Focus();
					return false;
				}
			}
			if (PasswordHasher.ValidIsLongIntRange(usDifficultyID.Value, 0) || !PasswordHasher.ValidIsInt32(usDifficultyID.Value))
			{
				AlertMsg("");
				((Control)usDifficultyID).Focus();
				return false;
			}
			if (string.IsNullOrEmpty(edtPaperScore.Text))
			{
				AlertMsg("");
				edtPaperScore.Focus();
				return false;
			}
			if (!PasswordHasher.ValidIsInt32(edtPaperScore.Text))
			{
				AlertMsg("");
				edtPaperScore.Focus();
				return false;
			}
			if (!string.IsNullOrEmpty(edtExamTimeLength.Text) && !PasswordHasher.ValidIsInt32(edtExamTimeLength.Text))
			{
				AlertMsg("");
				edtExamTimeLength.Focus();
				return false;
			}
			return true;
		}
		#endregion
	}

}
