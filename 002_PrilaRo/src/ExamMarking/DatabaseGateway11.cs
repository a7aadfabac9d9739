using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using App.Data2;
using Models;
using UserDataAccess;
using SqlHelper = App.Data2.SqlHelper;

namespace ExamMarking
{
    /// <summary>
    ///作业数据操作类，封装对数据提供者的调用及事务处理
    /// </summary>
    public class DatabaseGateway11
    {
        #region 变量声明
        // 查询条件
        private string[] aryConditions;

        private UserContext helper;

        private DataProvider dataProvider = new DataProvider();

        private readonly Level queryType = Level.High;

        public readonly int RetryCount = 0;

        #endregion


        #region 构造函数部分
        public DatabaseGateway11(string[] aryCondition)
        {
            this.aryConditions = aryCondition;
        }

        public DatabaseGateway11(UserContext helper)
        {
            this.dataProvider = new DataProvider();

            this.queryType = Level.High;
            this.RetryCount = 0;
            this.helper = helper;
        }

        public DatabaseGateway11(string[] aryCondition, UserContext helper)
        {
            this.dataProvider = new DataProvider();

            this.queryType = Level.High;
            this.RetryCount = 0;

            this.aryConditions = aryCondition;
            this.helper = helper;
        }

        public DatabaseGateway11()
        {
            this.dataProvider = new DataProvider();

            this.queryType = Level.High;
            this.RetryCount = 0;
        }

        #endregion

        public string GetNewId()
        {
            return this.dataProvider.GetNewId();
        }

