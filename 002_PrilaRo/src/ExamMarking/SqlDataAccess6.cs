namespace ExamMarking
{
    using App.Data2;
    using Models;
    using UserDataAccess;
    using SqlHelper = App.Data2.SqlHelper;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class SqlDataAccess6
    {
        private string[] stuids;
        private UserContext examUserPaperInfo;
        private SqlHelper5 expDa = new SqlHelper5();
        private readonly Level visitType = Level.High;
        public readonly int MaxRetries = 0;

        public SqlDataAccess6(string[] stuids)
        {
            this.stuids = stuids;
        }

        public SqlDataAccess6(UserContext examUserPaperInfo)
        {
            this.examUserPaperInfo = examUserPaperInfo;
        }

        public SqlDataAccess6(string[] stuids, UserContext examUserPaperInfo)
        {
            this.expDa = new SqlHelper5();
            this.visitType = Level.High;
            this.MaxRetries = 0;
            this.stuids = stuids;
            this.examUserPaperInfo = examUserPaperInfo;
        }

        public SqlDataAccess6()
        {
            this.expDa = new SqlHelper5();
            this.visitType = Level.High;
            this.MaxRetries = 0;
        }

        public string GetNewId()
        {
            return this.expDa.GetNewId();
        }

        public void ChangeSortOrder(string execName, int sortNum, string nodeTypeID)
        {
            string tableName = StringUtil.FromBase64Text("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByACAAZQB1AHAA");
            string keyName = StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgBJAEQA");
            string sortName = StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA=");
            if (this.visitType == Level.High)
            {
                QueryScripts.ApplyTableUpdate(tableName, keyName, execName, sortName, sortNum, nodeTypeID);
            }
            else
            {
                QueryScripts.ApplyTableUpdate(tableName, keyName, execName, sortName, -sortNum, nodeTypeID);
            }
        }

        public void ChangeSortOrder(string execName, int sortNum, QueryRequest11 request)
        {
            CommandSpec spec = this.BuildCommandSpec(request);
            string tableName = StringUtil.FromBase64Text("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByACAAZQB1AHAA");
            string keyName = StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgBJAEQA");
            string sortName = StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA=");
            if (this.visitType == Level.High)
            {
                QueryScripts.ApplyTableUpdate(tableName, keyName, execName, sortName, sortNum, spec.CommandText, spec.Parameters);
            }
            else
            {
                QueryScripts.ApplyTableUpdate(tableName, keyName, execName, sortName, -sortNum, spec.CommandText, spec.Parameters);
            }
        }

        public string Insert(QueryRequest11 request)
        {
            string errMsg = this.expDa.ValidateInsert(request);
            if (!string.IsNullOrEmpty(errMsg))
            {
                return errMsg;
            }

            SqlConnection conn = SqlHelper.GetSqlConnection();
            conn.Open();
            try
            {
                return this.expDa.Insert(null, conn, request);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        public string Update(QueryRequest11 request)
        {
            string errMsg = this.expDa.ValidateUpdate(request);
            if (!string.IsNullOrEmpty(errMsg))
            {
                return errMsg;
            }

            SqlConnection conn = SqlHelper.GetSqlConnection();
            conn.Open();
            SqlTransaction transaction = conn.BeginTransaction();
            try
            {
                errMsg = this.expDa.Update(transaction, null, request);
                if (request.SourceKey != request.TargetKey && string.IsNullOrEmpty(errMsg))
                {
                    errMsg = this.expDa.ChangeId(transaction, request.SourceKey, request.TargetKey);
                }
                if (string.IsNullOrEmpty(errMsg))
                {
                    transaction.Commit();
                }
                else
                {
                    transaction.Rollback();
                }
                return errMsg;
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                return ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        public string Delete(string value)
        {
            return this.expDa.Delete(value);
        }

        public string DeleteOrSetState(string batchStuids, string mode)
        {
            string errMsg = "";
            if (string.IsNullOrEmpty(mode))
            {
                return errMsg;
            }
            string[] stuId = batchStuids.Split(new char[] { ',' });
            int stuCount = stuId.Length;
            using (SqlConnection conn = SqlHelper.GetSqlConnection())
            {
                StringBuilder errStuids = new StringBuilder();
                conn.Open();
                SqlTransaction transaction = conn.BeginTransaction();
                try
                {
                    for (int i = 0; i < stuCount; i++)
                    {
                        if (mode != StringUtil.FromBase64Text("OQA5AA=="))
                        {
                            errMsg = this.expDa.UpdateState(transaction, stuId[i], mode);
                        }
                        else
                        {
                            errMsg = this.expDa.DeleteUserPaperRecords(transaction, stuId[i]);
                            if (!string.IsNullOrEmpty(errMsg))
                            {
                                transaction.Rollback();
                                return errMsg;
                            }
                        }
                        if (!string.IsNullOrEmpty(errMsg))
                        {
                            errStuids.AppendLine(StringUtil.FromBase64Text("cGVuYw==") + stuId[i] + StringUtil.FromBase64Text("") + errMsg);
                        }
                    }
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    return ex.Message;
                }
                if (errStuids.Length != 0)
                {
                    errStuids.Insert(0, StringUtil.FromBase64Text(""));
                }
                return errStuids.ToString();
            }
        }

        public QueryRequest11 Load(string text)
        {
            return this.expDa.Load(null, text);
        }

        public string Count(QueryRequest11 request)
        {
            CommandSpec spec = this.BuildCommandSpec(request);
            return this.expDa.Count(spec.CommandText, spec.Parameters);
        }

        public DataSet QueryDataSet(QueryRequest11 request, int startRowIndex, int maximumRows)
        {
            string keyName = StringUtil.FromBase64Text("ZQB1AHAALgBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA=");
            string tableName = StringUtil.FromBase64Text("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByACAAZQB1AHAA");
            CommandSpec spec = this.BuildCommandSpec(request);
            return this.expDa.QueryDataSet(keyName, tableName, spec.CommandText, spec.Parameters, startRowIndex, maximumRows, StringUtil.FromBase64Text("RQB4AGEAbQBVAHMAZQByAFAAYQBwAGUAcgBJAEQA"), this.visitType);
        }

        public DataSet QueryDataSet(QueryRequest11 request, int startRowIndex, int maximumRows, string sortex, Level visitType)
        {
            string keyName = StringUtil.FromBase64Text("ZQB1AHAALgBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA=");
            string tableName = StringUtil.FromBase64Text("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByACAAZQB1AHAA");
            CommandSpec spec = this.BuildCommandSpec(request);
            return this.expDa.QueryDataSet(keyName, tableName, spec.CommandText, spec.Parameters, startRowIndex, maximumRows, sortex, visitType);
        }

        public DataSet QueryDataSet(QueryRequest11 request)
        {
            string keyName = StringUtil.FromBase64Text("ZQB1AHAALgBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA=");
            string tableName = StringUtil.FromBase64Text("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByACAAZQB1AHAA");
            CommandSpec spec = this.BuildCommandSpec(request);
            return this.expDa.QueryDataSet(keyName, tableName, spec.CommandText, spec.Parameters);
        }

        public DataSet QueryByName(string stuid)
        {
            string keyName = StringUtil.FromBase64Text("ZQB1AHAALgBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA=");
            string tableName = StringUtil.FromBase64Text("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByACAAZQB1AHAA");
            string whereSql = StringUtil.FromBase64Text("ZQB1AHAALgBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAAgAD0AQABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA=");
            SqlParameter[] param = new SqlParameter[1];
            param[0] = new SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA="), stuid);
            return this.expDa.QueryDataSet(keyName, tableName, whereSql, param);
        }

        public DataSet QueryDataSetPage(QueryRequest11 request, int startRowIndex, int maximumRows, string sortex)
        {
            string keyName = StringUtil.FromBase64Text("ZQB1AHAALgBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByAEkARAA=");
            string tableName = StringUtil.FromBase64Text("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAUABhAHAAZQByACAAZQB1AHAA");
            CommandSpec spec = this.BuildCommandSpec(request);
            return this.expDa.QueryDataSetPage(keyName, tableName, spec.CommandText, spec.Parameters, startRowIndex, maximumRows, sortex);
        }

        private CommandSpec BuildCommandSpec(QueryRequest11 request)
        {
            CommandSpec spec = new CommandSpec();
            return spec;
        }
    }
}
