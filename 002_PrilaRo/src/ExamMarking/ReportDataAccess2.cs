using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using App.Data2;
using Models2;
using UserDataAccess;
using SqlHelper = App.Data2.SqlHelper;

namespace ExamMarking
{
    #region ReportDataAccess2
    public partial class ReportDataAccess2
    {
        private string[] LogUsers;
        UserContext Account = null;
        private string LogBigField = StringUtil.FromBase64Text("cgB0AHUALgBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAVQBzAGUAcgBJAEQALAByAHQAdQAuAFUAcwBlAHIASQBEACwAdQBzAC4AVQBzAGUAcgBOAGEAbQBlACwAdQBzAC4AVQBzAGUAcgBDAG8AZABlACwAcgB0AHUALgBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEACwAcgB0AHUALgBGAGkAcgBzAHQASQBuAFQAaQBtAGUALAByAHQAdQAuAEwAYQBzAHQASQBuAFQAaQBtAGUALAByAHQAdQAuAEwAYQBzAHQATABvAGcAaQBuAEkAUAAsAHIAdAB1AC4ASQBuAE4AdQBtACwAcgB0AC4AVABpAHQAbABlACwAcgB0AC4AUABlAHIAaQBvAGQAUwB0AGEAcgB0ACwAcgB0AC4AUABlAHIAaQBvAGQARQBuAGQALAByAHQALgBSAG8AbwBtAE4AYQBtAGUALAByAHQALgBUAGkAbQBlAEwAZQBuAGcAdABoACwAcgB0AC4AVABlAGEAYwBoAFUAcwBlAHIAcwAsAHIAdAAuAFIAYQBuAGQAbwBtAFMAdAByAGkAbgBnAA==");
        private string LogField = StringUtil.FromBase64Text("UwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAVQBzAGUAcgAgAHIAdAB1ACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAHIAdAB1AC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4AUABfAFIAZQBtAG8AdABlAFQAZQBhAGMAaABpAG4AZwAgAHIAdAAgAG8AbgAgAHIAdAB1AC4AUgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAA9AHIAdAAuAFIAZQBtAG8AdABlAFQAZQBhAGMAaABpAG4AZwBJAEQA");
        ReportStore Store = new ReportStore();
        private readonly Level SortLevel = Level.High;
        public readonly int retries = 0;
        #region 重构
        public ReportDataAccess2(string[] account)
        {
            this.LogUsers = account;
        }
        public ReportDataAccess2(UserContext account)
        {
            this.LogBigField = StringUtil.FromBase64Text("cgB0AHUALgBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAVQBzAGUAcgBJAEQALAByAHQAdQAuAFUAcwBlAHIASQBEACwAdQBzAC4AVQBzAGUAcgBOAGEAbQBlACwAdQBzAC4AVQBzAGUAcgBDAG8AZABlACwAcgB0AHUALgBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEACwAcgB0AHUALgBGAGkAcgBzAHQASQBuAFQAaQBtAGUALAByAHQAdQAuAEwAYQBzAHQASQBuAFQAaQBtAGUALAByAHQAdQAuAEwAYQBzAHQATABvAGcAaQBuAEkAUAAsAHIAdAB1AC4ASQBuAE4AdQBtACwAcgB0AC4AVABpAHQAbABlACwAcgB0AC4AUABlAHIAaQBvAGQAUwB0AGEAcgB0ACwAcgB0AC4AUABlAHIAaQBvAGQARQBuAGQALAByAHQALgBSAG8AbwBtAE4AYQBtAGUALAByAHQALgBUAGkAbQBlAEwAZQBuAGcAdABoACwAcgB0AC4AVABlAGEAYwBoAFUAcwBlAHIAcwAsAHIAdAAuAFIAYQBuAGQAbwBtAFMAdAByAGkAbgBnAA==");
            this.LogField = StringUtil.FromBase64Text("UwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAVQBzAGUAcgAgAHIAdAB1ACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAHIAdAB1AC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4AUABfAFIAZQBtAG8AdABlAFQAZQBhAGMAaABpAG4AZwAgAHIAdAAgAG8AbgAgAHIAdAB1AC4AUgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAA9AHIAdAAuAFIAZQBtAG8AdABlAFQAZQBhAGMAaABpAG4AZwBJAEQA");
            this.Store = new ReportStore();
            this.SortLevel = Level.High;
            this.retries = 0;
            this.Account = account;
        }
        public ReportDataAccess2(string[] account, UserContext socketAccount)
        {
            this.LogUsers = account;
            this.Account = socketAccount;
        }
        public ReportDataAccess2()
        {
        }
        #endregion
        public string GetNewId()
        {
            return this.Store.GetNewId(null);
        }

