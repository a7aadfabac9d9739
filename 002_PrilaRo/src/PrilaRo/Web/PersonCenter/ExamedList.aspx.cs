using System;
using System.Data;
using System.Configuration;
using System.Configuration;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using CommUI;
using DataAccess;
using Models2;
using ExamQueries;
using App.Data;

namespace PrilaRo.Web.PersonCenter
{
    public partial class ExamedList : PageBase
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Panel plMark;
        protected System.Web.UI.WebControls.HiddenField hdfExamUserID;
        protected System.Web.UI.WebControls.Repeater rpTypes;
        protected System.Web.UI.WebControls.Panel plAnalysis;
        protected System.Web.UI.WebControls.Repeater rpAnalySys;
        protected System.Web.UI.WebControls.Panel plResults;
        protected System.Web.UI.WebControls.Panel plList;
        protected System.Web.UI.WebControls.TextBox edtPaperNameSearch;
        protected System.Web.UI.WebControls.TextBox edtStartTimeSearch;
        protected System.Web.UI.WebControls.TextBox edtStartTimeEnd;
        protected CommUI.UnionSelect usExamStateIDSearch;
        protected System.Web.UI.WebControls.TextBox edtScoreSearch;
        protected System.Web.UI.WebControls.TextBox edtScoreEnd;
        protected System.Web.UI.WebControls.Button btnSearch;
        protected System.Web.UI.WebControls.GridView gvExamUserList;
        protected CommUI.Pager Pager1;

        private DataTable questionTable;
        protected string PaperName;
        protected string PaperScore;
        protected string TimeLength;
        protected string Score;
        protected string SubjectNames;
        protected string ScoreLevelName;
        protected string[] configArray;
        protected DataTable examUserInfo;
        private string useConfig = null;

		/// <summary>
		/// 页面加载
		/// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            string action = Request.QueryString[""];
            useConfig = Request.QueryString[""];

