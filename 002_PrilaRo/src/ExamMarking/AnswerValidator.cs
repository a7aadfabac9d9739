using System;
using System.Text;
using System.Data.SqlClient;
using System.Data;
#region 名称空间
using App.Data2;
using UserDataAccess;
using SqlHelper = App.Data2.SqlHelper;
using Models;
#endregion
namespace ExamMarking {
    /// <summary>
    /// 人员管理
    /// </summary>
    public partial class AnswerValidator {
        #region - 参数 -
        string[] aliases;
        UserContext userContext;
        /// <summary>
        /// 主键前缀
        /// </summary>
        string cachedKey;
        /// <summary>
        /// 是否需要自动增长主键标识
        /// </summary>
        bool isEnabled;
        /// <summary>
        /// 数据操作类数据层
        /// </summary>
        TaskRepository textFormatter = new TaskRepository();
        /// <summary>
        /// 数据操作类
        /// </summary>
        UserDataAccess.SqlGateway userExamOperator = new UserDataAccess.SqlGateway();
        /// <summary>
        /// 数据存储前缀数
        /// </summary>
        readonly Level connectionMode = Level.High;
        #region 属性
        public readonly int RetryCount = 0;
        int counter = 0;
        #endregion
        #endregion
        public AnswerValidator(string[] aliases) { this.aliases = aliases; }
        public AnswerValidator(Models.UserContext context)
        {
            this.userContext = context;
            this.textFormatter.Context = context;
            this.userExamOperator.Context = context;
        }
        public AnswerValidator(string[] aliases, Models.UserContext context) { this.aliases = aliases; this.userContext = context; this.textFormatter.Context = context; this.userExamOperator.Context = context; }
        /// <summary>
        /// 构造方法
        /// </summary>
        public AnswerValidator() {
            textFormatter = new TaskRepository();
            userExamOperator = new UserDataAccess.SqlGateway();
            connectionMode = Level.High;
            RetryCount = 0;
            counter = 0;
        }
        /// <summary>
        /// 是否需要自动增长主键标识
        /// </summary>
        public bool NeedAutoIncrement
        {
            get { return this.isEnabled; }
            set
            {
                this.isEnabled = value;
                cachedKey = isEnabled == true ? StringUtil.FromBase64Text("") : "";
            }
        }
        /// <summary>
        /// The id for a new exam user row (TaskRepository.GetNextExamUserId).
        /// </summary>
        public string GetNewId() { return textFormatter.GetNewId(); }
        public void ChangeSortOrder(string id, int step, string where)
        {
            if (connectionMode == Level.High)
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAIABlAHUA"), StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByAEkARAA="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), step, where);
            else
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAIABlAHUA"), StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByAEkARAA="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -step, where);
        }
        public void ChangeSortOrder(string id, int step, Models.ReportFilter model)
        {
            Models.ReportFilter tmpM = model;
            CommandSpec ret;
            if (connectionMode == Level.High)
            {
                ret = BuildCommand(tmpM);
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAIABlAHUA"), StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByAEkARAA="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), step, ret.Where, ret.Parameters);
            }
            else
            {
                ret = BuildCommand(tmpM);
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAIABlAHUA"), StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByAEkARAA="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -step, ret.Where, ret.Parameters);
            }
        }
        /// <summary>
        /// 添加实体对象
        /// </summary>
        /// <param name="model">实体对象</param>
        /// <returns>返回成功与否</returns>
        public string AddUserExam(Models.ReportFilter model)
        {
            string error = textFormatter.ValidateInsert(model);
            if (!string.IsNullOrEmpty(error)) return error;
            if (string.IsNullOrEmpty(model.UnitCode)) model.UnitCode = this.userContext.UnitCode;

            SqlConnection conn = SqlHelper.CreateConnection();
            conn.Open();
            try { return textFormatter.Add(null, conn, model); }
            catch (Exception ex) { return ex.Message; }
            finally { conn.Close(); }
        }

        /// <summary>
        /// 修改实体对象Modify
        /// </summary>
        /// <param name="model">实体对象</param>
        /// <returns>返回成功与否</returns>
        public string ModifyUserExam(Models.ReportFilter model)
        {
            var error = textFormatter.ValidateUpdate(model);
            if (!string.IsNullOrEmpty(error))
                return error;
            if (string.IsNullOrEmpty(model.UnitCode)) model.UnitCode = this.userContext.UnitCode;
            var conn = SqlHelper.CreateConnection();
            conn.Open();
            var transaction = conn.BeginTransaction();
            try
            {
                var result = textFormatter.Modify(transaction, null, model);
                if (!string.IsNullOrEmpty(result)) transaction.Rollback();
                else transaction.Commit(); return result;
            }
            catch (Exception ex) { transaction.Rollback(); return ex.Message; }
            finally { conn.Close(); }
        }
        /// <summary>
        /// 根据特定的Where条件和token集合，删除数据库中满足该条件的对象
        /// </summary>
        /// <param name="where">传入的WHERE条件</param>
        public string GetRandomString(string where)
        {
            textFormatter.SetAliases(aliases);
            return textFormatter.Delete(where);
        }
        /// <param name="where">传入的WHERE条件</param>
        public string ClearMarkers(string where)
        {
            TaskRepository repository = textFormatter;
            SqlTransaction transaction = null;
            string markPaper = repository.GetFieldValue(transaction, where, StringUtil.FromBase64Text("TQBhAHIAawBQAGEAcABlAHIA"));
            if (!string.IsNullOrEmpty(markPaper)) return markPaper;
            string separator = PasswordHasher.GetChar(27);
            object value = SqlHelper.ExecuteScalar(SqlHelper.GetConnString(), System.Data.CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABNAGEAcgBrAGkAbgBnAFUAcwBlAHIAIABmAHIAbwBtACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIAIAB3AGgAZQByAGUAIABlAHgAYQBtAHUAcwBlAHIAaQBkAD0A") + "@examuserid", new SqlParameter("@examuserid", where));
            char[] separators = new char[1];
            separators[0] = separator[0];
            string[] parts = Convert.ToString(value).Split(separators);
            string marks = PasswordHasher.JoinValues(new int[parts.Length], separator);
            SqlHelper.ExecuteNonQuery(SqlHelper.GetConnString(), System.Data.CommandType.Text,
                StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgBBAG4AcwB3AGUAcgAgAHMAZQB0ACAATQBhAHIAawBpAG4AZwBVAHMAZQByAD0AJwA=") + marks + StringUtil.FromBase64Text("JyB3aGVyZSBleGFtdXNlcmlkPQ==") + "@examuserid", new SqlParameter("@examuserid", where));
            return markPaper;
        }
        /// <param name="model">实体对象</param>
        public string GetUserExamAnswers(Models.ReportFilter model)
        {
            model.Status = StringUtil.FromBase64Text("MAA=");
            CommandSpec ret = BuildCommand(model);
            SqlDataReader reader = null;
            try
            {
                string condition = string.IsNullOrEmpty(ret.Where) ? "" : StringUtil.FromBase64Text("IABhAG4AZAAgAA==") + ret.Where;
                reader = SqlHelper.ExecuteReader(SqlHelper.GetConnString(), System.Data.CommandType.Text,
                     StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABlAHgAYQBtAHUAcwBlAHIAaQBkACwAcABsAC4AcABhAHAAZQByAE4AYQBtAGUALAB1AHMAZQByAEMAbwBkAGUAIABmAHIAbwBtACAAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAGUAdQAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARQBfAFAAYQBwAGUAcgBMAGkAcwB0ACAAcABsACAAbwBuACAAZQB1AC4AUABhAHAAZQByAEwAaQBzAHQASQBEACAAPQBwAGwALgBQAGEAcABlAHIATABpAHMAdABJAEQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAcwBuAHMAXwB1AHMAZQByACAAdQBzACAAbwBuACAAZQB1AC4AdQBzAGUAcgBpAGQAPQB1AHMALgB1AHMAZQByAGkAZAAgAHcAaABlAHIAZQAgAGQAYQB0AGUAZABpAGYAZgAoAHMALABnAGUAdABkAGEAdABlACgAKQAsAHAAbAAuAFAAZQByAGkAbwBkAGUAbgBkACkAPAAwACAA") + condition + StringUtil.FromBase64Text("IABvAHIAZABlAHIAIABiAHkAIABlAHUALgBQAGEAcABlAHIATABpAHMAdABJAEQA"), ret.Parameters);
                System.Text.StringBuilder builder = new StringBuilder();
                builder.Append(StringUtil.FromBase64Text(""));
                string paperName = null;
                int count = 0;
                while (reader.Read())
                {
                    if (paperName != reader[StringUtil.FromBase64Text("cABhAHAAZQByAE4AYQBtAGUA")].ToString())
                    {
                        paperName = reader[StringUtil.FromBase64Text("cABhAHAAZQByAE4AYQBtAGUA")].ToString();
                        builder.Append(StringUtil.FromBase64Text("1Yt3Uwow") + paperName + StringUtil.FromBase64Text(""));
                    }
                    string answerState = textFormatter.GetAnswerState(null, reader[StringUtil.FromBase64Text("ZQB4AGEAbQB1AHMAZQByAGkAZAA=")].ToString());
                    if (answerState != "") continue;
                    count++;
                    builder.Append(reader[StringUtil.FromBase64Text("dQBzAGUAcgBDAG8AZABlAA==")].ToString() + StringUtil.FromBase64Text("LAA="));
                }
                if (count > 0)
                    PrilaRo.DAL.UserOperatorDAL.Add(null, null, StringUtil.FromBase64Text("NAAxADEAOQA="), builder.ToString());
            }
            catch (Exception)
            { }
            finally
            {
                if (reader != null) reader.Close();
            }
            return "";
        }
        /// <summary>
        /// 根据用户ID获取一个该用户的实体对象
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public Models.ReportFilter GetModelByUserID(string userID)
        {
            textFormatter.NeedAutoIncrement = NeedAutoIncrement; return textFormatter.GetModelByUserID(userID);
        }
        /// <summary>
        /// 获取实体对象
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="examID"></param>
        /// <returns></returns>
        public Models.ReportFilter GetModelByUserExamID(string userID, string examID)
        { textFormatter.NeedAutoIncrement = NeedAutoIncrement; return textFormatter.GetModelByUserExamID(userID, examID); }

        /// <summary>
        /// 修改随机数
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string ModifyRandomString(Models.ReportFilter model)
        {
            var conn = SqlHelper.CreateConnection(); conn.Open();
            var transaction = conn.BeginTransaction();
            try { var result = textFormatter.ModifyRandomString(transaction, null, model); if (!string.IsNullOrEmpty(result)) { transaction.Rollback(); } else { transaction.Commit(); } return result; }
            catch (Exception ex) { transaction.Rollback(); return ex.Message; }
            finally { conn.Close(); }
        }
        #region - 添加考生考试判断 -
        public string Count(Models.ReportFilter model)
        {
            var command = BuildCommand(model);
            return textFormatter.Count(command.Where, command.Parameters);
        }
        #endregion
        #region 获取人员信息
        /// <summary>
        /// 根据省份编号、考试编号获取考试人员
        /// </summary>
        /// <returns>所有满足条件的人员</returns>
        public DataSet GetUserExamDataSet(Models.ReportFilter model) { var t = BuildCommand(model); return textFormatter.GetDataSet(StringUtil.FromBase64Text("ZQB1AC4ARQB4AGEAbQBVAHMAZQByAEkARAAgAIVRAXgsAGUAcwAuAEUAeABhAG0AUwB0AGEAdABlAE4AYQBtAGUAIAADgNWLtnIBYCwAdQBzAC4AVQBzAGUAcgBOAGEAbQBlACAAA4AfddNZDVQsAHUAcwAuAFUAcwBlAHIAQwBvAGQAZQAgAMZRA4DBi/dTLAB1AG4ALgB1AG4AaQB0AG4AYQBtAGUAIABAYihX6JDolSwAZQB1AC4AUABhAHAAZQByAE4AYQBtAGUAIADVi3dTDVTweSwAZQB1AC4AUwB0AGEAcgB0AFQAaQBtAGUAIAAAXwOA9mX0lSwAZQB1AC4ATABhAHMAdABTAHUAYgBtAGkAdABUAGkAbQBlACAAAGcOVNBjpE72ZfSVLABlAHUALgBFAHgAYQBtAFQAaQBtAGUATABlAG4AZwB0AGgALwA2ADAAIAADgNWL9mV/lSwAZQB1AC4ATABvAGcAaQBuAEkAUAAgAHt2VV9JAFAA"), StringUtil.FromBase64Text("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAIABlAHUAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEQAXwBFAHgAYQBtAFMAdABhAHQAZQAgAGUAcwAgAG8AbgAgAGUAdQAuAEUAeABhAG0AUwB0AGEAdABlAEkARAA9AGUAcwAuAEUAeABhAG0AUwB0AGEAdABlAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4AUwBfAFUAcwBlAHIAIAB1AHMAIABvAG4AIABlAHUALgBVAHMAZQByAEkARAA9AHUAcwAuAFUAcwBlAHIASQBEACAAbABlAGYAdAAgAGoAbwBpAG4AIABzAG4AcwBfAHUAbgBpAHQAIAB1AG4AIABvAG4AIAB1AHMALgB1AG4AaQB0AGMAbwBkAGUAPQB1AG4ALgB1AG4AaQB0AGMAbwBkAGUA"), t.Where, t.Parameters); }
        #endregion
        #region 获取人员信息（含成绩）
        /// <summary>
        /// 根据省份编号、考试编号获取考试人员
        /// </summary>
        /// <returns>所有满足条件的人员</returns>
        public DataSet GetUserExamDataSetByName(Models.ReportFilter model) { var t = BuildCommand(model); return textFormatter.GetDataSet(StringUtil.FromBase64Text("ZQB1AC4ARQB4AGEAbQBVAHMAZQByAEkARAAgAIVRAXgsAGUAcwAuAEUAeABhAG0AUwB0AGEAdABlAE4AYQBtAGUAIAADgNWLtnIBYCwAdQBzAC4AVQBzAGUAcgBOAGEAbQBlACAAA4AfddNZDVQsAHUAcwAuAFUAcwBlAHIAQwBvAGQAZQAgAMZRA4DBi/dTLAB1AG4ALgB1AG4AaQB0AE4AYQBtAGUAIABAYihX6JDolSwAZQB1AC4AUABhAHAAZQByAE4AYQBtAGUAIADVi3dTDVTweSwAZQB1AC4AcwBjAG8AcgBlACAAl18GUiwAZQB1AC4AUwB0AGEAcgB0AFQAaQBtAGUAIAAAXwOA9mX0lSwAZQB1AC4ATABhAHMAdABTAHUAYgBtAGkAdABUAGkAbQBlACAAAGcOVNBjpE72ZfSVLABlAHUALgBFAHgAYQBtAFQAaQBtAGUATABlAG4AZwB0AGgALwA2ADAAIAADgNWL9mV/lSwAZQB1AC4ATABvAGcAaQBuAEkAUAAgAHt2VV9JAFAA"), StringUtil.FromBase64Text("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAIABlAHUAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEQAXwBFAHgAYQBtAFMAdABhAHQAZQAgAGUAcwAgAG8AbgAgAGUAdQAuAEUAeABhAG0AUwB0AGEAdABlAEkARAA9AGUAcwAuAEUAeABhAG0AUwB0AGEAdABlAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4AUwBfAFUAcwBlAHIAIAB1AHMAIABvAG4AIABlAHUALgBVAHMAZQByAEkARAA9AHUAcwAuAFUAcwBlAHIASQBEACAAbABlAGYAdAAgAGoAbwBpAG4AIABzAG4AcwBfAHUAbgBpAHQAIAB1AG4AIABvAG4AIAB1AHMALgB1AG4AaQB0AGMAbwBkAGUAPQB1AG4ALgB1AG4AaQB0AGMAbwBkAGUA"), t.Where, t.Parameters); }
        #endregion
        #region 获取人员信息（按编号）
        /// <summary>
        /// 根据省份编号、考试编号获取考试人员
        /// </summary>
        /// <returns>所有满足条件的人员</returns>
        public DataSet GetUserExamDataSetById(Models.ReportFilter model) { var t = BuildCommand(model); textFormatter.NeedAutoIncrement = NeedAutoIncrement; return textFormatter.GetUserExamDataSetById(t.Where, t.Parameters); }
        #endregion

        /// <summary>
        /// The condition and parameters the queries add to their own: none is built here, so every row is
        /// selected, as in its twin DataAccess.ExamUserService.
        /// </summary>
        private App.Data2.CommandSpec BuildCommand(Models.ReportFilter model)
        {
            return new App.Data2.CommandSpec();
        }
    }
}
