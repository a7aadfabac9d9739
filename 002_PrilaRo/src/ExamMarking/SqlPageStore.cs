using System;
using System.Linq;
using System.Web;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace ExamMarking
{
    /// <summary>
    /// D层
    /// </summary>
    public class SqlPageStore
    {
        public SqlPageStore(string[] names)
        {
            this.names = names;
        }

        public SqlPageStore(Models.UserContext userContext)
        {
            this.dataAccess = new UserDataAccess.DataAccess3();
            this.level = App.Data2.Level.High;
            this.Timeout = 0;
            this.userContext = userContext;
        }

        public SqlPageStore(string[] names, Models.UserContext userContext)
        {
            this.dataAccess = new UserDataAccess.DataAccess3();
            this.level = App.Data2.Level.High;
            this.Timeout = 0;
            this.names = names;
            this.userContext = userContext;
        }

        public SqlPageStore()
        {
            this.dataAccess = new UserDataAccess.DataAccess3();
            this.level = App.Data2.Level.High;
            this.Timeout = 0;
        }

        public string GetNewId()
        {
            return this.dataAccess.GetNextSortNumber();
        }

        public void ChangeSortOrder(string id, int delta, string condition)
        {
            if (this.level == App.Data2.Level.High)
            {
                App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ASgBvAGIAIAByAHUAagA="), StringUtil.FromBase64Text("SQBEAA=="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), delta, condition);
                return;
            }
            App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ASgBvAGIAIAByAHUAagA="), StringUtil.FromBase64Text("SQBEAA=="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -delta, condition);
        }

        public void ChangeSortOrder(string id, int delta, Models.ProcedureCall call)
        {
            App.Data2.CommandSpec t = BuildCommand(call);
            if (this.level == App.Data2.Level.High)
            {
                App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ASgBvAGIAIAByAHUAagA="), StringUtil.FromBase64Text("SQBEAA=="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), delta, t.Where, t.Parameters);
                return;
            }
            App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ASgBvAGIAIAByAHUAagA="), StringUtil.FromBase64Text("SQBEAA=="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -delta, t.Where, t.Parameters);
        }

        public string Insert(Models.ProcedureCall call)
        {
            string t = this.dataAccess.ValidateInsert(call);
            if (!string.IsNullOrEmpty(t))
            {
                return t;
            }
            if (string.IsNullOrEmpty(call.UserId) && this.userContext != null)
            {
                call.UserId = this.userContext.UserId;
            }
            SqlConnection sqlConnection = App.Data2.SqlHelper.CreateConnection();
            sqlConnection.Open();
            string result;
            try
            {
                t = this.dataAccess.Insert(sqlConnection, call);
                result = t;
            }
            catch (Exception ex)
            {
                result = ex.Message;
            }
            finally
            {
                sqlConnection.Close();
            }
            return result;
        }

        public string Update(Models.ProcedureCall call)
        {
            string t = this.dataAccess.ValidateUpdate(call);
            if (!string.IsNullOrEmpty(t))
            {
                return t;
            }
            if (string.IsNullOrEmpty(call.UserId) && this.userContext != null)
            {
                call.UserId = this.userContext.UserId;
            }
            SqlConnection sqlConnection = App.Data2.SqlHelper.CreateConnection();
            sqlConnection.Open();
            SqlTransaction sqlTransaction = sqlConnection.BeginTransaction();
            try
            {
                t = this.dataAccess.Update(sqlTransaction, call);
                if (string.IsNullOrEmpty(t) && call.SourceKey != call.TargetKey)
                {
                    t = this.dataAccess.ChangeId(sqlTransaction, call.SourceKey, call.TargetKey);
                }
                if (!string.IsNullOrEmpty(t))
                {
                    sqlTransaction.Rollback();
                    return t;
                }
                sqlTransaction.Commit();
            }
            catch (Exception ex)
            {
                sqlTransaction.Rollback();
                t = ex.Message;
            }
            finally
            {
                sqlConnection.Close();
            }
            return t;
        }

        public string Delete(string text)
        {
            return this.dataAccess.Delete(text);
        }

        public string DeleteOrSetState(string ids, string action)
        {
            if (string.IsNullOrEmpty(action))
            {
                return StringUtil.FromBase64Text("");
            }
            string[] array = ids.Split(new char[]
            {
                ','
            });
            using (SqlConnection sqlConnection = App.Data2.SqlHelper.CreateConnection())
            {
                StringBuilder stringBuilder = new StringBuilder();
                sqlConnection.Open();
                SqlTransaction sqlTransaction = sqlConnection.BeginTransaction();
                try
                {
                    for (int i = 0; i < array.Length; i++)
                    {
                        string text = action;
                        if (text == StringUtil.FromBase64Text("OQA5AA=="))
                        {
                            text = this.dataAccess.Delete(sqlTransaction, array[i]);
                            if (!string.IsNullOrEmpty(text))
                            {
                                sqlTransaction.Rollback();
                                return text;
                            }
                        }
                        else
                        {
                            text = this.dataAccess.UpdateState(sqlTransaction, array[i], action);
                            if (!string.IsNullOrEmpty(text))
                            {
                                stringBuilder.AppendLine(StringUtil.FromBase64Text("cGVuYw==") + array[i] + StringUtil.FromBase64Text("") + text);
                            }
                        }
                    }
                    sqlTransaction.Commit();
                }
                catch (Exception ex)
                {
                    sqlTransaction.Rollback();
                    return ex.Message;
                }
                if (stringBuilder.Length == 0)
                {
                    stringBuilder.Insert(0, StringUtil.FromBase64Text(""));
                }
                return stringBuilder.ToString();
            }
        }

        public Models.ProcedureCall Load(string text)
        {
            return this.dataAccess.Load(text);
        }

        public string Count(Models.ProcedureCall call)
        {
            App.Data2.CommandSpec t = BuildCommand(call);
            return this.dataAccess.Count(t.Where, t.Parameters);
        }

        public DataSet GetDataSet(Models.ProcedureCall call, int pageIndex, int pageSize)
        {
            string t = StringUtil.FromBase64Text("");
            string name = StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ASgBvAGIAIAByAHUAagA=");
            App.Data2.CommandSpec t2 = BuildCommand(call);
            return this.dataAccess.GetDataSet(t, name, t2.Where, t2.Parameters, pageIndex, pageSize, StringUtil.FromBase64Text("SQBEAA=="), this.level);
        }

        public DataSet GetDataSet(Models.ProcedureCall call, int pageIndex, int pageSize, string orderBy, App.Data2.Level level)
        {
            string t = StringUtil.FromBase64Text("");
            string name = StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ASgBvAGIAIAByAHUAagA=");
            App.Data2.CommandSpec t2 = BuildCommand(call);
            return this.dataAccess.GetDataSet(t, name, t2.Where, t2.Parameters, pageIndex, pageSize, orderBy, level);
        }

        public DataSet GetDataSet(Models.ProcedureCall call)
        {
            string t = StringUtil.FromBase64Text("");
            string name = StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ASgBvAGIAIAByAHUAagA=");
            App.Data2.CommandSpec t2 = BuildCommand(call);
            return this.dataAccess.GetDataSet(t, name, t2.Where, t2.Parameters);
        }

        public DataSet GetDataSetByKey(string id)
        {
            return this.dataAccess.GetDataSet(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ASgBvAGIAIAByAHUAagA="), StringUtil.FromBase64Text("cgB1AGoALgBJAEQAIAA9AEAASQBEAA=="), new SqlParameter[]
            {
                new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id)
            });
        }

        public DataSet GetDataSetPaged(Models.ProcedureCall call, int pageIndex, int pageSize, string sortExpression)
        {
            string t = StringUtil.FromBase64Text("");
            string name = StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ASgBvAGIAIAByAHUAagA=");
            App.Data2.CommandSpec t2 = BuildCommand(call);
            return this.dataAccess.GetDataSetPaged(t, name, t2.Where, t2.Parameters, pageIndex, pageSize, sortExpression);
        }

        private App.Data2.CommandSpec BuildCommand(Models.ProcedureCall t)
        {
            App.Data2.CommandSpec result = new App.Data2.CommandSpec();
            return result;
        }

        private string[] names;

        private Models.UserContext userContext;

        private UserDataAccess.DataAccess3 dataAccess = new UserDataAccess.DataAccess3();

        private readonly App.Data2.Level level = App.Data2.Level.High;

        public readonly int Timeout = 0;
    }
}