            if (action == TextCodec.DecodeBase64("dgBpAGUAdwBQAGEAcABlAHIA"))
            {
                DisplayPaper();
                WriteOperationLog(-904313, "");
            }
            else if (action == TextCodec.DecodeBase64("YQBuAGEAbAB5AHMAaQBzAA=="))
            {
                DisplayAnalysis();
                WriteOperationLog(-904314, TextCodec.DecodeBase64("A4DVi4ZT8lOwi1VfLQAGUpBn"));
            }
            else if (action == TextCodec.DecodeBase64("cAByAGkAbgB0AFIAZQBzAHUAbAB0AA=="))
            {
                DisplayRResult();
                WriteOperationLog(-904315, "");
            }
            else if (!IsPostBack)
            {
                BindGridView();
                WriteOperationLog(-9043, TextCodec.DecodeBase64("hlPyUwOA1Yuwi1Vf"));
            }
        }

        #region 显示答卷
        /// <summary>
        /// 显示答卷：考生答卷的题型绑定到 rpTypes，试题存入 questionTable，由 rpTypes_ItemDataBound 按题型绑定
        /// </summary>
        private void DisplayPaper()
        {
            try
            {
                configArray = GetConfigInfoArr();
                ConfigurationRecord userInfo = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "UserInfo"];
                ExamUserService er = new ExamUserService(configArray, userInfo);
                er.IsUseConfig = useConfig == "1";
                string examUserID = Request.QueryString[TextCodec.DecodeBase64("ZQB4AGEAbQBVAHMAZQByAEkARAA=")];

                CatalogEntry examUser = er.GetUserInfo(examUserID);
                Score = examUser.UserScore;

                if (!HasPermission(TextCodec.DecodeBase64("MQAxADUAMAAzAA==")))
                {
                    if (examUser.UserID != userInfo.UserID)
                    {
                        SetMsg("");
                        return;
                    }
                    if (string.IsNullOrEmpty(examUser.SubmitTime))
                    {
                        SetMsg("");
                        return;
                    }
                }

                unionPanel(plMark);

                hdfExamUserID.Value = examUserID;
                examUserInfo = er.exUserInfoGet(examUserID);
                DataTable dtTypes = er.GetQuestionTypes(examUserID);
                questionTable = er.LoadUserPerformanceData(examUserID, 2).Tables[0];
                bool[] correct = er.MarkInvalidRows(questionTable, dtTypes);
                er.FilterByExam(questionTable, correct, examUserID);
                rpTypes.DataSource = dtTypes;
                rpTypes.DataBind();
            }
            catch (System.Threading.ThreadAbortException)
            { }
            catch (Exception exp)
            {
                SetMsg(exp.Message);
            }
        }
        #endregion

        #region 显示个人成绩
        /// <summary>
        /// 显示个人成绩
        /// </summary>
        private void DisplayRResult()
        {
			unionPanel(plResults);

            try
            {
                if (!HasPermission(TextCodec.DecodeBase64("NAAzADEANQA=")))
                {
                    SetMsg("");
                    return;
                }

                configArray = GetConfigInfoArr();
                ConfigurationRecord userInfo = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "UserInfo"];
                ExamUserService result = new ExamUserService(configArray, userInfo);
                result.IsUseConfig = useConfig == "1";
                string examUserID = Request.QueryString[TextCodec.DecodeBase64("ZQB4AGEAbQBVAHMAZQByAEkARAA=")];

                if (!HasPermission(TextCodec.DecodeBase64("MQAxADUAMAA0AA==")))
                {
                    SetMsg("");
                    return;
                }

                examUserInfo = result.exUserInfoGet(examUserID);
            }
            catch (System.Threading.ThreadAbortException)
            { }
            catch (Exception exp)
            {
                SetMsg(exp.Message);
            }
        }
        #endregion

        #region 显示试题分析
        /// <summary>
        /// 显示试题分析
        /// </summary>
        private void DisplayAnalysis()
        {
            try
            {
                if (!HasPermission(TextCodec.DecodeBase64("NAAzADEANAA=")))
                {
                    SetMsg("");
                    return;
                }

                configArray = GetConfigInfoArr();
                ConfigurationRecord userInfo = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "UserInfo"];
                ExamUserService er = new ExamUserService(configArray, userInfo);
                er.IsUseConfig = useConfig == "1";
                string userID = Request.QueryString[TextCodec.DecodeBase64("ZQB4AGEAbQBVAHMAZQByAEkARAA=")];

                CatalogEntry examUser = er.GetUserInfo(userID);
                Score = examUser.UserScore;

                if (!HasPermission(TextCodec.DecodeBase64("MQAxADUAMAAzAA==")))
                {
                    if (examUser.UserID != userInfo.UserID)
                    {
                        SetMsg("");
                        return;
                    }
                    if (string.IsNullOrEmpty(examUser.SubmitTime))
                    {
                        SetMsg("");
                        return;
                    }
                }

				unionPanel(plAnalysis);

                examUserInfo = er.exUserInfoGet(userID);
                DataTable config = er.GetAnalysisDetail(userID);
                rpAnalySys.DataSource = config;

                rpAnalySys.DataBind();
            }
            catch (System.Threading.ThreadAbortException)
            { }
            catch (Exception exp)
            {
                SetMsg(exp.Message);
            }
        }

        protected void rpTypes_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Control cs = e.Item.FindControl("rpItems");
            Repeater rep = (Repeater)cs;
            DataRowView row = (DataRowView)e.Item.DataItem;
            string typeIndex = row[TextCodec.DecodeBase64("cQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBuAGQAZQB4AA==")].ToString();
            int count = int.Parse(row[TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgB1AG0A")].ToString());
            DataView dataView = this.questionTable.DefaultView;
            dataView.RowFilter = TextCodec.DecodeBase64("cQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBuAGQAZQB4AD0A") + typeIndex;
            DataTable tableType = dataView.ToTable();
            int j = 0;
            string typeID = row[TextCodec.DecodeBase64("cQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAA==")].ToString();
            if (typeID == TextCodec.DecodeBase64("MQAwAA=="))
            {
                row[TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgB1AG0A")] = tableType.Rows.Count;
                for (int i = 0; i < tableType.Rows.Count; i++)
                {
                    DataRow dr = tableType.Rows[i];
                    if (dr["examIsRight"].ToString() == TextCodec.DecodeBase64("MAA="))
                    {
                        j++;
                    }
                }
            }
            else
            {
                j = tableType.Rows.Count;
            }
            if (j != count)
            {
                SetMsg(TextCodec.DecodeBase64("LHs=") + typeIndex + "", true);
                return;
            }
            rep.DataSource = tableType;
            rep.DataBind();
        }
        #endregion

        #region 获取成绩列表
        /// <summary>
        /// 获取成绩列表
        /// </summary>
        private void BindGridView()
        {
            if (!HasPermission(TextCodec.DecodeBase64("MQAxADEA")))
            {
                SetMsg("");
                return;
            }

			unionPanel(plList);

            Page.ClientScript.RegisterClientScriptBlock(Page.GetType(), TextCodec.DecodeBase64("awA="), WrapScript(TextCodec.DecodeBase64("YQBsAGUAcgB0AA==")));
            configArray = GetConfigInfoArr();
            ConfigurationRecord userInfo = (ConfigurationRecord)Session[ConfigurationManager.AppSettings[TextCodec.DecodeBase64("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + "UserInfo"];
            ExamUserService examedList = new ExamUserService(configArray, userInfo);

            using (SqlConnection conn = SqlHelper.CreateConnection())
            {
                usExamStateIDSearch.Sql = QueryCatalog.ExamStateQuery;
                usExamStateIDSearch.LoadData(conn);
            }

            CatalogEntry query = BuildQueryEntry(userInfo);
            Pager1.RecordCount = (int.Parse(examedList.GetAllExamedCount(query)));
            DataSet list = null;
            try
            {
                list = examedList.GetALLExamUserInfoNormal(query, Pager1.CurrentPageIndex, Pager1.PageSize);
            }
            catch (Exception exc)
            {
                SetMsg("" + exc.Message);
                return;
            }
            gvExamUserList.DataSource = list.Tables[0];
            gvExamUserList.DataBind();
        }

        private CatalogEntry BuildQueryEntry(ConfigurationRecord userInfo)
        {
            CatalogEntry query = new CatalogEntry();
            query.ExamStateID = usExamStateIDSearch.Value;
            query.PaperName = edtPaperNameSearch.Text;
            query.StartTime = edtStartTimeSearch.Text;
            query.StartTimeEnd = edtStartTimeEnd.Text;
            query.UserScore = edtScoreSearch.Text;
            query.ScoreEnd = edtScoreEnd.Text;
            query.StrWhere = TextCodec.DecodeBase64("aQBzAHMAdQBiAG0AaQB0AD0AMQAgAGEAbgBkACAAZQB1AC4AdQBzAGUAcgBpAGQAPQA=") + userInfo.UserID;
            return query;
        }
        #endregion

		/// <summary>
		/// 搜查处理
		/// </summary>
        protected void btnSearch_Click(object sender, System.EventArgs e)
        {
            Pager1.CurrentPageIndex = 1;
            BindGridView();
        }

        protected void Pager1_PageChanged(object sender, PageChangedEventArgs e)
        {
            Pager1.CurrentPageIndex = e.NewPageIndex;
            BindGridView();
        }

        protected void gvExamUserList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            ApplyRowHighlight(ref e);
        }

		/// <summary>
		/// 切换界面
		/// </summary>
		/// <param name="p">需要显示的界面</param>
        private void unionPanel(System.Web.UI.WebControls.Panel p)
        {
            //创建需要隐藏的界面数组
            System.Web.UI.WebControls.Panel[] panelArray = new System.Web.UI.WebControls.Panel[] { plList, plAnalysis, plResults, plMark };
            foreach (System.Web.UI.WebControls.Panel panel in panelArray)
            {
                //隐藏不需要的界面
                panel.Visible = false;
            }
            //显示需要的界面
            p.Visible = true;
        }
    }
}