        public void ChangeSortOrder(string id, int sortNum, string condition)
        {
            int sortValue = this.SortLevel == Level.High ? sortNum : -sortNum;
            QueryScripts.ApplyTableUpdate(
                StringUtil.FromBase64Text("UwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAVQBzAGUAcgAgAHIAdAB1AA=="),
                StringUtil.FromBase64Text("UgBlAG0AbwB0AGUAVABlAGEAYwBoAFUAcwBlAHIASQBEAA=="),
                id,
                StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="),
                sortValue,
                condition);
        }

        public void ChangeSortOrder(string id, int sortNum, ReportRequest request)
        {
            CommandSpec spec = BuildCommandSpec(request);
            int sortValue = this.SortLevel == Level.High ? sortNum : -sortNum;
            QueryScripts.ApplyTableUpdate(
                StringUtil.FromBase64Text("UwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAVQBzAGUAcgAgAHIAdAB1AA=="),
                StringUtil.FromBase64Text("UgBlAG0AbwB0AGUAVABlAGEAYwBoAFUAcwBlAHIASQBEAA=="),
                id,
                StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="),
                sortValue,
                spec.CommandText,
                spec.Parameters);
        }

        public string RunReport(ReportRequest request)
        {
            string error = this.Store.ValidateInsert(null, request);
            if (!string.IsNullOrEmpty(error))
                return error;
            if (string.IsNullOrEmpty(request.OrgId) && this.Account != null)
                request.OrgId = this.Account.OrgId;
            SqlConnection conn = SqlHelper.CreateConnection();
            conn.Open();
            try
            {
                return this.Store.Insert(null, conn, request);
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

        public string RunInTransaction(ReportRequest request)
        {
            SqlConnection conn = SqlHelper.CreateConnection();
            conn.Open();
            SqlTransaction tran = conn.BeginTransaction();
            try
            {
                string result = this.Store.InsertReturningMessage(tran, null, request);
                if (string.IsNullOrEmpty(result))
                    tran.Commit();
                else
                    tran.Rollback();
                return result;
            }
            catch (Exception ex)
            {
                tran.Rollback();
                return ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        public string SaveWithTransaction(ReportRequest request)
        {
            string error = this.Store.ValidateUpdate(null, request);
            if (!string.IsNullOrEmpty(error))
                return error;
            if (string.IsNullOrEmpty(request.OrgId) && this.Account != null)
                request.OrgId = this.Account.OrgId;
            SqlConnection conn = SqlHelper.CreateConnection();
            conn.Open();
            SqlTransaction tran = conn.BeginTransaction();
            try
            {
                string result = this.Store.Update(tran, null, request);
                if (request.OriginalCode != request.Code && string.IsNullOrEmpty(result))
                    result = this.Store.ChangeId(tran, request.OriginalCode, request.Code);
                if (string.IsNullOrEmpty(result))
                    tran.Commit();
                else
                    tran.Rollback();
                return result;
            }
            catch (Exception ex)
            {
                tran.Rollback();
                return ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        public string Delete(string id)
        {
            return this.Store.Delete(id);
        }

        public string DeleteOrSetState(string ids, string state)
        {
            if (string.IsNullOrEmpty(state))
                return StringUtil.FromBase64Text("");
            string[] idList = ids.Split(new char[] { ',' });
            int count = idList.Length;
            using (SqlConnection conn = SqlHelper.CreateConnection())
            {
                StringBuilder messages = new StringBuilder();
                conn.Open();
                SqlTransaction tran = conn.BeginTransaction();
                try
                {
                    for (int i = 0; i < count; i++)
                    {
                        if (state == StringUtil.FromBase64Text("OQA5AA=="))
                        {
                            string error = this.Store.Delete(idList[i]);
                            if (!string.IsNullOrEmpty(error))
                            {
                                tran.Rollback();
                                return error;
                            }
                        }
                        else
                        {
                            string error = this.Store.UpdateUserState(tran, idList[i], state);
                            if (!string.IsNullOrEmpty(error))
                                messages.AppendLine(string.Concat(StringUtil.FromBase64Text("cGVuYw=="), idList[i], StringUtil.FromBase64Text(""), error));
                        }
                    }
                    tran.Commit();
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    messages.Append(ex.Message);
                }
                if (messages.Length != 0)
                    messages.Insert(0, StringUtil.FromBase64Text(""));
                return messages.ToString();
            }
        }

        public ReportRequest FindUser(string id)
        {
            return this.Store.Load(null, id);
        }

        public ReportRequest FindUserByCredentials(string userId, string teachingId)
        {
            return this.Store.LoadUserByTeachingId(null, userId, teachingId);
        }

        public string Count(ReportRequest request)
        {
            CommandSpec spec = BuildCommandSpec(request);
            return this.Store.CountUsers(null, spec.CommandText, spec.Parameters);
        }

        public DataSet ExecuteDataSet(ReportRequest request, int pageIndex, int pageSize)
        {
            CommandSpec spec = BuildCommandSpec(request);
            return this.Store.ExecuteDataSet(null, this.LogBigField, this.LogField, spec.CommandText, spec.Parameters, pageIndex, pageSize, StringUtil.FromBase64Text("UgBlAG0AbwB0AGUAVABlAGEAYwBoAFUAcwBlAHIASQBEAA=="), this.SortLevel);
        }

        public DataSet ExecuteDataSet(ReportRequest request, int pageIndex, int pageSize, string orderField, Level level)
        {
            CommandSpec spec = BuildCommandSpec(request);
            return this.Store.ExecuteDataSet(null, this.LogBigField, this.LogField, spec.CommandText, spec.Parameters, pageIndex, pageSize, orderField, level);
        }

        public DataSet ExecuteDataSet(ReportRequest request)
        {
            CommandSpec spec = BuildCommandSpec(request);
            return this.Store.ExecuteDataSet(null, this.LogBigField, this.LogField, spec.CommandText, spec.Parameters);
        }

        public DataSet ExecuteDataSet(ReportRequest request, string orderBy)
        {
            CommandSpec spec = BuildCommandSpec(request);
            return this.Store.ExecuteDataSet(null, this.LogBigField, this.LogField, spec.CommandText, spec.Parameters, orderBy);
        }

        public DataSet ExecuteDataSet(string sql)
        {
            return this.Store.ExecuteDataSet(null, sql, null);
        }

        public DataSet QueryByUserId(string userId)
        {
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAVQBzAGUAcgBJAEQA"), userId);
            return this.Store.ExecuteDataSet(null, this.LogBigField, this.LogField, StringUtil.FromBase64Text("cgB0AHUALgBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAVQBzAGUAcgBJAEQAIAA9AEAAUgBlAG0AbwB0AGUAVABlAGEAYwBoAFUAcwBlAHIASQBEAA=="), parameters);
        }

        public DataSet ExecutePagedDataSet(ReportRequest request, int pageIndex, int pageSize, string orderBy)
        {
            CommandSpec spec = BuildCommandSpec(request);
            return this.Store.ExecutePagedDataSet(null, this.LogBigField, this.LogField, spec.CommandText, spec.Parameters, pageIndex, pageSize, orderBy);
        }

        /// <summary>
        /// The condition and parameters the queries add to their own: none is built here, so every row is
        /// selected, as in its twin DataAccess.UserReportGateway.
        /// </summary>
        private App.Data2.CommandSpec BuildCommandSpec(ReportRequest request)
        {
            return new App.Data2.CommandSpec();
        }
    }

    #endregion
}
