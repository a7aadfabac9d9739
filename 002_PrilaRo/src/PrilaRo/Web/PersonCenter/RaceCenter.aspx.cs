using System;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using CommUI;
using App.MarkupPages;
using App.Data2;
using Models2;
using ExamMarking;


namespace PrilaRo.Web.PersonCenter
{
    public class RaceCenter : SessionCheckPage
    {
        protected HtmlForm form1;
        protected Panel plRaceList;
        protected UnionSelect usSubjectID;
        protected UnionSelect usUnitCodeSearch;
        protected Panel plRaceStart;
        protected HiddenField hdfRaceListID;
        protected HiddenField hdfSubjectID;
        protected HiddenField hdfDifficultyID;
        protected Repeater rpTypes;
        protected DataTable dtQuestion;
        protected string timeLength;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!HasPermission(StringUtil.FromBase64Text("MQAwADgA")))
            {
                RenderBackPage("");
                return;
            }
            string request = Request.QueryString["request"] == null ? "" : Request.QueryString["request"];
            if (request == StringUtil.FromBase64Text("cwB0AGEAcgB0AFIAYQBjAGUA"))
            {
                GoRaceStart();
                RecordAccess(-91801, StringUtil.FromBase64Text("AF/LWd56W40="));
            }
            else if (request == StringUtil.FromBase64Text("ZwBlAHQAUgBhAGMAZQBTAHQAYQByAHQA"))
            {
                GoGetRaceSummmaryList();
            }
            else if (request == StringUtil.FromBase64Text("ZwBlAHQAUgBhAGMAZQBTAGMAbwByAGUATABpAHMAdAA="))
            {
                GoGetRaceScoreList();
            }
            else if (request == StringUtil.FromBase64Text("cwB1AGIAbQBpAHQAUgBhAGMAZQA="))
            {
                GoSubmitRace();
            }
            else
            {
                RemoteRacePageLoad();
                RecordAccess(-9108, "");
            }
        }

        protected string NumberToUpper(int i)
        {
            return PasswordHasher.ConvertNumberToLetters(i);
        }

        private void GoSubmitRace()
        {
            var recordKeys = Request.Form["typeList"].Split(',');
            var answers = new StringBuilder();
            for (int i = 0; i < recordKeys.Length; i++)
            {
                int questionCount = int.Parse(Request.Form[StringUtil.FromBase64Text("cQBOAHUAbQBfAA==") + recordKeys[i]]);
                for (int j = 0; j < questionCount; j++)
                {
                    string answer;
                    if (recordKeys[i] != StringUtil.FromBase64Text("NAA="))
                    {
                        answer = Request.Form["_" + recordKeys[i] + "_" + j.ToString()];
                        if (recordKeys[i] == StringUtil.FromBase64Text("MgA=") && answer != null)
                        {
                            answer = answer.Replace(',', '\b');
                        }
                        if (j != 0 || i != 0)
                        {
                            answers.Append(PasswordHasher.IntToAsciiChar(127) + answer);
                        }
                        else
                        {
                            answers.Append(answer);
                        }
                    }
                    else
                    {
                        if (!(j == 0 && i == 0))
                        {
                            answers.Append(PasswordHasher.IntToAsciiChar(127));
                        }
                        for (int k = 0; k < 100; k++)
                        {
                            answer = Request.Form[string.Concat(new string[] { "_", recordKeys[i], "_", j.ToString(), "_", k.ToString() })];
                            if (answer == null)
                            {
                                break;
                            }
                            if (k != 0)
                            {
                                answers.Append(PasswordHasher.IntToAsciiChar(8) + answer);
                            }
                            else
                            {
                                answers.Append(answer);
                            }
                        }
                    }
                }
            }

            string[] cachedList = GetCachedList();
            var user = (UserContext)Session[ConfigurationManager.AppSettings["sessionPath"] + "User"];
            var gateway = new DataGateway6(cachedList, user);
            var req = new RaceSearchQuery();
            req.UserCode = user.UserCode;
            req.RaceListID = hdfRaceListID.Value;
            req.UnitCode = req.RaceListID;
            req.RaceAnswerContentList = answers.ToString();
            req.SubjectID = hdfSubjectID.Value;
            req.DifficultyID = hdfDifficultyID.Value;
            var tResult = gateway.SaveRecord(req);
            if (tResult == "")
            {
                Response.Write("");
                Response.End();
            }
            else if (tResult == StringUtil.FromBase64Text("75VzUTFZJY0="))
            {
                Response.Write("");
                Response.End();
            }
            else
            {
                RenderBackPage(tResult);
            }
        }

        private void GoRaceStart()
        {
            string subjectId = Request.QueryString[StringUtil.FromBase64Text("cwB1AGIAagBlAGMAdABJAEQA")];
            string difficultyId = Request.QueryString[StringUtil.FromBase64Text("ZABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA")];
            hdfSubjectID.Value = subjectId;
            hdfDifficultyID.Value = difficultyId;
            string[] cachedList = GetCachedList();
            var user = (UserContext)Session[ConfigurationManager.AppSettings["sessionPath"] + "User"];
            var gateway = new DataGateway6(cachedList, user);
            var req = new RaceSearchQuery();
            req.UserCode = user.UserCode;
            req.SubjectID = subjectId;
            req.DifficultyID = difficultyId;

            var tResult = gateway.StartRace(req);
            if (!string.IsNullOrEmpty(tResult))
            {
                RenderBackPage(tResult);
                return;
            }
            DataSet ds = req.ResultData;
            DataRow dr = ds.Tables["RaceSet"].Rows[0];
            timeLength = dr["RaceTimeCount"].ToString();
            hdfRaceListID.Value = ds.Tables[StringUtil.FromBase64Text("UgBhAGMAZQBMAGkAcwB0AA==")].Rows[0]["RaceListID"].ToString();
            dtQuestion = ds.Tables[StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsA")];
            rpTypes.DataSource = ds.Tables[StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUA")];
            rpTypes.DataBind();
            plRaceStart.Visible = true;
            plRaceList.Visible = false;
        }

        protected void rpTypes_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            Repeater rpQuestion = (Repeater)e.Item.FindControl("rpQuestion");
            DataRowView dr = (DataRowView)e.Item.DataItem;
            string typeId = dr["QuestionTypeID"].ToString();
            DataView dv = this.dtQuestion.DefaultView;
            dv.RowFilter = "QuestionTypeID=" + typeId;
            DataTable dtSource = dv.ToTable();
            rpQuestion.DataSource = dtSource;
            rpQuestion.DataBind();
        }

        private void RemoteRacePageLoad()
        {
            plRaceStart.Visible = false;
            plRaceList.Visible = true;
            string[] cachedList = GetCachedList();
            var user = (UserContext)Session[ConfigurationManager.AppSettings["sessionPath"] + "User"];
            var gateway = new DataGateway6(cachedList, user);
            var req = new RaceSearchQuery();
            using (SqlConnection conn = SqlHelper.GetConnection())
            {
                usSubjectID.Sql = JobQueries.SubjectSql;
                usSubjectID.LoadData(conn);
                usUnitCodeSearch.Sql = JobQueries.UnitCodeSql;
                usUnitCodeSearch.LoadData(conn);
            }
            req.SubjectID = StringUtil.FromBase64Text("MQA=");
            gateway.FetchSummary(req);
            if (string.IsNullOrEmpty(req.UnitCode))
            {
                return;
            }
            RenderBackPage(req.UnitCode);
        }


        #region RemoteHandle
        private void GoGetRaceSummmaryList()
        {
            try
            {
                string[] cachedList = GetCachedList();
                var user = (UserContext)Session[ConfigurationManager.AppSettings["sessionPath"] + "User"];
                var gateway = new DataGateway6(cachedList, user);
                var req = new RaceSearchQuery();
                req.SubjectID = Request.Form["usSubjectID"];
                req.UserCode = user.UserCode;
                var ds = gateway.FetchSummary(req);
                string reStr = DataTableJson.SerializeTableValues(ds.Tables[0], StringUtil.FromBase64Text("RABpAGYAZgBpAGMAdQBsAHQAeQBOAGEAbQBlACwAUQB1AGUAcwB0AGkAbwBuAEMAbwB1AG4AdAAsAFAAYQBzAHMAQwBvAHUAbgB0ACwAUgBhAGMAZQBUAGkAbQBlAEMAbwB1AG4AdAAsAFIAYQBjAGUARwBlAHQAUwBjAG8AcgBlACwAQwBhAG4AUgBhAGMAZQBDAG8AdQBuAHQALABDAG8AcwB0AE4AZQB0AE0AbwBuAGUAeQAsAEMAYQBuAFIAYQBjAGUALABEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA="));
                Response.Clear();
                Response.Write(reStr);
                Response.End();
            }
            catch (System.Threading.ThreadAbortException) { }
            catch (Exception ex)
            {
                Response.Clear();
                Response.Write(DataTableJson.BuildResponse(StringUtil.FromBase64Text("NQA="), ex.Message));
                Response.End();
            }
        }

        private void GoGetRaceScoreList()
        {
            try
            {
                string[] cachedList = GetCachedList();
                var user = (UserContext)Session[ConfigurationManager.AppSettings["sessionPath"] + "User"];
                var gateway = new DataGateway6(cachedList, user);
                var req = new RaceSearchQuery();
                req.SubjectID = Request.Form["usSubjectID"];
                req.UnitCode = Request.Form["usUnitCodeSearch"];
                req.UserCode = user.UserCode;
                var ds = gateway.FetchOrdered(req);
                string reStr = DataTableJson.SerializeTableValues(ds.Tables[0], StringUtil.FromBase64Text("VQBzAGUAcgBDAG8AZABlACwAVQBzAGUAcgBOAGEAbQBlACwAUABvAHMAaQB0AGkAbwBuAE4AYQBtAGUALABVAG4AaQB0AE4AYQBtAGUALABTAGMAbwByAGUALABzAG8AcgB0AE4AdQBtAA=="));
                Response.Clear();
                Response.Write(reStr);
                Response.End();
            }
            catch (System.Threading.ThreadAbortException) { }
            catch (Exception ex)
            {
                Response.Clear();
                Response.Write(DataTableJson.BuildResponse(StringUtil.FromBase64Text("NQA="), ex.Message.Replace("}", "").Replace("{", "")));
                Response.End();
            }
        }
        #endregion
    }
}
