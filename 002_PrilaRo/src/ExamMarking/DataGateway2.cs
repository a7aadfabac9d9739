namespace ExamMarking
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using Models;
    using UserDataAccess;
    using SqlHelper = App.Data2.SqlHelper;
    using App.Data2;

    public class DataGateway2
    {
        public DataGateway2()
        {
        }

        public DataGateway2(string[] columns)
        {
            this.columns = columns;
        }

        public DataGateway2(UserContext userContext)
        {
            this.userContext = userContext;
        }

        public DataGateway2(string[] columns, UserContext userContext)
        {
            this.columns = columns;
            this.userContext = userContext;
        }

        public string GetNewId()
        {
            return this.dataAccess.GetNextSortNumber();
        }

        public void ChangeSortOrder(string id, int sortNumber, string condition)
        {
            switch (this.level)
            {
                case Level.High:
                    QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVAB5AHAAZQBkAFAAYQBwAGUAcgBVAHMAZQByACAAcgB0AHAAeQA="), StringUtil.FromBase64Text("SQBEAA=="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), sortNumber, condition);
                    return;

                default:
                    QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVAB5AHAAZQBkAFAAYQBwAGUAcgBVAHMAZQByACAAcgB0AHAAeQA="), StringUtil.FromBase64Text("SQBEAA=="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -sortNumber, condition);
                    return;
            }
        }

        public void ChangeSortOrder(string id, int sortNumber, RequestInfo request)
        {
            CommandSpec t = this.BuildCommandSpec(request);
            switch (this.level)
            {
                case Level.High:
                    QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVAB5AHAAZQBkAFAAYQBwAGUAcgBVAHMAZQByACAAcgB0AHAAeQA="), StringUtil.FromBase64Text("SQBEAA=="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), sortNumber, t.CommandText, t.Parameters);
                    return;

                default:
                    QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVAB5AHAAZQBkAFAAYQBwAGUAcgBVAHMAZQByACAAcgB0AHAAeQA="), StringUtil.FromBase64Text("SQBEAA=="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -sortNumber, t.CommandText, t.Parameters);
                    return;
            }
        }

        public string Insert(RequestInfo request)
        {
            string str = this.dataAccess.ValidateInsert(request);
            if (!string.IsNullOrEmpty(str))
            {
                return str;
            }
            if (string.IsNullOrEmpty(request.UserId))
            {
                request.UserId = this.userContext.UserId;
            }
            SqlConnection connection = SqlHelper.CreateConnection();
            connection.Open();
            try
            {
                return this.dataAccess.Insert(connection, request);
            }
            catch (Exception exception)
            {
                return exception.Message;
            }
            finally
            {
                connection.Close();
            }
        }

        public string Update(RequestInfo request)
        {
            string str = this.dataAccess.ValidateUpdate(request);
            if (!string.IsNullOrEmpty(str))
            {
                return str;
            }
            if (string.IsNullOrEmpty(request.UserId))
            {
                request.UserId = this.userContext.UserId;
            }
            SqlConnection connection = SqlHelper.CreateConnection();
            connection.Open();
            SqlTransaction transaction = connection.BeginTransaction();
            try
            {
                str = this.dataAccess.Update(transaction, request);
                if (request.OldId != request.NewId && string.IsNullOrEmpty(str))
                {
                    str = this.dataAccess.ChangeId(transaction, request.OldId, request.NewId);
                }
                if (string.IsNullOrEmpty(str))
                {
                    transaction.Commit();
                }
                else
                {
                    transaction.Rollback();
                }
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
            return str;
        }

        public string Delete(string text)
        {
            return this.dataAccess.Delete(text);
        }

        public string DeleteOrSetState(string ids, string operation)
        {
            if (!string.IsNullOrEmpty(operation))
            {
                string[] separator = ids.Split(new char[] { ',' });
                int length = separator.Length;
                SqlConnection connection = SqlHelper.CreateConnection();
                try
                {
                    StringBuilder builder = new StringBuilder();
                    connection.Open();
                    SqlTransaction tran = connection.BeginTransaction();
                    try
                    {
                        for (int i = 0; i < length; i++)
                        {
                            string str;
                            if (operation == StringUtil.FromBase64Text("OQA5AA=="))
                            {
                                str = this.dataAccess.Delete(tran, separator[i]);
                                if (!string.IsNullOrEmpty(str))
                                {
                                    tran.Rollback();
                                    return str;
                                }
                            }
                            else
                            {
                                str = this.dataAccess.UpdateState(tran, separator[i], operation);
                            }
                            if (!string.IsNullOrEmpty(str))
                            {
                                builder.AppendLine(StringUtil.FromBase64Text("cGVuYw==") + separator[i] + StringUtil.FromBase64Text("") + str);
                            }
                        }
                        tran.Commit();
                    }
                    catch (Exception ex)
                    {
                        tran.Rollback();
                        return ex.Message;
                    }
                    if (builder.Length != 0)
                    {
                        builder.Insert(0, StringUtil.FromBase64Text(""));
                    }
                    return builder.ToString();
                }
                finally
                {
                    if (connection != null)
                    {
                        connection.Dispose();
                    }
                }
            }
            return StringUtil.FromBase64Text("");
        }

        public RequestInfo Load(string text)
        {
            return this.dataAccess.Load(text);
        }

        public string Count(RequestInfo request)
        {
            CommandSpec t = this.BuildCommandSpec(request);
            return this.dataAccess.Count(t.CommandText, t.Parameters);
        }

        public DataSet Fill(RequestInfo request, int pageIndex, int pageSize)
        {
            CommandSpec t = this.BuildCommandSpec(request);
            return this.dataAccess.Fill(StringUtil.FromBase64Text("cgB0AHAAeQAuAEkARAA="), StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVAB5AHAAZQBkAFAAYQBwAGUAcgBVAHMAZQByACAAcgB0AHAAeQA="), t.CommandText, t.Parameters, pageIndex, pageSize, StringUtil.FromBase64Text("SQBEAA=="), this.level);
        }

        public DataSet Fill(RequestInfo request, int pageIndex, int pageSize, string keyField, Level level)
        {
            CommandSpec t = this.BuildCommandSpec(request);
            return this.dataAccess.Fill(StringUtil.FromBase64Text("cgB0AHAAeQAuAEkARAA="), StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVAB5AHAAZQBkAFAAYQBwAGUAcgBVAHMAZQByACAAcgB0AHAAeQA="), t.CommandText, t.Parameters, pageIndex, pageSize, keyField, level);
        }

        public DataSet Fill(RequestInfo request)
        {
            CommandSpec t = this.BuildCommandSpec(request);
            return this.dataAccess.Fill(StringUtil.FromBase64Text("cgB0AHAAeQAuAEkARAA="), StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVAB5AHAAZQBkAFAAYQBwAGUAcgBVAHMAZQByACAAcgB0AHAAeQA="), t.CommandText, t.Parameters);
        }

        public DataSet FillByParameter(string id)
        {
            return this.dataAccess.Fill(StringUtil.FromBase64Text("cgB0AHAAeQAuAEkARAA="), StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVAB5AHAAZQBkAFAAYQBwAGUAcgBVAHMAZQByACAAcgB0AHAAeQA="), StringUtil.FromBase64Text("cgB0AHAAeQAuAEkARAAgAD0AQABJAEQA"), new SqlParameter[] { new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id) });
        }

        public DataSet FillPaged(RequestInfo request, int pageIndex, int pageSize, string keyword)
        {
            CommandSpec t = this.BuildCommandSpec(request);
            return this.dataAccess.FillPaged(StringUtil.FromBase64Text("cgB0AHAAeQAuAEkARAA="), StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVAB5AHAAZQBkAFAAYQBwAGUAcgBVAHMAZQByACAAcgB0AHAAeQA="), t.CommandText, t.Parameters, pageIndex, pageSize, keyword);
        }

        private CommandSpec BuildCommandSpec(RequestInfo request)
        {
            CommandSpec spec = new CommandSpec();
            return spec;
        }

        private string[] columns;
        private UserContext userContext;
        private DataAccess dataAccess = new DataAccess();
        private readonly Level level = Level.High;
        public readonly int batchSize = 0;
    }
}
