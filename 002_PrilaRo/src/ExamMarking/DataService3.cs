using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Models;
using App.Data2;
using UserDataAccess;

namespace ExamMarking
{
    public class DataService3
    {
        private readonly App.Data2.Level level = App.Data2.Level.High;

        private DataAccessor3 accessor = new DataAccessor3();

        public readonly int RetryLimit = 0;

        public DataService3(string[] codes)
        {
            subjectCodes = codes;
        }
        private string[] subjectCodes;

        public DataService3(UserContext context)
        {
            userContext = context;
        }

        public DataService3(string[] codes, UserContext context)
        {
            subjectCodes = codes;
            userContext = context;
        }

        public DataService3()
        {
        }

        private UserContext userContext;

        static DataService3()
        {
        }

        public string GetNewId()
        {
            return accessor.GetConnectionString();
        }

        public void ChangeSortOrder(string id, int offset, string filter)
        {
            switch(level)
            {
                case App.Data2.Level.High:
                    App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEUAZABpAHQAVQBzAGUAcgAgAHIAYwBlAA=="), StringUtil.FromBase64Text("SQBEAA=="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), offset, filter);
                    break;
                default:
                    App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEUAZABpAHQAVQBzAGUAcgAgAHIAYwBlAA=="), StringUtil.FromBase64Text("SQBEAA=="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -offset, filter);
                    break;
            }
        }

        public void ChangeSortOrder(string id, int offset, QueryRequest6 request)
        {
            CommandSpec dbValue = BuildCommandSpec(request);
            switch(level)
            {
                case App.Data2.Level.High:
                    App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEUAZABpAHQAVQBzAGUAcgAgAHIAYwBlAA=="), StringUtil.FromBase64Text("SQBEAA=="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), offset, dbValue.CommandText, dbValue.Parameters);
                    break;
                default:
                    App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEUAZABpAHQAVQBzAGUAcgAgAHIAYwBlAA=="), StringUtil.FromBase64Text("SQBEAA=="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -offset, dbValue.CommandText, dbValue.Parameters);
                    break;
            }
        }

