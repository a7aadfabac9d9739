using System;
using System.Collections;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using App.Data2;
using Models;
using UserDataAccess;
using SqlHelper = App.Data2.SqlHelper;

namespace ExamMarking
{
	/// <summary>
	/// 考试成绩数据调用类
	/// </summary>
    public class DataGateway6
    {
        private string[] subjects;
        private UserContext user;
        private SqlRepository repository = new SqlRepository();

        private readonly Level level = Level.High;
        public readonly int DefaultLevel = 0;

        public DataGateway6(string[] subjects)
        {
            this.subjects = subjects;
        }
        public DataGateway6(UserContext user)
        {
            this.user = user;
        }
        public DataGateway6(string[] subjects, UserContext user)
        {
            this.subjects = subjects;
            this.user = user;
        }
        public DataGateway6()
        {
        }

        #region 连接信息
        public string GetNewId()
        {
            return repository.GetNewId();
        }
        #endregion

        #region 更新排序
        public void ChangeSortOrder(string raceListId, int sortNum, string commandText)
        {
            if (level == Level.High)
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFAAXwBSAGEAYwBlAEwAaQBzAHQAIAByAGwA"), StringUtil.FromBase64Text("UgBhAGMAZQBMAGkAcwB0AEkARAA="), raceListId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), sortNum, commandText);
            }
            else
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFAAXwBSAGEAYwBlAEwAaQBzAHQAIAByAGwA"), StringUtil.FromBase64Text("UgBhAGMAZQBMAGkAcwB0AEkARAA="), raceListId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -sortNum, commandText);
            }
        }

        public void ChangeSortOrder(string raceListId, int sortNum, RaceSearchQuery query)
        {
            CommandSpec spec = BuildCommandSpec(query);
            if (level == Level.High)
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFAAXwBSAGEAYwBlAEwAaQBzAHQAIAByAGwA"), StringUtil.FromBase64Text("UgBhAGMAZQBMAGkAcwB0AEkARAA="), raceListId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), sortNum, spec.Filter, spec.Parameters);
            }
            else
            {
                QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFAAXwBSAGEAYwBlAEwAaQBzAHQAIAByAGwA"), StringUtil.FromBase64Text("UgBhAGMAZQBMAGkAcwB0AEkARAA="), raceListId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -sortNum, spec.Filter, spec.Parameters);
            }
        }
        #endregion

        #region 执行查询
        public string Insert(RaceSearchQuery query)
        {
            string error = repository.ValidateInsert(query);
            if (!string.IsNullOrEmpty(error))
            {
                return error;
            }
            if (string.IsNullOrEmpty(query.UserCode))
            {
                query.UserCode = user.UserCode;
            }
            SqlConnection conn = SqlHelper.CreateConnection();
            conn.Open();
            try
            {
                return repository.Insert(conn, query);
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
        #endregion

        #region 事务执行
        public string Update(RaceSearchQuery query)
        {
            string error = repository.ValidateUpdate(query);
            if (!string.IsNullOrEmpty(error))
            {
                return error;
            }
            if (string.IsNullOrEmpty(query.UserCode))
            {
                query.UserCode = user.UserCode;
            }
            SqlConnection conn = SqlHelper.CreateConnection();
            conn.Open();
            SqlTransaction tran = conn.BeginTransaction();
            try
            {
                string result = repository.Update(tran, query);
                bool skipLink;
                if (query.RaceListId != query.TargetId)
                {
                    skipLink = !string.IsNullOrEmpty(result);
                }
                else
                {
                    skipLink = true;
                }
                if (!skipLink)
                {
                    result = repository.ChangeId(tran, query.RaceListId, query.TargetId);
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
        #endregion

        public string ResolveName(string id)
        {
            return repository.Delete(id);
        }

        public RaceSearchQuery Load(string id)
        {
            return repository.Load(id);
        }

        public string Count(RaceSearchQuery query)
        {
            CommandSpec spec = BuildCommandSpec(query);
            return repository.Count(spec.Filter, spec.Parameters);
        }

        #region 获取数据
        public DataSet FetchData(RaceSearchQuery query, int pageIndex, int pageSize)
        {
            CommandSpec spec = BuildCommandSpec(query);
            return repository.FetchData(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text("UwBOAFAAXwBSAGEAYwBlAEwAaQBzAHQAIAByAGwAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAHMAZQByACAAdQBzACAAbwBuACAAcgBsAC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIABkAHQAIABvAG4AIAByAGwALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA9AGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAA=="), spec.Filter, spec.Parameters, pageIndex, pageSize, StringUtil.FromBase64Text("UgBhAGMAZQBMAGkAcwB0AEkARAA="), level);
        }

        public DataSet FetchData(RaceSearchQuery query, int pageIndex, int pageSize, string orderBy, Level orderLevel)
        {
            CommandSpec spec = BuildCommandSpec(query);
            return repository.FetchData(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text("UwBOAFAAXwBSAGEAYwBlAEwAaQBzAHQAIAByAGwAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAHMAZQByACAAdQBzACAAbwBuACAAcgBsAC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIABkAHQAIABvAG4AIAByAGwALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA9AGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAA=="), spec.Filter, spec.Parameters, pageIndex, pageSize, orderBy, orderLevel);
        }

        public DataSet FetchData(RaceSearchQuery query)
        {
            CommandSpec spec = BuildCommandSpec(query);
            return repository.FetchData(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text("UwBOAFAAXwBSAGEAYwBlAEwAaQBzAHQAIAByAGwAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAHMAZQByACAAdQBzACAAbwBuACAAcgBsAC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIABkAHQAIABvAG4AIAByAGwALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA9AGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAA=="), spec.Filter, spec.Parameters);
        }

        public DataSet FetchById(string raceListId)
        {
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABSAGEAYwBlAEwAaQBzAHQASQBEAA=="), raceListId);
            return repository.FetchData(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text("UwBOAFAAXwBSAGEAYwBlAEwAaQBzAHQAIAByAGwAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAHMAZQByACAAdQBzACAAbwBuACAAcgBsAC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIABkAHQAIABvAG4AIAByAGwALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA9AGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAA=="), StringUtil.FromBase64Text("cgBsAC4AUgBhAGMAZQBMAGkAcwB0AEkARAAgAD0AQABSAGEAYwBlAEwAaQBzAHQASQBEAA=="), parameters);
        }

        public DataSet FetchPage(RaceSearchQuery query, int pageIndex, int pageSize, string orderBy)
        {
            CommandSpec spec = BuildCommandSpec(query);
            return repository.FetchPage(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text("UwBOAFAAXwBSAGEAYwBlAEwAaQBzAHQAIAByAGwAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAHMAZQByACAAdQBzACAAbwBuACAAcgBsAC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIABkAHQAIABvAG4AIAByAGwALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA9AGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAA=="), spec.Filter, spec.Parameters, pageIndex, pageSize, orderBy);
        }
        #endregion

        #region 查询条件
        private CommandSpec BuildCommandSpec(RaceSearchQuery query)
        {
            ArrayList list = new ArrayList(1);
            StringBuilder filter = new StringBuilder();
            if (!string.IsNullOrEmpty(query.UserCode))
            {
                SqlParameter parameter = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEMAbwBkAGUA"), SqlDbType.VarChar, 32);
                parameter.Value = query.UserCode;
                list.Add(parameter);
                filter.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAHUAcwAuAFUAcwBlAHIAQwBvAGQAZQAgAD0AIABAAFUAcwBlAHIAQwBvAGQAZQA="));
            }
            if (filter.Length > 1)
            {
                filter.Remove(0, 4);
            }
            CommandSpec spec = new CommandSpec();
            spec.Filter = filter.ToString();
            spec.Parameters = (SqlParameter[])list.ToArray(typeof(SqlParameter));
            list.Clear();
            list.TrimToSize();
            return spec;
        }
        #endregion

        #region 获取汇总
        public DataSet FetchSummary(RaceSearchQuery query)
        {
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIAB0AG8AcAAgADEAIAByAHMALgBSAGEAYwBlAFMAZQB0AEkARAAsAHIAcwAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACwAZAB0AC4ARABpAGYAZgBpAGMAdQBsAHQAeQBOAGEAbQBlACwAcgBzAC4AUQB1AGUAcwB0AGkAbwBuAEMAbwB1AG4AdAAsAHIAcwAuAFAAYQBzAHMAQwBvAHUAbgB0ACwAcgBzAC4AUgBhAGMAZQBUAGkAbQBlAEMAbwB1AG4AdAAsAHIAcwAuAFIAYQBjAGUARwBlAHQAUwBjAG8AcgBlACwAcgBzAC4AQwBhAG4AUgBhAGMAZQBDAG8AdQBuAHQALAByAHMALgBDAG8AcwB0AE4AZQB0AE0AbwBuAGUAeQAsACcAJwAgAEMAYQBuAFIAYQBjAGUAIAANAAoAZgByAG8AbQAgAFMATgBQAF8AUgBhAGMAZQBTAGUAdAAgAHIAcwAgAHIAaQBnAGgAdAAgAGoAbwBpAG4AIABTAE4ARABfAEQAaQBmAGYAaQBjAHUAbAB0AHkAIABkAHQAIABvAG4AIAByAHMALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA9AGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACAAYQBuAGQAIAAoAHIAcwAuAFMAdQBiAGoAZQBjAHQASQBEAD0AQABTAHUAYgBqAGUAYwB0AEkARAAgAG8AcgAgAHIAcwAuAFMAdQBiAGoAZQBjAHQASQBEAD0AMAApACAAdwBoAGUAcgBlACAAKAANAAoAcgBzAC4ARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQAPQAoAHMAZQBsAGUAYwB0ACAATQBBAFgAKABEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAApACAAZgByAG8AbQAgAFMATgBEAF8ARABpAGYAZgBpAGMAdQBsAHQAeQApACAAbwByAA0ACgByAHMALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAA+ACgAcwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAE0AQQBYACgARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQAKQAsADAAKQAgAGYAcgBvAG0AIABTAE4AUABfAFIAYQBjAGUAUwBjAG8AcgBlAEwAaQBzAHQAIAB3AGgAZQByAGUAIABVAHMAZQByAEkARAA9AEAAVQBzAGUAcgBJAEQAIABhAG4AZAAgAFMAdQBiAGoAZQBjAHQASQBEAD0AQABTAHUAYgBqAGUAYwB0AEkARAApAA0ACgApACAAbwByAGQAZQByACAAYgB5ACAAcgBzAC4AcwB1AGIAagBlAGMAdABpAGQAIABkAGUAcwBjACwAcgBzAC4ARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQAIABhAHMAYwA=");
            if (string.IsNullOrEmpty(query.UserCode))
            {
                query.UserCode = user.UserCode;
            }
            SqlParameter[] queryParams = new SqlParameter[2];
            queryParams[0] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), query.UserCode);
            queryParams[1] = new SqlParameter(StringUtil.FromBase64Text("QABTAHUAYgBqAGUAYwB0AEkARAA="), query.SubjectId);
            DataSet ds = repository.FetchData(sql, queryParams);

            if (ds.Tables[0].Rows.Count == 0)
            {
                query.TargetId = StringUtil.FromBase64Text("");
                return null;
            }

            SqlParameter[] procParams = new SqlParameter[5];
            procParams[0] = new SqlParameter(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text(""));
            procParams[1] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), query.UserCode);
            procParams[2] = new SqlParameter(StringUtil.FromBase64Text("QABTAHUAYgBqAGUAYwB0AEkARAA="), query.SubjectId);
            procParams[3] = new SqlParameter(StringUtil.FromBase64Text(""), ds.Tables[0].Rows[0][StringUtil.FromBase64Text("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA")].ToString());
            procParams[4] = new SqlParameter(StringUtil.FromBase64Text("QABSAGUAdAB1AHIAbgBWAGEAbAB1AGUA"), SqlDbType.VarChar, 64);
            procParams[4].Direction = ParameterDirection.Output;
            SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString(), CommandType.StoredProcedure, StringUtil.FromBase64Text("UgBhAGMAZQA="), procParams);

            ds.Tables[0].Rows[0][StringUtil.FromBase64Text("")] = procParams[4].Value;
            return ds;
        }
        #endregion

        #region 开始竞赛
        /// <summary>
        /// Starts a contest for the user in the subject and difficulty: the race procedure (as SaveRecord calls
        /// it) with the start step. Its result sets (the race set, the race list, the questions and their types)
        /// go to query.ResultData under the names RaceCenter reads. Returns the procedure's message, a message
        /// when it gave no race set, "" when started.
        /// </summary>
        public string StartRace(RaceSearchQuery query)
        {
            SqlParameter[] parameters = new SqlParameter[5];
            parameters[0] = new SqlParameter("@Action", "StartRace");
            parameters[1] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), query.UserCode);
            parameters[2] = new SqlParameter(StringUtil.FromBase64Text("QABTAHUAYgBqAGUAYwB0AEkARAA="), query.SubjectId);
            parameters[3] = new SqlParameter("@DifficultyID", query.DifficultyID);
            parameters[4] = new SqlParameter(StringUtil.FromBase64Text("QABSAGUAdAB1AHIAbgBWAGEAbAB1AGUA"), SqlDbType.VarChar, 64);
            parameters[4].Direction = ParameterDirection.Output;
            DataSet ds = SqlHelper.ExecuteDataset(SqlHelper.ConnectionString(), CommandType.StoredProcedure, StringUtil.FromBase64Text("UgBhAGMAZQA="), parameters);
            string result = parameters[4].Value.ToString();
            if (!string.IsNullOrEmpty(result))
            {
                return result;
            }
            string[] names = { "RaceSet", StringUtil.FromBase64Text("UgBhAGMAZQBMAGkAcwB0AA=="), StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsA"), StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUA") };
            for (int i = 0; i < ds.Tables.Count && i < names.Length; i++)
            {
                ds.Tables[i].TableName = names[i];
            }
            if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                return "没有可以开始的竞赛。";
            }
            query.ResultData = ds;
            return "";
        }
        #endregion

        #region 保存答题记录
        public string SaveRecord(RaceSearchQuery query)
        {
            SqlConnection conn = null;
            SqlTransaction tran = null;
            try
            {
                conn = SqlHelper.CreateConnection();
                conn.Open();
                tran = conn.BeginTransaction();
                SqlParameter[] parameters = new SqlParameter[7];
                parameters[0] = new SqlParameter(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text("UwB1AGIAbQBpAHQAUgBhAGMAZQA="));
                parameters[1] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), query.UserCode);
                parameters[2] = new SqlParameter(StringUtil.FromBase64Text("QABTAHUAYgBqAGUAYwB0AEkARAA="), query.SubjectId);
                parameters[3] = new SqlParameter(StringUtil.FromBase64Text(""), query.Content);
                parameters[4] = new SqlParameter(StringUtil.FromBase64Text("QABSAGEAYwBlAEwAaQBzAHQASQBEAA=="), query.RaceListId);
                parameters[5] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEEAbgBzAHcAZQByAHMA"), query.Answers);
                parameters[6] = new SqlParameter(StringUtil.FromBase64Text("QABSAGUAdAB1AHIAbgBWAGEAbAB1AGUA"), SqlDbType.VarChar, 64);
                parameters[6].Direction = ParameterDirection.Output;
                SqlHelper.ExecuteNonQuery(tran, CommandType.StoredProcedure, StringUtil.FromBase64Text("UgBhAGMAZQA="), parameters);
                string result = parameters[6].Value.ToString();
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
                if (tran != null)
                {
                    tran.Rollback();
                }
                return string.Concat(StringUtil.FromBase64Text(""), ex.Message);
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }
        #endregion

        #region 获取排名
        public DataSet FetchOrdered(RaceSearchQuery query)
        {
            if (query.TargetId == StringUtil.FromBase64Text("MAA="))
            {
                query.TargetId = "";
            }
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIAAqACAAZgByAG8AbQAgACgADQAKAHMAZQBsAGUAYwB0ACAAdQBzAC4AVQBzAGUAcgBDAG8AZABlACwAdQBzAC4AVQBzAGUAcgBOAGEAbQBlACwAcAAuAFAAbwBzAGkAdABpAG8AbgBOAGEAbQBlACwAdQBuAC4AVQBuAGkAdABOAGEAbQBlACwAUwBVAE0AKAByAHMAbAAuAFMAYwBvAHIAZQApAFMAYwBvAHIAZQAsAEQARQBOAFMARQBfAFIAQQBOAEsAKAApACAATwBWAEUAUgAoACAATwBSAEQARQBSACAAQgBZACAAcwB1AG0AKABzAGMAbwByAGUAKQAgAGQAZQBzAGMAKQBzAG8AcgB0AE4AdQBtAA0ACgBmAHIAbwBtACAAUwBOAFAAXwBSAGEAYwBlAFMAYwBvAHIAZQBMAGkAcwB0ACAAcgBzAGwAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAHMAZQByACAAdQBzACAAbwBuACAAcgBzAGwALgBVAHMAZQByAEkARAA9AHUAcwAuAFUAcwBlAHIASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUABvAHMAaQB0AGkAbwBuACAAcAAgAG8AbgAgAHUAcwAuAFAAbwBzAGkAdABpAG8AbgBJAEQAPQBwAC4AUABvAHMAaQB0AGkAbwBuAEkARAAgAA0ACgBpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAG4AaQB0ACAAdQBuACAAbwBuACAAdQBzAC4AVQBuAGkAdABDAG8AZABlAD0AdQBuAC4AVQBuAGkAdABDAG8AZABlACAAIAB3AGgAZQByAGUAIAByAHMAbAAuAFMAdQBiAGoAZQBjAHQASQBEAD0AQABTAHUAYgBqAGUAYwB0AEkARAAgAGEAbgBkACAAdQBzAC4AdQBuAGkAdABDAG8AZABlACAAbABpAGsAZQAgAEAAVQBuAGkAdABDAG8AZABlACsAJwAlACcAZwByAG8AdQBwACAAYgB5ACAAdQBzAC4AVQBzAGUAcgBDAG8AZABlACwAdQBzAC4AVQBzAGUAcgBOAGEAbQBlACwAcAAuAFAAbwBzAGkAdABpAG8AbgBOAGEAbQBlACwAdQBuAC4AVQBuAGkAdABOAGEAbQBlAA0ACgApAHQAIAB3AGgAZQByAGUAIABVAHMAZQByAEMAbwBkAGUAPQBAAFUAcwBlAHIAQwBvAGQAZQAgAG8AcgAgAHMAbwByAHQAbgB1AG0APAA9ADEAMAA=");
            SqlParameter[] parameters = new SqlParameter[3];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEMAbwBkAGUA"), query.UserCode);
            parameters[1] = new SqlParameter(StringUtil.FromBase64Text("QABTAHUAYgBqAGUAYwB0AEkARAA="), query.SubjectId);
            parameters[2] = new SqlParameter(StringUtil.FromBase64Text("QABVAG4AaQB0AEMAbwBkAGUA"), query.TargetId);
            return SqlHelper.ExecuteDataset(SqlHelper.ConnectionString(), CommandType.Text, sql, parameters);
        }
        #endregion
	}
}
