namespace ExamMarking
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using System.Web;
    using App.Data2;
    using Models;
    using UserDataAccess;
    using SqlHelper = App.Data2.SqlHelper;

    public class DataService4
    {
        private const string PaperTable = "UwBOAEUAXwBQAGEAcABlAHIATABpAHMAdAAgAHAAbAA=";
        private const string PaperListKey = "UABhAHAAZQByAEwAaQBzAHQASQBEAA==";
        private const string SortColumn = "cwBvAHIAdABOAHUAbQA=";
        private const string NoValue = "LQAxAA==";
        private const string DateFormat = "eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA=";
        private const string SubjectSeparator = "CAA=";
        private const string PaperColumns = "cABsAC4AUABhAHAAZQByAEwAaQBzAHQASQBEACwAcABsAC4AUABhAHAAZQByAE4AYQBtAGUALABwAGwALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAAsAGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkATgBhAG0AZQAsAHAAbAAuAFMAdABhAHQAZQBJAEQALABzAHQALgBTAHQAYQB0AGUATgBhAG0AZQAsAHAAbAAuAFAAZQByAGkAbwBkAFMAdABhAHIAdAAsAHAAbAAuAFAAZQByAGkAbwBkAEUAbgBkAA==";
        private const string PaperColumnsWithEditFlag = "cABsAC4AUABhAHAAZQByAEwAaQBzAHQASQBEACwAcABsAC4AUABhAHAAZQByAE4AYQBtAGUALABwAGwALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAAsAGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkATgBhAG0AZQAsAHAAbAAuAFMAdABhAHQAZQBJAEQALABzAHQALgBTAHQAYQB0AGUATgBhAG0AZQAsAHAAbAAuAFAAZQByAGkAbwBkAFMAdABhAHIAdAAsAHAAbAAuAFAAZQByAGkAbwBkAEUAbgBkACwAcABsAC4AUwB1AGIAagBlAGMAdABOAGEAbQBlAHMALABjAGEAbgBFAGQAaQB0AD0AYwBhAHMAZQAgAHcAaABlAG4AIABlAHgAaQBzAHQAcwAoAHMAZQBsAGUAYwB0ACAAMQAgAGYAcgBvAG0AIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAGUAdQAgAHcAaABlAHIAZQAgAGUAdQAuAFAAYQBwAGUAcgBMAGkAcwB0AEkARAA9AHAAbAAuAFAAYQBwAGUAcgBMAGkAcwB0AEkARAAgAGEAbgBkACAAKABlAHUALgBJAHMAUwB0AGEAcgB0AD0AMQAgAG8AcgAgAGUAdQAuAEkAcwBTAHUAYgBtAGkAdAA9ADEAKQApACAAdABoAGUAbgAgADAAIABlAGwAcwBlACAAMQAgAGUAbgBkACAA";
        private const string PaperSource = "UwBOAEUAXwBQAGEAcABlAHIATABpAHMAdAAgAHAAbAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIABkAHQAIABvAG4AIABwAGwALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA9AGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB0AGEAdABlACAAcwB0ACAAbwBuACAAcABsAC4AUwB0AGEAdABlAEkARAA9AHMAdAAuAFMAdABhAHQAZQBJAEQA";
        private const string ExamUserQuery = "cwBlAGwAZQBjAHQAIABlAHUALgBVAHMAZQByAEkARAAsAHUAcwAuAFUAcwBlAHIAQwBvAGQAZQAgAGYAcgBvAG0AIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAGUAdQAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4AUwBfAFUAcwBlAHIAIAB1AHMAIABvAG4AIABlAHUALgBVAHMAZQByAEkARAA9AHUAcwAuAFUAcwBlAHIASQBEACAAdwBoAGUAcgBlACAAZQB1AC4AaQBzAHMAdABhAHIAdAA9ADAAIABhAG4AZAAgAGkAcwBzAHUAYgBtAGkAdAA9ADAAIABhAG4AZAAgAFAAYQBwAGUAcgBMAGkAcwB0AEkARAA9AA==";

        private string[] settings;
        private UserContext userContext;
        private string registeredUserKey;
        private bool isRegisteredUser;
        private UserDataAccess.SqlGateway gateway = new UserDataAccess.SqlGateway();
        private readonly Level level = Level.High;
        public readonly int MinimumLevel = 1;
        private int defaultState = 1;

        public DataService4(string[] settings)
        {
            this.settings = settings;
        }

        public DataService4(UserContext userContext)
        {
            this.userContext = userContext;
            this.gateway.Context = userContext;
        }

        public DataService4(string[] settings, UserContext userContext)
        {
            this.settings = settings;
            this.userContext = userContext;
            this.gateway.Context = userContext;
        }

        public DataService4()
        {
        }

        public bool IsRegisteredUser
        {
            get
            {
                return this.isRegisteredUser;
            }
            set
            {
                this.isRegisteredUser = value;
                this.registeredUserKey = this.isRegisteredUser ? StringUtil.FromBase64Text("") : "";
            }
        }

        public string GetNextSortNumber()
        {
            return this.gateway.GetNextSortNumber();
        }

        public void ChangeSortOrder(string paperListId, int sortNumber, string whereClause)
        {
            if (this.level == Level.High)
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text(PaperTable), StringUtil.FromBase64Text(PaperListKey), paperListId, StringUtil.FromBase64Text(SortColumn), sortNumber, whereClause);
                return;
            }
            QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text(PaperTable), StringUtil.FromBase64Text(PaperListKey), paperListId, StringUtil.FromBase64Text(SortColumn), -sortNumber, whereClause);
        }

        public void ChangeSortOrder(string paperListId, int sortNumber, TaskRecord record)
        {
            CommandSpec spec = this.BuildCommand(record);
            if (this.level == Level.High)
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text(PaperTable), StringUtil.FromBase64Text(PaperListKey), paperListId, StringUtil.FromBase64Text(SortColumn), sortNumber, spec.WhereClause, spec.Parameters);
                return;
            }
            QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text(PaperTable), StringUtil.FromBase64Text(PaperListKey), paperListId, StringUtil.FromBase64Text(SortColumn), -sortNumber, spec.WhereClause, spec.Parameters);
        }

        public string Insert(TaskRecord record)
        {
            if (string.IsNullOrEmpty(record.StateId))
            {
                record.StateId = this.defaultState.ToString();
            }
            string validation = this.gateway.ValidateInsert(record);
            if (!string.IsNullOrEmpty(validation))
            {
                return validation;
            }
            if (string.IsNullOrEmpty(record.UserId))
            {
                record.UserId = this.userContext.UserId;
            }
            SqlConnection connection = SqlHelper.CreateConnection();
            connection.Open();
            SqlTransaction transaction = connection.BeginTransaction();
            try
            {
                DatabaseHelper helper = new DatabaseHelper();
                record.SubjectCodes = helper.GetSubjectNames(transaction, record.SubjectText, StringUtil.FromBase64Text(SubjectSeparator));
                record.ExtraFilter = this.settings[2].Trim();
                string result = this.gateway.Insert(transaction, (SqlConnection) null, record);
                if (PasswordHasher.IsNumeric(result))
                {
                    record.PaperListId = result;
                }
                string message = this.gateway.SaveSections(transaction, record.PaperListId, record.Sections, StringUtil.FromBase64Text(NoValue));
                if (!IsError(message))
                {
                    message = this.gateway.ReplaceRules(transaction, record.PaperListId, record.Parameters, StringUtil.FromBase64Text(NoValue));
                }
                if (!IsError(message))
                {
                    message = this.gateway.SetExamUsers(transaction, record.PaperListId, record.Options, StringUtil.FromBase64Text(NoValue));
                }
                if (!IsError(message) && record.ResetFlag == StringUtil.FromBase64Text("MQA="))
                {
                    TaskRepository repository = new TaskRepository();
                    repository.Context = this.userContext;
                    message = repository.ResetState(transaction, record.PaperListId, StringUtil.FromBase64Text("MAA="), StringUtil.FromBase64Text("MAA="));
                }
                if (IsError(message))
                {
                    result = message;
                }
                if (IsError(result))
                {
                    transaction.Rollback();
                    return result;
                }
                if (StringUtil.FromBase64Text("") != record.SourcePaperListId)
                {
                    transaction.Rollback();
                    return StringUtil.FromBase64Text("");
                }
                transaction.Commit();
                return result;
            }
            catch (Exception exception)
            {
                transaction.Rollback();
                return exception.Message;
            }
            finally
            {
                connection.Close();
            }
        }

        public void WriteHtmlReport(string paperListId, string paperType, HttpResponse response)
        {
            string query;
            if (paperType == StringUtil.FromBase64Text("ZQByAHIAbwByAFAAYQBwAGUAcgA="))
            {
                query = string.Concat(StringUtil.FromBase64Text(ExamUserQuery), "@PaperListID", StringUtil.FromBase64Text("IABhAG4AZAAgAEUAeABhAG0AVQBzAGUAcgBQAGEAcABlAHIASQBEAD0ALQAxAA=="));
            }
            else if (paperType == StringUtil.FromBase64Text(""))
            {
                query = string.Concat(StringUtil.FromBase64Text(ExamUserQuery), "@PaperListID", StringUtil.FromBase64Text("IABhAG4AZAAgAEUAeABhAG0AVQBzAGUAcgBQAGEAcABlAHIASQBEAD0AMAA="));
            }
            else if (paperType == StringUtil.FromBase64Text(""))
            {
                query = string.Concat(StringUtil.FromBase64Text(ExamUserQuery), "@PaperListID");
            }
            else
            {
                response.Write(StringUtil.FromBase64Text(""));
                return;
            }

            SqlConnection connection = SqlHelper.CreateConnection();
            connection.Open();
            SqlTransaction transaction = null;
            TaskRepository repository = new TaskRepository();
            repository.Context = this.userContext;
            StringBuilder builder = new StringBuilder();
            try
            {
                try
                {
                    DataTable table = FillTable(SqlHelper.CreateConnection(), query, new SqlParameter("@PaperListID", paperListId));
                    int count = table.Rows.Count;
                    for (int i = 0; i < count; i++)
                    {
                        string userId = table.Rows[i][0].ToString();
                        string userCode = table.Rows[i][1].ToString();
                        response.Write(string.Concat(new object[] { StringUtil.FromBase64Text("PABzAGMAcgBpAHAAdAA+AHAAYQByAGUAbgB0AC4AXwBzAGkAKAAiAB91EGLbj6Ze"), i + 1, '/', count, StringUtil.FromBase64Text(""), HttpUtility.JavaScriptStringEncode(userCode), StringUtil.FromBase64Text("LgAuAC4AIgApADsAPAAvAHMAYwByAGkAcAB0AD4A") }));
                        response.Flush();
                        try
                        {
                            transaction = connection.BeginTransaction();
                            string message = repository.ResetState(transaction, paperListId, userId, StringUtil.FromBase64Text("MAA="));
                            if (string.IsNullOrEmpty(message))
                            {
                                transaction.Commit();
                            }
                            else
                            {
                                transaction.Rollback();
                                builder.Append(string.Concat(new object[] { ',', userId, '|', PasswordHasher.EscapeScript(message) }));
                                ResetExamUser(connection, paperListId, userId);
                            }
                        }
                        catch (Exception exception)
                        {
                            transaction.Rollback();
                            builder.Append(string.Concat(new object[] { ',', userId, StringUtil.FromBase64Text("fADRUx91GZXviwz/"), PasswordHasher.EscapeScript(exception.Message) }));
                            ResetExamUser(connection, paperListId, userId);
                        }
                    }
                    if (builder.Length == 0)
                    {
                        builder.Insert(0, StringUtil.FromBase64Text("MAAsAGdiTIgQYp9S"));
                    }
                    else
                    {
                        builder.Insert(0, StringUtil.FromBase64Text(""));
                    }
                }
                catch (Exception exception)
                {
                    builder.Insert(0, string.Concat(StringUtil.FromBase64Text("MQAsAGdiTIgxWSWN"), PasswordHasher.EscapeScript(exception.Message)));
                }
            }
            finally
            {
                if (connection != null)
                {
                    connection.Close();
                }
            }
            response.Write(string.Concat(StringUtil.FromBase64Text("PABzAGMAcgBpAHAAdAA+AHAAYQByAGUAbgB0AC4AXwBzAGUAKAAiAA=="), builder.ToString(), StringUtil.FromBase64Text("IgApADsAPAAvAHMAYwByAGkAcAB0AD4A")));
            response.Flush();
        }

        public string SaveRecord(TaskRecord record)
        {
            if (string.IsNullOrEmpty(record.ModifiedDate))
            {
                record.ModifiedDate = DateTime.Now.ToString(StringUtil.FromBase64Text(DateFormat));
            }
            if (string.IsNullOrEmpty(record.UserId))
            {
                record.UserId = this.userContext.UserId;
            }
            SqlConnection connection = SqlHelper.CreateConnection();
            connection.Open();
            SqlTransaction transaction = connection.BeginTransaction();
            try
            {
                string result = this.gateway.Update(transaction, (SqlConnection) null, record);
                ExecuteCommand(connection, transaction, string.Concat(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABzAG4AZQBfAGUAeABhAG0AdQBzAGUAcgAgAHMAZQB0ACAAVABpAG0AZQBMAGUAbgBnAHQAaAA9AA=="), "@TimeLength", StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIABQAGEAcABlAHIATABpAHMAdABJAEQAPQA="), "@PaperListID"), new SqlParameter("@TimeLength", record.TimeLength), new SqlParameter("@PaperListID", record.PaperListId));
                if (string.IsNullOrEmpty(result))
                {
                    result = this.gateway.ReplaceRules(transaction, record.PaperListId, record.Parameters, record.SourcePaperListId);
                }
                if (string.IsNullOrEmpty(result))
                {
                    transaction.Commit();
                }
                else
                {
                    transaction.Rollback();
                }
                return result;
            }
            catch (Exception exception)
            {
                transaction.Rollback();
                return exception.Message;
            }
            finally
            {
                connection.Close();
            }
        }

        public string Update(TaskRecord record)
        {
            string message = this.gateway.ValidateUpdate(record);
            if (!string.IsNullOrEmpty(message))
            {
                return message;
            }
            if (!this.gateway.HasNoExaminees(record.PaperListId))
            {
                return StringUtil.FromBase64Text("");
            }
            if (string.IsNullOrEmpty(record.ModifiedDate))
            {
                record.ModifiedDate = DateTime.Now.ToString(StringUtil.FromBase64Text(DateFormat));
            }
            if (string.IsNullOrEmpty(record.UserId))
            {
                record.UserId = this.userContext.UserId;
            }
            SqlConnection connection = SqlHelper.CreateConnection();
            connection.Open();
            SqlTransaction transaction = connection.BeginTransaction();
            try
            {
                DatabaseHelper helper = new DatabaseHelper();
                record.SubjectCodes = helper.GetSubjectNames(transaction, record.SubjectText, StringUtil.FromBase64Text(SubjectSeparator));
                string result = this.gateway.Update(transaction, (SqlConnection) null, record);
                if (record.PaperListId != record.SourcePaperListId && string.IsNullOrEmpty(result))
                {
                    result = this.gateway.ChangeId(transaction, record.PaperListId, record.SourcePaperListId);
                }
                if (string.IsNullOrEmpty(result))
                {
                    result = this.gateway.SaveSections(transaction, record.PaperListId, record.Sections, record.SourcePaperListId);
                }
                if (string.IsNullOrEmpty(result))
                {
                    result = this.gateway.ReplaceRules(transaction, record.PaperListId, record.Parameters, record.SourcePaperListId);
                }
                if (string.IsNullOrEmpty(result))
                {
                    result = this.gateway.SetExamUsers(transaction, record.PaperListId, record.Options, record.SourcePaperListId);
                }
                if (string.IsNullOrEmpty(result) && record.ResetFlag == StringUtil.FromBase64Text("MQA="))
                {
                    TaskRepository repository = new TaskRepository();
                    repository.Context = this.userContext;
                    result = repository.ResetState(transaction, record.PaperListId, StringUtil.FromBase64Text("MAA="), StringUtil.FromBase64Text("MAA="));
                }
                if (string.IsNullOrEmpty(result))
                {
                    transaction.Commit();
                }
                else
                {
                    transaction.Rollback();
                }
                return result;
            }
            catch (Exception exception)
            {
                transaction.Rollback();
                return exception.Message;
            }
            finally
            {
                connection.Close();
            }
        }

        public string Delete(string key)
        {
            if (!this.gateway.HasNoExaminees(key))
            {
                return StringUtil.FromBase64Text("");
            }
            return this.gateway.Delete(key);
        }

        public bool HasValue(string key)
        {
            return this.gateway.HasNoExaminees(key);
        }

        public string Lookup(string key, string option)
        {
            return this.gateway.SetExamUsers(key, option);
        }

        public string DeleteOrSetState(string keys, string batchType)
        {
            if (string.IsNullOrEmpty(batchType))
            {
                return StringUtil.FromBase64Text("");
            }
            string[] items = keys.Split(new char[] { ',' });
            using (SqlConnection connection = SqlHelper.CreateConnection())
            {
                StringBuilder builder = new StringBuilder();
                connection.Open();
                SqlTransaction transaction = connection.BeginTransaction();
                try
                {
                    for (int i = 0; i < items.Length; i++)
                    {
                        string result;
                        if (batchType == StringUtil.FromBase64Text("OQA5AA=="))
                        {
                            result = this.gateway.Delete(transaction, items[i]);
                            if (!string.IsNullOrEmpty(result))
                            {
                                transaction.Rollback();
                                return result;
                            }
                        }
                        else
                        {
                            result = this.gateway.UpdateState(transaction, items[i], batchType);
                        }
                        if (!string.IsNullOrEmpty(result))
                        {
                            builder.AppendLine(string.Concat(StringUtil.FromBase64Text("cGVuYw=="), items[i], StringUtil.FromBase64Text(""), result));
                        }
                    }
                    transaction.Commit();
                }
                catch (Exception exception)
                {
                    transaction.Rollback();
                    return exception.Message;
                }
                if (builder.Length != 0)
                {
                    builder.Insert(0, StringUtil.FromBase64Text(""));
                }
                return builder.ToString();
            }
        }

        public TaskRecord Load(string key)
        {
            this.gateway.IsRegisteredUser = this.isRegisteredUser;
            return this.gateway.Load((SqlTransaction) null, key);
        }

        public string Count(TaskRecord record)
        {
            CommandSpec spec = this.BuildCommand(record);
            return this.gateway.Count(spec.WhereClause, spec.Parameters);
        }

        public DataSet QueryDataSet(TaskRecord record, int startRow, int pageSize)
        {
            CommandSpec spec = this.BuildCommand(record);
            return this.gateway.QueryDataSet(StringUtil.FromBase64Text(PaperColumnsWithEditFlag), StringUtil.FromBase64Text(PaperSource), spec.WhereClause, spec.Parameters, startRow, pageSize, StringUtil.FromBase64Text(PaperListKey), this.level);
        }

        public DataSet QueryPageData(TaskRecord record, int startRow, int pageSize)
        {
            CommandSpec spec = this.BuildCommand(record);
            return this.gateway.QueryDataSet(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text("UwBOAEUAXwBQAGEAcABlAHIATABpAHMAdAAgAHAAbAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIABkAHQAIABvAG4AIABwAGwALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA9AGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAA0ACgBsAGUAZgB0ACAAagBvAGkAbgAgACgADQAKAHMAZQBsAGUAYwB0ACAAcABhAHAAZQByAGwAaQBzAHQAaQBkACwAIABjAG8AdQBuAHQAKAAqACkAQQBsAGwARQB4AGEAbQAsAA0ACgBTAFUATQAoAGMAYQBzAGUAIAB3AGgAZQBuACAASQBzAFMAdABhAHIAdAA9ADAAIABhAG4AZAAgAEkAcwBTAHUAYgBtAGkAdAA9ADAAIAB0AGgAZQBuACAAMQAgAGUAbABzAGUAIAAwACAAZQBuAGQAKQBOAG8AdABFAHgAYQBtACwADQAKAFMAVQBNACgAYwBhAHMAZQAgAHcAaABlAG4AIABJAHMAUwB0AGEAcgB0ADwAPgAwACAAYQBuAGQAIABJAHMAUwB1AGIAbQBpAHQAPQAwACAAdABoAGUAbgAgADEAIABlAGwAcwBlACAAMAAgAGUAbgBkACkAZQB4AGEAbQBpAG4AZwAsAA0ACgBTAFUATQAoAGMAYQBzAGUAIAB3AGgAZQBuACAASQBzAFMAdABhAHIAdAA8AD4AMAAgAGEAbgBkACAASQBzAFMAdQBiAG0AaQB0ADwAPgAwACAAdABoAGUAbgAgADEAIABlAGwAcwBlACAAMAAgAGUAbgBkACkAZQB4AGEAbQBlAGQAIAANAAoAZgByAG8AbQAgAFMATgBFAF8ARQB4AGEAbQBVAHMAZQByACAAZwByAG8AdQBwACAAYgB5ACAAUABhAHAAZQByAEwAaQBzAHQASQBEAA0ACgApAGEAYQAgAG8AbgAgAHAAbAAuAFAAYQBwAGUAcgBMAGkAcwB0AEkARAA9AGEAYQAuAFAAYQBwAGUAcgBMAGkAcwB0AEkARAA="), spec.WhereClause, spec.Parameters, startRow, pageSize, StringUtil.FromBase64Text(PaperListKey), this.level);
        }

        public DataSet QueryDataSet(TaskRecord record, int startRow, int pageSize, string sortKey, Level queryLevel)
        {
            CommandSpec spec = this.BuildCommand(record);
            return this.gateway.QueryDataSet(StringUtil.FromBase64Text(PaperColumns), StringUtil.FromBase64Text(PaperSource), spec.WhereClause, spec.Parameters, startRow, pageSize, sortKey, queryLevel);
        }

        public DataSet QueryDataSet(TaskRecord record)
        {
            CommandSpec spec = this.BuildCommand(record);
            return this.gateway.QueryDataSet(StringUtil.FromBase64Text(PaperColumns), StringUtil.FromBase64Text(PaperSource), spec.WhereClause, spec.Parameters);
        }

        public DataSet QueryByKey(string paperListId)
        {
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIATABpAHMAdABJAEQA"), (object) paperListId);
            return this.gateway.QueryDataSet(StringUtil.FromBase64Text(PaperColumns), StringUtil.FromBase64Text(PaperSource), StringUtil.FromBase64Text("cABsAC4AUABhAHAAZQByAEwAaQBzAHQASQBEACAAPQBAAFAAYQBwAGUAcgBMAGkAcwB0AEkARAA="), parameters);
        }

        public DataSet QueryFiltered(TaskRecord record, int startRow, int pageSize, string filter)
        {
            CommandSpec spec = this.BuildCommand(record);
            return this.gateway.QueryFiltered(StringUtil.FromBase64Text(PaperColumns), StringUtil.FromBase64Text(PaperSource), spec.WhereClause, spec.Parameters, startRow, pageSize, filter);
        }

        /// <summary>The question types with the paper's count and score of each (ExamAdmin/PaperList.aspx.cs).</summary>
        public DataSet LoadSections(string paperListId)
        {
            return this.gateway.LoadSections(paperListId);
        }

        /// <summary>The count of questions in the bank of each question type (ExamAdmin/PaperList.aspx.cs).</summary>
        public DataSet CountBankQuestions()
        {
            return this.gateway.CountBankQuestions();
        }

        public string Translate(string key)
        {
            return this.gateway.GetPaperName(key);
        }

        private CommandSpec BuildCommand(TaskRecord record)
        {
            ArrayList parameters = new ArrayList(6);
            StringBuilder builder = new StringBuilder();
            SqlParameter parameter;
            if (!PasswordHasher.AreEqual(record.StateId, StringUtil.FromBase64Text(NoValue)))
            {
                parameter = new SqlParameter(StringUtil.FromBase64Text("QABTAHQAYQB0AGUASQBEAA=="), SqlDbType.Int, 32);
                parameter.Value = record.StateId;
                parameters.Add(parameter);
                builder.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAHAAbAAuAFMAdABhAHQAZQBJAEQAIAA9ACAAQABTAHQAYQB0AGUASQBEAA=="));
            }
            if (!PasswordHasher.AreEqual(record.DifficultyId, StringUtil.FromBase64Text("MAA=")))
            {
                parameter = new SqlParameter(StringUtil.FromBase64Text(""), SqlDbType.Int, 32);
                parameter.Value = record.DifficultyId;
                parameters.Add(parameter);
                builder.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAHAAbAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACAAPQAgAEAARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA"));
            }
            if (!string.IsNullOrEmpty(record.PeriodStart))
            {
                parameter = new SqlParameter(StringUtil.FromBase64Text("QABQAGUAcgBpAG8AZABTAHQAYQByAHQA"), SqlDbType.DateTime, 32);
                parameter.Value = record.PeriodStart;
                parameters.Add(parameter);
                builder.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGQAYQB0AGUAZABpAGYAZgAoAHMALABwAGwALgBQAGUAcgBpAG8AZABTAHQAYQByAHQALABAAFAAZQByAGkAbwBkAFMAdABhAHIAdAApADwAPQAwAA=="));
            }
            if (!string.IsNullOrEmpty(record.PeriodEnd))
            {
                parameter = new SqlParameter(StringUtil.FromBase64Text("QABQAGUAcgBpAG8AZABFAG4AZAA="), SqlDbType.DateTime, 32);
                parameter.Value = record.PeriodEnd;
                parameters.Add(parameter);
                builder.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGQAYQB0AGUAZABpAGYAZgAoAHMALABwAGwALgBQAGUAcgBpAG8AZABFAG4AZAAsAEAAUABlAHIAaQBvAGQARQBuAGQAKQA8AD0AMAA="));
            }
            if (!string.IsNullOrEmpty(record.CheckUserId))
            {
                parameter = new SqlParameter(StringUtil.FromBase64Text("QABDAGgAZQBjAGsAVQBzAGUAcgBJAEQA"), SqlDbType.Int, 32);
                parameter.Value = record.CheckUserId;
                parameters.Add(parameter);
                builder.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEMAaABlAGMAawBVAHMAZQByAEkARAA9AEAAQwBoAGUAYwBrAFUAcwBlAHIASQBEAA=="));
            }
            if (!string.IsNullOrEmpty(record.BankTypeId))
            {
                parameter = new SqlParameter(StringUtil.FromBase64Text("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), SqlDbType.Int, 32);
                parameter.Value = record.BankTypeId;
                parameters.Add(parameter);
                builder.Append(StringUtil.FromBase64Text("IABhAG4AZAAgACgAQgBhAG4AawBUAHkAcABlAEkARAAgACYAIABAAEIAYQBuAGsAVAB5AHAAZQBJAEQAKQA9AEAAQgBhAG4AawBUAHkAcABlAEkARAA="));
            }
            if (!string.IsNullOrEmpty(record.PaperName))
            {
                parameter = new SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIATgBhAG0AZQA="), SqlDbType.VarChar, 32);
                parameter.Value = record.PaperName;
                parameters.Add(parameter);
                builder.Append(StringUtil.FromBase64Text("") + (this.settings == null ? "" : this.settings[12]) + StringUtil.FromBase64Text("JwArAEAAUABhAHAAZQByAE4AYQBtAGUAKwAnACUAJwA="));
            }
            if (!string.IsNullOrEmpty(record.ExtraFilter))
            {
                builder.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAA==") + record.ExtraFilter);
            }
            if (builder.Length > 1)
            {
                builder.Remove(0, 4);
            }
            CommandSpec spec = new CommandSpec();
            spec.WhereClause = builder.ToString();
            spec.Parameters = (SqlParameter[]) parameters.ToArray(typeof(SqlParameter));
            parameters.Clear();
            parameters.TrimToSize();
            return spec;
        }

        public string ExportRows(string keys, string exportType)
        {
            TaskRepository repository = new TaskRepository();
            repository.Context = this.userContext;
            if (!repository.IsExportable(exportType))
            {
                return StringUtil.FromBase64Text("qGChbAln5YtjaEho3GeEdkNnUJY=");
            }
            string column = StringUtil.FromBase64Text("ZQB4AGEAbQB1AHMAZQByAGkAZAA=");
            StringBuilder builder = new StringBuilder();
            SqlDataReader reader = null;
            try
            {
                builder.Append(string.Concat(StringUtil.FromBase64Text(""), column, StringUtil.FromBase64Text("LABwAGEAcABlAHIAbABpAHMAdABJAEQAIABmAHIAbwBtACAAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAGUAdQAgAHcAaABlAHIAZQAgAC8AKgBpAHMAcwB0AGEAcgB0AD0AMQAgAGEAbgBkACAAaQBzAHMAdQBiAG0AaQB0AD0AMQAgAGEAbgBkACoALwAgACgA")));
                string[] items = keys.Split(new char[] { ',' });
                SqlParameter[] parameters = new SqlParameter[items.Length];
                for (int i = 0; i < items.Length; i++)
                {
                    string parameterName = "@Key" + i;
                    parameters[i] = new SqlParameter(parameterName, items[i]);
                    if (i == 0)
                    {
                        builder.Append(string.Concat(StringUtil.FromBase64Text(""), parameterName));
                    }
                    else
                    {
                        builder.Append(string.Concat(StringUtil.FromBase64Text(""), parameterName));
                    }
                }
                builder.Append(StringUtil.FromBase64Text("KQA="));
                SqlConnection connection = SqlHelper.CreateConnection();
                try
                {
                    SqlCommand command = new SqlCommand(builder.ToString(), connection);
                    command.CommandType = CommandType.Text;
                    command.Parameters.AddRange(parameters);
                    connection.Open();
                    reader = command.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch
                {
                    connection.Close();
                    throw;
                }
                builder.Remove(0, builder.Length);
                int rowCount = 0;
                string result;
                while (reader.Read())
                {
                    rowCount++;
                    result = repository.ExportItem(null, reader[column].ToString(), exportType, StringUtil.FromBase64Text(""));
                    if (!string.IsNullOrEmpty(result))
                    {
                        builder.AppendLine(string.Concat(new string[] { StringUtil.FromBase64Text("1Yt3UyAA"), reader[StringUtil.FromBase64Text("")].ToString(), StringUtil.FromBase64Text("IAAtTgOAH3UgAA=="), reader[column].ToString(), StringUtil.FromBase64Text(""), result }));
                    }
                }
                if (rowCount == 0)
                {
                    for (int i = 0; i < items.Length; i++)
                    {
                        result = repository.ExportItem(null, items[i], exportType, StringUtil.FromBase64Text("UABhAHAAZQByAEYAaQBuAGkAcwBoAFQAbwBGAGkAbABlAA=="));
                        if (!string.IsNullOrEmpty(result))
                        {
                            builder.AppendLine(string.Concat(StringUtil.FromBase64Text("cGVuYw=="), exportType, StringUtil.FromBase64Text(""), result));
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                return string.Concat(StringUtil.FromBase64Text("Z2JMiNFTH3UZle+LDP8Zle+LiG1vYBr/"), exception.Message);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return builder.ToString();
        }

        private static bool IsError(string value)
        {
            return !string.IsNullOrEmpty(value) && !PasswordHasher.IsNumeric(value);
        }

        private static void ResetExamUser(SqlConnection connection, string paperListId, string userId)
        {
            ExecuteCommand(connection, null, string.Concat(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABzAG4AZQBfAGUAeABhAG0AdQBzAGUAcgAgAHMAZQB0ACAARQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgBJAEQAPQAtADEAIAB3AGgAZQByAGUAIABwAGEAcABlAHIAbABpAHMAdABpAGQAPQA="), "@PaperListID", StringUtil.FromBase64Text("IABhAG4AZAAgAHUAcwBlAHIAaQBkAD0A"), "@UserID"), new SqlParameter("@PaperListID", paperListId), new SqlParameter("@UserID", userId));
        }

        private static DataTable FillTable(SqlConnection connection, string commandText, params SqlParameter[] parameters)
        {
            using (SqlCommand command = new SqlCommand(commandText, connection))
            using (SqlDataAdapter adapter = new SqlDataAdapter(command))
            {
                command.Parameters.AddRange(parameters);
                DataSet data = new DataSet();
                adapter.Fill(data);
                return data.Tables[0];
            }
        }

        private static void ExecuteCommand(SqlConnection connection, SqlTransaction transaction, string commandText, params SqlParameter[] parameters)
        {
            using (SqlCommand command = new SqlCommand(commandText, connection, transaction))
            {
                command.Parameters.AddRange(parameters);
                command.ExecuteNonQuery();
            }
        }
    }
}