        public string Insert(QueryRequest6 request)
        {
            string str = accessor.ValidateInsert(request);
            while(string.IsNullOrEmpty(str))
            {
                if (string.IsNullOrEmpty(request.UserId)) 
                    request.UserId = userContext.UserId;
                SqlConnection dataConnection = App.Data2.SqlHelper.CreateConnection();
                dataConnection.Open();
                try
                {
                    return accessor.Insert(dataConnection, request);
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
                finally
                {
                    dataConnection.Close();
                }
            }
            return str;
        }

        public string Update(QueryRequest6 request)
        {
            string listTableName = accessor.ValidateUpdate(request);
            while (String.IsNullOrEmpty(listTableName))
            {
                if (string.IsNullOrEmpty(request.UserId)) 
                    request.UserId = userContext.UserId;
                SqlConnection dataConnection;
                dataConnection = App.Data2.SqlHelper.CreateConnection();
                dataConnection.Open();
                SqlTransaction dataTransaction = dataConnection.BeginTransaction();
                try
                {
                    listTableName = accessor.Update(dataTransaction, request);
                    if (request.OriginalCode != request.CurrentCode && string.IsNullOrEmpty(listTableName))
                    {
                        listTableName = accessor.ChangeId(dataTransaction, request.OriginalCode, request.CurrentCode);
                    }

                    if (!string.IsNullOrEmpty(listTableName))
                    {
                        dataTransaction.Rollback();
                        return listTableName;
                    }

                    dataTransaction.Commit();
                }
                catch (Exception ex)
                {
                    dataTransaction.Rollback();
                    return ex.Message;
                }
                finally
                {
                    dataConnection.Close();
                }

                return listTableName;
            }
            return listTableName;
        }

        public string Delete(string text)
        {
            return accessor.Delete(text);
        }

        public string DeleteOrSetState(string values, string type)
        {
            while (!string.IsNullOrEmpty(type))
            {
                string[] peng = values.Split(new char[] { ',' });
                using (SqlConnection dataConnection = App.Data2.SqlHelper.CreateConnection())
                {
                    StringBuilder userId = new StringBuilder();
                    dataConnection.Open();
                    SqlTransaction dataTransaction = dataConnection.BeginTransaction();
                    try
                    {
                        for (int i = 0; i < peng.Length; i++)
                        {
                            if (type == StringUtil.FromBase64Text("OQA5AA=="))
                            {
                                string error = accessor.DeleteRecord(dataTransaction, peng[i]);
                                if (!string.IsNullOrEmpty(error))
                                {
                                    dataTransaction.Rollback();
                                    return error;
                                }
                            }
                            else
                            {
                                string jacky = accessor.UpdateState(dataTransaction, peng[i], type);
                                if (!string.IsNullOrEmpty(jacky))
                                {
                                    userId.AppendLine(StringUtil.FromBase64Text("cGVuYw==") + peng[i] + "" + jacky);
                                }
                            }
                        }
                        dataTransaction.Commit();

                    }
                    catch (Exception ex)
                    {
                        dataTransaction.Rollback();
                        return ex.Message;
                    }
                    if (userId.Length != 0) userId.Insert(0, "");
                    return userId.ToString();
                }
            }
            return "";
        }

        public QueryRequest6 Load(string text)
        {
            return accessor.Load(text);
        }

        public string Count(QueryRequest6 request)
        {
            CommandSpec dbValue = this.BuildCommandSpec(request);
            return accessor.Count(dbValue.CommandText,dbValue.Parameters);
        }

        public DataSet QueryDataSetPage(QueryRequest6 request, int pageIndex, int pageSize)
        { 
            CommandSpec dbValue = this.BuildCommandSpec(request);
            return accessor.QueryDataSet("", StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEUAZABpAHQAVQBzAGUAcgAgAHIAYwBlAA=="), dbValue.CommandText, dbValue.Parameters, pageIndex, pageSize, StringUtil.FromBase64Text("SQBEAA=="), level);
        }

        public DataSet QueryDataSetPageWithMode(QueryRequest6 request, int pageIndex, int pageSize, string searchCondition, App.Data2.Level mode)
        {
            CommandSpec dbValue = this.BuildCommandSpec(request);
            return accessor.QueryDataSet("", StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEUAZABpAHQAVQBzAGUAcgAgAHIAYwBlAA=="), dbValue.CommandText, dbValue.Parameters, pageIndex, pageSize, searchCondition, mode);
        }

        public DataSet QueryDataSet(QueryRequest6 request)
        {
            CommandSpec dbValue = this.BuildCommandSpec(request);
            return accessor.QueryDataSet("", StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEUAZABpAHQAVQBzAGUAcgAgAHIAYwBlAA=="), dbValue.CommandText, dbValue.Parameters);
        }

        public DataSet QueryDataSetById(string id)
        {
            return accessor.QueryDataSet("", StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEUAZABpAHQAVQBzAGUAcgAgAHIAYwBlAA=="), StringUtil.FromBase64Text("cgBjAGUALgBJAEQAIAA9AEAASQBEAA=="),
                new SqlParameter[]
                {
                    new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id)
                });
        }

        public DataSet QueryDataSetWithCommand(QueryRequest6 request, int pageIndex, int pageSize, string orderBy)
        {
            CommandSpec dbValue = this.BuildCommandSpec(request);
            return accessor.QueryDataSetWithCommand("", StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AQwBvAHUAcgBzAGUAQwBsAGEAcwBzAEUAZABpAHQAVQBzAGUAcgAgAHIAYwBlAA=="), dbValue.CommandText, dbValue.Parameters, pageIndex, pageSize, orderBy);
        }

        private CommandSpec BuildCommandSpec(QueryRequest6 request)
        {
            CommandSpec res = new CommandSpec();
            return res;
        }
    }

    
}