        /// <summary>
        /// 调整作业的排序号
        /// </summary>
        public void ChangeSortOrder(string jobId, int sortNum, string filter)
        {
            if (this.queryType == Level.High)
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEQAXwBKAG8AYgAgAGoAYgA="), StringUtil.FromBase64Text("SgBvAGIASQBEAA=="), jobId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), sortNum, filter);
            }
            else
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEQAXwBKAG8AYgAgAGoAYgA="), StringUtil.FromBase64Text("SgBvAGIASQBEAA=="), jobId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -sortNum, filter);
            }
        }

        /// <summary>
        /// 按查询条件调整作业的排序号
        /// </summary>
        public void ChangeSortOrder(string jobId, int sortNum, JobQuery query)
        {
            CommandSpec spec = this.BuildCommand(query);
            if (this.queryType == Level.High)
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEQAXwBKAG8AYgAgAGoAYgA="), StringUtil.FromBase64Text("SgBvAGIASQBEAA=="), jobId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), sortNum, spec.Sql, spec.Parameters);
            }
            else
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEQAXwBKAG8AYgAgAGoAYgA="), StringUtil.FromBase64Text("SgBvAGIASQBEAA=="), jobId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -sortNum, spec.Sql, spec.Parameters);
            }
        }

        /// <summary>
        /// 在事务中新增作业，失败时回滚
        /// </summary>
        public string Insert(JobQuery query)
        {
            string error = this.dataProvider.ValidateInsert(query);
            if (!string.IsNullOrEmpty(error))
            {
                return error;
            }
            if (string.IsNullOrEmpty(query.JobID))
            {
                query.JobID = this.dataProvider.GetNextSortNumber();
            }

            SqlConnection conn = SqlHelper.GetConnection();
            conn.Open();
            SqlTransaction tran = conn.BeginTransaction();
            try
            {
                string result = this.dataProvider.Insert(tran, query);
                string detail = "";
                if (string.IsNullOrEmpty(detail) || PasswordHasher.IsNumber(detail))
                {
                    detail = this.dataProvider.ReplaceSubjects(tran, query.TargetId, query.ItemIds, StringUtil.FromBase64Text("LQAxAA=="));
                }
                if (!(string.IsNullOrEmpty(detail) || PasswordHasher.IsNumber(detail)))
                {
                    result = detail;
                }

                if (!string.IsNullOrEmpty(result) && !PasswordHasher.IsNumber(result))
                {
                    tran.Rollback();
                    return result;
                }
                tran.Commit();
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

        /// <summary>
        /// 在事务中修改作业，成功则提交，否则回滚
        /// </summary>
        public string Update(JobQuery query)
        {
            string error = this.dataProvider.ValidateUpdate(query);
            if (!string.IsNullOrEmpty(error))
            {
                return error;
            }

            SqlConnection conn = SqlHelper.GetConnection();
            conn.Open();
            SqlTransaction tran = conn.BeginTransaction();
            try
            {
                string result = this.dataProvider.Update(tran, query);
                if (string.IsNullOrEmpty(result))
                {
                    result = this.dataProvider.ReplaceSubjects(tran, query.TargetId, query.ItemIds, query.SourceId);
                }
                if (query.TargetId != query.SourceId && string.IsNullOrEmpty(result))
                {
                    result = this.dataProvider.ChangeId(tran, query.TargetId, query.SourceId);
                }

                if (string.IsNullOrEmpty(result))
                {
                    tran.Commit();
                }
                else
                {
                    tran.Rollback();
                }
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

        public string Delete(string name)
        {
            return this.dataProvider.Delete(name);
        }

        public string ExecuteCommand(string name, string value)
        {
            JobQuery request = this.dataProvider.Load(name);
            return this.dataProvider.ReplaceSubjects(name, value);
        }

        /// <summary>
        /// 批量处理以逗号分隔的编号，返回处理中的错误信息
        /// </summary>
        public string DeleteOrSetState(string ids, string type)
        {
            if (string.IsNullOrEmpty(type))
            {
                return StringUtil.FromBase64Text("");
            }

            string[] idList = ids.Split(new char[] { ',' });
            int count = idList.Length;
            using (SqlConnection conn = SqlHelper.GetConnection())
            {
                StringBuilder messages = new StringBuilder();
                conn.Open();
                SqlTransaction tran = conn.BeginTransaction();
                try
                {
                    for (int i = 0; i < count; i++)
                    {
                        string result;
                        if (type == StringUtil.FromBase64Text("OQA5AA=="))
                        {
                            result = this.dataProvider.DeleteJob(tran, idList[i]);
                            if (!string.IsNullOrEmpty(result))
                            {
                                tran.Rollback();
                                return result;
                            }
                        }
                        else
                        {
                            result = this.dataProvider.UpdateState(tran, idList[i], type);
                        }

                        if (!string.IsNullOrEmpty(result))
                        {
                            messages.AppendLine(StringUtil.FromBase64Text("cGVuYw==") + idList[i] + StringUtil.FromBase64Text("") + result);
                        }
                    }
                    tran.Commit();
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    return ex.Message;
                }

                if (messages.Length != 0)
                {
                    messages.Insert(0, StringUtil.FromBase64Text(""));
                }
                return messages.ToString();
            }
        }

        public JobQuery Load(string name)
        {
            return this.dataProvider.Load(name);
        }

        public string Count(JobQuery query)
        {
            CommandSpec spec = this.BuildCommand(query);
            return this.dataProvider.Count(spec.Sql, spec.Parameters);
        }

        #region 返回DataSet数据集时
        public DataSet QueryPagedDataSet(JobQuery query, int pageIndex, int pageSize)
        {
            CommandSpec spec = this.BuildCommand(query);
            return this.dataProvider.QueryDataSet(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text("UwBOAEQAXwBKAG8AYgAgAGoAYgA="), spec.Sql, spec.Parameters, pageIndex, pageSize, StringUtil.FromBase64Text("agBiAC4AcwBvAHIAdABOAHUAbQA="), this.queryType);
        }

        public DataSet QueryPagedDataSetByMode(JobQuery query, int pageIndex, int pageSize, string orderBy, Level mode)
        {
            CommandSpec spec = this.BuildCommand(query);
            return this.dataProvider.QueryDataSet(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text("UwBOAEQAXwBKAG8AYgAgAGoAYgA="), spec.Sql, spec.Parameters, pageIndex, pageSize, orderBy, mode);
        }

        public DataSet QueryDataSet(JobQuery query)
        {
            CommandSpec spec = this.BuildCommand(query);
            return this.dataProvider.QueryDataSet(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text("UwBOAEQAXwBKAG8AYgAgAGoAYgA="), spec.Sql, spec.Parameters);
        }

        public DataSet QueryById(string jobId)
        {
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABKAG8AYgBJAEQA"), jobId);
            return this.dataProvider.QueryDataSet(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text("UwBOAEQAXwBKAG8AYgAgAGoAYgA="), StringUtil.FromBase64Text("agBiAC4ASgBvAGIASQBEACAAPQBAAEoAbwBiAEkARAA="), parameters);
        }

        public DataSet QueryPagedDataSetFiltered(JobQuery query, int pageIndex, int pageSize, string filter)
        {
            CommandSpec spec = this.BuildCommand(query);
            return this.dataProvider.QueryPagedDataSetFiltered(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text("UwBOAEQAXwBKAG8AYgAgAGoAYgA="), spec.Sql, spec.Parameters, pageIndex, pageSize, filter);
        }
        #endregion

        public string ReadValue(string key)
        {
            return this.dataProvider.GetJobSubjects(key);
        }

        private CommandSpec BuildCommand(JobQuery query)
        {
            CommandSpec spec = new CommandSpec();
            return spec;
        }
    }
}
