using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using App.Data2;
using Models;
using PrilaRo.Model;

namespace PrilaRo.BLL
{
    /// <summary>
    /// The user operation log (table Log_UserOperator): its list page by page, the count of its
    /// records, deleting records and setting their state.
    /// </summary>
    public class UserOperatorBLL
    {
        /// <summary>The state value of the batch action that deletes the chosen records, as the page passes it.</summary>
        private static readonly string DeleteState = TextCodec.DecodeBase64("OQA5AA==");

        /// <summary>The page hands over the settings list and the signed-in user.</summary>
        public UserOperatorBLL(string[] settings, UserContext user)
        {
        }

        /// <summary>The search conditions of the model as a where clause and its parameters.</summary>
        private static string BuildWhere(UserOperatorModel model, List<SqlParameter> parameters)
        {
            string where = " where 1 = 1";
            if (!string.IsNullOrEmpty(model.UserCode))
            {
                where += " and UserCode like @UserCode";
                parameters.Add(new SqlParameter("@UserCode", "%" + model.UserCode + "%"));
            }
            if (!string.IsNullOrEmpty(model.ModuleID))
            {
                where += " and ModuleID = @ModuleID";
                parameters.Add(new SqlParameter("@ModuleID", model.ModuleID));
            }
            return where;
        }

        /// <summary>The number of records that match the search conditions.</summary>
        public string GetCountByWhere(UserOperatorModel model)
        {
            List<SqlParameter> parameters = new List<SqlParameter>();
            string sql = "select count(*) from Log_UserOperator" + BuildWhere(model, parameters);
            object count = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters.ToArray());
            return count == null || count == DBNull.Value ? "0" : count.ToString();
        }

        /// <summary>The records that match the search conditions on page pageIndex (from 1), newest first.</summary>
        public DataSet GetListByWhere(UserOperatorModel model, int pageIndex, int pageSize)
        {
            List<SqlParameter> parameters = new List<SqlParameter>();
            string sql = "select UserOperatorID, UserCode, ModuleID, OperatorTime, OperatorContent, StateID from"
                + " (select row_number() over (order by UserOperatorID desc) as RowNum, UserOperatorID, UserCode,"
                + " ModuleID, OperatorTime, OperatorContent, StateID from Log_UserOperator" + BuildWhere(model, parameters)
                + ") t where RowNum > @First and RowNum <= @Last order by RowNum";
            parameters.Add(new SqlParameter("@First", (pageIndex - 1) * pageSize));
            parameters.Add(new SqlParameter("@Last", pageIndex * pageSize));
            return SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters.ToArray());
        }

        /// <summary>Deletes the record; returns the error message, empty when it is deleted.</summary>
        public string DeleteByID(string id)
        {
            try
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(), CommandType.Text,
                    "delete from Log_UserOperator where UserOperatorID = @UserOperatorID",
                    new SqlParameter("@UserOperatorID", id));
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            return "";
        }

        /// <summary>
        /// Runs the batch action on the records whose ids the comma separated list holds: "99"
        /// deletes them, any other value becomes their state. All or none are changed; returns the
        /// error message, empty when they are changed.
        /// </summary>
        public string updateState(string ids, string state)
        {
            using (SqlConnection conn = SqlHelper.CreateConnection())
            {
                conn.Open();
                SqlTransaction trans = conn.BeginTransaction();
                try
                {
                    foreach (string id in ids.Split(','))
                    {
                        if (state == DeleteState)
                        {
                            SqlHelper.ExecuteNonQuery(trans, CommandType.Text,
                                "delete from Log_UserOperator where UserOperatorID = @UserOperatorID",
                                new SqlParameter("@UserOperatorID", id));
                        }
                        else
                        {
                            SqlHelper.ExecuteNonQuery(trans, CommandType.Text,
                                "update Log_UserOperator set StateID = @StateID where UserOperatorID = @UserOperatorID",
                                new SqlParameter("@StateID", state), new SqlParameter("@UserOperatorID", id));
                        }
                    }
                    trans.Commit();
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    return ex.Message;
                }
            }
            return "";
        }
    }
}
