using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using App.Data2;
using App.MarkupPages;
using ExamMarking;
using Models;
namespace PrilaRo.Web.PersonCenter
{
    public partial class TeachView : SessionCheckPage
    {
        private string[] configValues;
        protected string MinUpateTime;
        protected string TimeCostEnd;
        protected string TimeCost;
        private UserContext ct;

        protected void Page_Load(object sender, EventArgs e)
        {
            configValues = GetConfigValues();
            ct = (UserContext)Session[ConfigurationManager.AppSettings[StringUtil.FromBase64Text("cwBlAHMAcwBpAG8AbgBQAGEAdABoAA==")] + StringUtil.FromBase64Text("")];
            string _Method = Request.QueryString["Method"];
            if (!HasPower(StringUtil.FromBase64Text("MQAwADMA")) && _Method != StringUtil.FromBase64Text("cwB0AHUAZAB5AA=="))
            {
                ShowMessage(StringUtil.FromBase64Text(""));
                return;
            }
            if (_Method == "studyContent")
            {
                ShowDetail();
                return;
            }
            if (_Method == "getContent")
            {
                ShowContent();
                WriteLog(-910302, StringUtil.FromBase64Text(""));
                return;
            }
            if (_Method == StringUtil.FromBase64Text("ZwBlAHQAVABlAGEAYwBoAEMAbwBuAHQAZQBuAHQA"))
            {
                GetContent();
                return;
            }
            if (_Method == StringUtil.FromBase64Text("cwB0AHUAZAB5AA=="))
            {
                Lesson();
                return;
            }
            WriteLog(-910301, StringUtil.FromBase64Text(""));
            fdList.Visible = true;
            fdView.Visible = false;
            using (SqlConnection conn = SqlHelper.CreateConnection())
            {
                this.UnionClass.Sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIAAnADV1UFtZZVBnBlJ7fCcALAAxACwAMAAgAFMATgBEAF8AVABlAGEAYwBoAFQAeQBwAGUASQBEACwAJwBnAGUAdABDAGwAYQBzAHMATABpAHMAdAAoADAAKQAnACAAbQBlAHQAaABvAGQAIAB1AG4AaQBvAG4AIABzAGUAbABlAGMAdAAgAFQAZQBhAGMAaABUAHkAcABlAE4AYQBtAGUALABjAGMALgBUAGUAYQBjAGgAVAB5AHAAZQBJAEQAKwAxACwAUwBOAEQAXwBUAGUAYQBjAGgAVAB5AHAAZQBJAEQAKwAxACAAUwBOAEQAXwBUAGUAYQBjAGgAVAB5AHAAZQBJAEQALAAnAGcAZQB0AEMAbABhAHMAcwBMAGkAcwB0ACgAJwArAGMAbwBuAHYAZQByAHQAKAB2AGEAcgBjAGgAYQByACgAMwAyACkALABjAGMALgBUAGUAYQBjAGgAVAB5AHAAZQBJAEQAKQArACcAKQAnACAAZgByAG8AbQAgAFMATgBEAF8AVABlAGEAYwBoAFQAeQBwAGUAIABjAGMAIABsAGUAZgB0ACAAagBvAGkAbgAgACgAcwBlAGwAZQBjAHQAIABtAGEAeAAoAGkAZAApAGkAZAAsAFQAZQBhAGMAaABUAHkAcABlAEkARAAgAGYAcgBvAG0AIABTAE4AUgBlAGwAXwBUAGUAYQBjAGgAVAB5AHAAZQBWAGkAZQB3AFUAcwBlAHIAIAB3AGgAZQByAGUAIAAoAFUAcwBlAHIASQBEAD0A")
                    + ct.UserID
                    + StringUtil.FromBase64Text("IABvAHIAIABVAHMAZQByAEkARAA9ADEAKQAgAGcAcgBvAHUAcAAgAGIAeQAgAFQAZQBhAGMAaABUAHkAcABlAEkARAApACAAYwBjAHYAdQAgAG8AbgAgAGMAYwAuAFQAZQBhAGMAaABUAHkAcABlAEkARAA9AGMAYwB2AHUALgBUAGUAYQBjAGgAVAB5AHAAZQBJAEQAIAB3AGgAZQByAGUAIABjAGMAdgB1AC4AaQBkAD4AMAAgAG8AcgAgAA==")
                    + configValues[33]
                    + StringUtil.FromBase64Text("PQAwACAAbwByAGQAZQByACAAYgB5ACAAUwBOAEQAXwBUAGUAYQBjAGgAVAB5AHAAZQBJAEQA");
                this.UnionClass.LoadData(conn);
            }
        }
        private void ShowDetail()
        {
            RecordGateway tcl = new RecordGateway(configValues, ct);
            QueryRequest12 query = new QueryRequest12();
            query.TeachTypeID = Request.Form[StringUtil.FromBase64Text("")];
            query.TeachCode = Request.Form[StringUtil.FromBase64Text("ZQBkAHQAVABlAGEAYwBoAEMAbwBkAGUAUwBlAGEAcgBjAGgA")];
            query.TeachName = Request.Form[StringUtil.FromBase64Text("ZQBkAHQAVABlAGEAYwBoAE4AYQBtAGUAUwBlAGEAcgBjAGgA")];
            query.PreparedUnit = Request.Form[StringUtil.FromBase64Text("")];
            query.Author = Request.Form[StringUtil.FromBase64Text("")];
            query.KeyWord = Request.Form[StringUtil.FromBase64Text("")];
            DataSet ds = tcl.Search(query);
            Response.Write(DataTableJson.SerializeTableValues(ds.Tables[0], StringUtil.FromBase64Text("cABhAGcAZQBJAG0AYQBnAGUALABUAGUAYQBjAGgATgBhAG0AZQAsAFAAcgBlAHAAYQByAGUAZABVAG4AaQB0ACwAQQB1AHQAaABvAHIALABQAGEAZwBlAEMAbwB1AG4AdAAsAFcAbwByAGQAQwBvAHUAbgB0ACwAVABlAGEAYwBoAEwAaQBzAHQASQBEAA==")));//返回数据
            Response.End();
        }
        private void Lesson()
        {
            if (!HasPower(StringUtil.FromBase64Text("MQAwADIA")))
            {
                ShowMessage(StringUtil.FromBase64Text(""));
                return;
            }
            WriteLog(-9102, StringUtil.FromBase64Text("AF/LWWZbYE77TqFS"));
            string teachListID = Request.QueryString[StringUtil.FromBase64Text("dABlAGEAYwBoAEwAaQBzAHQASQBEAA==")];
            if (!PasswordHasher.IsValidId(teachListID))
            {
                ShowMessage(StringUtil.FromBase64Text(""));
                return;
            }
            teachListID = teachListID.Replace(StringUtil.FromBase64Text("LQA="), "");
            TaskDataAccess taskAccess = new TaskDataAccess(configValues, ct);
            CourseInfo2 info = new CourseInfo2();
            string learnTaskUserID = Request.QueryString[StringUtil.FromBase64Text("bABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgBJAEQA")];
            if (!PasswordHasher.IsValidId(learnTaskUserID))
            {
                ShowMessage(StringUtil.FromBase64Text(""));
                return;
            }
            info.LearnTaskUserID = learnTaskUserID;
            info.TeachListID = teachListID;
            string ret = taskAccess.ValidateAndStartTask(info);
            if (ret != "")
            {
                ShowMessage(ret);
                return;
            }
            MinUpateTime = info.MinUpdateTime;
            TimeCostEnd = info.TimeCostEnd;
            TimeCost = info.TimeCost;
            plStudy.Visible = true;
            ShowContent();
        }
        private void ShowContent()
        {
            fdList.Visible = false;
            fdView.Visible = true;
            string teachListID = Request.QueryString[StringUtil.FromBase64Text("dABlAGEAYwBoAEwAaQBzAHQASQBEAA==")];
            if (!PasswordHasher.IsValidId(teachListID))
            {
                ShowMessage(StringUtil.FromBase64Text(""));
                return;
            }
            teachListID = teachListID.Replace(StringUtil.FromBase64Text("LQA="), "");
            hdfTeachListID.Value = teachListID;
            RecordGateway gateway = new RecordGateway(configValues, ct);
            QueryRequest12 record = gateway.Load(teachListID);
            QueryRequest12 update = new QueryRequest12();
            update.RecordID = record.TeachListID;
            int viewCount = int.Parse(record.ViewCount) + 1;
            update.ViewCount = viewCount.ToString();
            gateway.Update(update);
            ltListTitle.Text = record.TeachName;
            ltContentTitle.Text = record.TeachName + StringUtil.FromBase64Text("");
            ltContent.Text = record.Content;
            using (SqlConnection conn = SqlHelper.CreateConnection())
            {
                string listSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABUAGUAYQBjAGgATgBhAG0AZQAsAC0AVABlAGEAYwBoAEwAaQBzAHQASQBEACwAMAAsADAAIABmAGkAcgB0AFMAbwByAHQALAAtADEAIABzAG8AcgB0AE4AdQBtACwAJwB2AGkAZQB3AFQAZQBhAGMAaABDAG8AbgB0AGUAbgB0ACgAMAApACcAbQBlAHQAaABvAGQAIABmAHIAbwBtACAAUwBOAFAAXwBUAGUAYQBjAGgAbABpAHMAdAAgAHcAaABlAHIAZQAgACAAVABlAGEAYwBoAEwAaQBzAHQASQBEAD0A")
                    + teachListID + StringUtil.FromBase64Text("IAB1AG4AaQBvAG4AIABhAGwAbAAgAA==");
                string contentSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABUAGUAYQBjAGgATgBhAG0AZQAsAFQAZQBhAGMAaABDAG8AbgB0AGUAbgB0AEkARAAsAFMATgBQAF8AVABlAGEAYwBoAEMAbwBuAHQAZQBuAHQASQBEAD0AYwBhAHMAZQAgAFMATgBQAF8AVABlAGEAYwBoAEMAbwBuAHQAZQBuAHQASQBEACAAdwBoAGUAbgAgADAAIAB0AGgAZQBuACAALQBUAGUAYQBjAGgATABpAHMAdABJAEQAIABlAGwAcwBlACAAUwBOAFAAXwBUAGUAYQBjAGgAQwBvAG4AdABlAG4AdABJAEQAIABlAG4AZAAsADEAIABmAGkAcgB0AFMAbwByAHQALABzAG8AcgB0AG4AdQBtACwAJwB2AGkAZQB3AFQAZQBhAGMAaABDAG8AbgB0AGUAbgB0ACgAJwArAGMAbwBuAHYAZQByAHQAKAB2AGEAcgBjAGgAYQByACgAMwAyACkALABUAGUAYQBjAGgAQwBvAG4AdABlAG4AdABJAEQAKQArACcAKQAnAG0AZQB0AGgAbwBkACAAZgByAG8AbQAgAFMATgBQAF8AVABlAGEAYwBoAEMAbwBuAHQAZQBuAHQAIAB3AGgAZQByAGUAIAB0AGUAYQBjAGgATABpAHMAdABJAEQAPQA=")
                    + teachListID;
                tvContent.Sql = listSql + contentSql + StringUtil.FromBase64Text("IABvAHIAZABlAHIAIABiAHkAIABmAGkAcgB0AFMAbwByAHQALABzAG8AcgB0AE4AdQBtAA==");
                tvContent.LoadData(conn);
            }
        }
        private void GetContent()
        {
            RecordGateway tcl = new RecordGateway(configValues, ct);
            ContactQuery query = new ContactQuery();
            string teachContentID = Request.Form[StringUtil.FromBase64Text("dABlAGEAYwBoAEMAbwBuAHQAZQBuAHQASQBEAA==")];
            if (!PasswordHasher.IsValidId(teachContentID))
            {
                Response.Write(DataTableJson.BuildResponse(StringUtil.FromBase64Text("NQA="), StringUtil.FromBase64Text("")));
                Response.End();
                return;
            }
            string teachListID = Request.Form[StringUtil.FromBase64Text("dABlAGEAYwBoAEwAaQBzAHQASQBEAA==")];
            if (teachContentID == StringUtil.FromBase64Text("MAA=") && !PasswordHasher.IsValidId(teachListID))
            {
                Response.Write(DataTableJson.BuildResponse(StringUtil.FromBase64Text("NQA="), StringUtil.FromBase64Text("")));
                Response.End();
                return;
            }
            query.TeachContentID = teachContentID;
            query.TeachListID = teachListID;
            string xmlDS = tcl.GetContent(query);
            Response.Write(xmlDS);
            Response.End();
        }
    }
}
