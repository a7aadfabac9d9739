using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

namespace DataAccess2
{
    using System.Collections.Generic;
    using System.Text;

    using App.Data;

    using Models2;

    /// <summary>
    /// Summary description for S_Positions
    /// </summary>
    public partial class PositionRepository
    {
        public PositionRepository()
        {
        }

        public string GetNewId()
        {
            string strSql = TextCodec.DecodeBase64("");
            object result = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, strSql);
            return result.ToString();
        }

        public string GetNextPositionId()
        {
            string strSQL = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUABvAHMAaQB0AGkAbwBuAEkARAApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4ARABfAFAAbwBzAGkAdABpAG8AbgAgAHAAcwA=");
            return (SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, strSQL) ?? "").ToString();
        }

        /// <summary>
        /// 保存SN岗位信息
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public string SavePosition(FourPartRecordAlt position)
        {
            using (SqlConnection connection = SqlHelper.CreateConnection())
            {
                try
                {
                    connection.Open();
                    return SavePosition(connection, position);
                }
                catch (Exception e)
                {
                    return TextCodec.DecodeBase64("") + e.Message;
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        public string SavePosition(SqlConnection connection, FourPartRecordAlt position)
        {
            var str = new StringBuilder();
            var values = new StringBuilder();

            // 插入 POSITION 表
            str.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEQAXwBQAG8AcwBpAHQAaQBvAG4AKAA="));
            values.Append(TextCodec.DecodeBase64(""));
            var @params = new SqlParameter[3];
            var iIndex = 0;

            if (!string.IsNullOrEmpty(position.PositionID))
            {
                str.Append(TextCodec.DecodeBase64("UABvAHMAaQB0AGkAbwBuAEkARAAsAA=="));
                values.Append(TextCodec.DecodeBase64("QABQAG8AcwBpAHQAaQBvAG4ASQBEACwA"));
                @params[iIndex] = new SqlParameter(TextCodec.DecodeBase64("QABQAG8AcwBpAHQAaQBvAG4ASQBEAA=="),
                    position.PositionID);
                iIndex++;
            }
            if (!string.IsNullOrEmpty(position.PositionName))
            {
                str.Append(TextCodec.DecodeBase64("UABvAHMAaQB0AGkAbwBuAE4AYQBtAGUALAA="));
                values.Append(TextCodec.DecodeBase64("QABQAG8AcwBpAHQAaQBvAG4ATgBhAG0AZQAsAA=="));
                @params[iIndex] = new SqlParameter(TextCodec.DecodeBase64("QABQAG8AcwBpAHQAaQBvAG4ATgBhAG0AZQA="),
                    position.PositionName);
                iIndex++;
            }
            if (!string.IsNullOrEmpty(position.SortNum))
            {
                str.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQAsAA=="));
                values.Append(TextCodec.DecodeBase64(""));
                @params[iIndex] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="),
                    position.SortNum);
                iIndex++;
            }
            str.Remove(str.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            str.Append(TextCodec.DecodeBase64("KQA="));
            values.Append(TextCodec.DecodeBase64("KQA="));
            var iCount =
                SqlHelper.ExecuteNonQuery(connection, CommandType.Text, str.ToString() + values, @params);
            var sCount = iCount.ToString();
            return WebHelpers.IsNumericAtMost(sCount, 0) ? TextCodec.DecodeBase64("") : sCount;
        }

        public string SavePosition(SqlTransaction transaction, FourPartRecordAlt position)
        {
            var str = new StringBuilder();
            var values = new StringBuilder();

            // 插入 POSITION 表
            str.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEQAXwBQAG8AcwBpAHQAaQBvAG4AKAA="));
            values.Append(TextCodec.DecodeBase64(""));
            var @params = new SqlParameter[3];
            var iIndex = 0;

            if (!string.IsNullOrEmpty(position.PositionID))
            {
                str.Append(TextCodec.DecodeBase64("UABvAHMAaQB0AGkAbwBuAEkARAAsAA=="));
                values.Append(TextCodec.DecodeBase64("QABQAG8AcwBpAHQAaQBvAG4ASQBEACwA"));
                @params[iIndex] = new SqlParameter(TextCodec.DecodeBase64("QABQAG8AcwBpAHQAaQBvAG4ASQBEAA=="),
                                                   position.PositionID);
                iIndex++;
            }
            if (!string.IsNullOrEmpty(position.PositionName))
            {
                str.Append(TextCodec.DecodeBase64("UABvAHMAaQB0AGkAbwBuAE4AYQBtAGUALAA="));
                values.Append(TextCodec.DecodeBase64("QABQAG8AcwBpAHQAaQBvAG4ATgBhAG0AZQAsAA=="));
                @params[iIndex] = new SqlParameter(TextCodec.DecodeBase64("QABQAG8AcwBpAHQAaQBvAG4ATgBhAG0AZQA="),
                                                   position.PositionName);
                iIndex++;
            }
            if (!string.IsNullOrEmpty(position.SortNum))
            {
                str.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQAsAA=="));
                values.Append(TextCodec.DecodeBase64(""));
                @params[iIndex] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="),
                                                   position.SortNum);
                iIndex++;
            }
            str.Remove(str.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            str.Append(TextCodec.DecodeBase64("KQA="));
            values.Append(TextCodec.DecodeBase64("KQA="));
            var str1 =
                SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, str.ToString() + values, @params).ToString();
            if (WebHelpers.IsNumericAtMost(str1, 0)) return TextCodec.DecodeBase64("");

            return str1;
        }

        /// <summary>
        /// 更新SN岗位信息
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public string UpdatePosition(FourPartRecordAlt position)
        {
            using (SqlConnection connection = SqlHelper.CreateConnection())
            {
                try
                {
                    connection.Open();
                    return UpdatePosition(connection, position);
                }
                catch (Exception e)
                {
                    return e.Message;
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        public string UpdatePosition(SqlConnection connection, FourPartRecordAlt position)
        {
            var strSql = new StringBuilder();

            // 更新 POSITION 表
            var @params = new SqlParameter[4];

            strSql.Append(
                TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARABfAFAAbwBzAGkAdABpAG8AbgAgAHMAZQB0ACAA")
                );
            int iIndex = 0;

            if (position.PositionID != null)
            {
                strSql.Append(
                     TextCodec.DecodeBase64("UABvAHMAaQB0AGkAbwBuAEkARAA9AEAAUABvAHMAaQB0AGkAbwBuAEkARAAsAA==")
                    );
                @params[iIndex] = new SqlParameter(
                    TextCodec.DecodeBase64("QABQAG8AcwBpAHQAaQBvAG4ASQBEAA=="),
                    position.PositionID);
                iIndex++;
            }

            if (position.PositionName != null)
            {
                strSql.Append(
                    TextCodec.DecodeBase64("UABvAHMAaQB0AGkAbwBuAE4AYQBtAGUAPQBAAFAAbwBzAGkAdABpAG8AbgBOAGEAbQBlACwA")
                    );
                @params[iIndex] = new SqlParameter(
                    TextCodec.DecodeBase64("QABQAG8AcwBpAHQAaQBvAG4ATgBhAG0AZQA="),
                    position.PositionName);
                iIndex++;
            }

            if (position.SortNum != null)
            {
                strSql.Append(
                    TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA==")
                    );
                @params[iIndex] = new SqlParameter(
                    TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="),
                    position.SortNum);
                iIndex++;
            }
            strSql.Remove(strSql.Length - 1, 1);
            strSql.Append(
                TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=")
                );

            strSql.Append(
                TextCodec.DecodeBase64("IABQAG8AcwBpAHQAaQBvAG4ASQBEAD0AQABQAG8AcwBpAHQAaQBvAG4ASQBEAEgAaQBkAGUA")
                );
            @params[iIndex] = new SqlParameter(
                 TextCodec.DecodeBase64("QABQAG8AcwBpAHQAaQBvAG4ASQBEAEgAaQBkAGUA"),
                 position.PositionIDHide);

            var iCount = SqlHelper.ExecuteNonQuery(
                connection,
                CommandType.Text,
                strSql.ToString(),
                @params);
            var @rtn = iCount == 1;
            return @rtn ? "" : TextCodec.DecodeBase64("");
        }

        /// <summary>
        /// 更新SN岗位信息
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        public string UpdatePosition(SqlTransaction transaction,
            FourPartRecordAlt position)
        {
            string strSql;

            // 更新 POSITION 表
            var @params = new SqlParameter[4];

            strSql = TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARABfAFAAbwBzAGkAdABpAG8AbgAgAHMAZQB0ACAA");
            int iIndex = 0;

            if (position.PositionID != null)
            {
                strSql += TextCodec.DecodeBase64("UABvAHMAaQB0AGkAbwBuAEkARAA9AEAAUABvAHMAaQB0AGkAbwBuAEkARAAsAA==");
                @params[iIndex] = new SqlParameter(
                    TextCodec.DecodeBase64("QABQAG8AcwBpAHQAaQBvAG4ASQBEAA=="),
                    position.PositionID);
                iIndex++;
            }

            if (position.PositionName != null)
            {
                strSql += TextCodec.DecodeBase64("UABvAHMAaQB0AGkAbwBuAE4AYQBtAGUAPQBAAFAAbwBzAGkAdABpAG8AbgBOAGEAbQBlACwA");
                @params[iIndex++] = new SqlParameter(
                    TextCodec.DecodeBase64("QABQAG8AcwBpAHQAaQBvAG4ATgBhAG0AZQA="),
                    position.PositionName);
            }

            if (position.SortNum != null)
            {
                strSql += TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA==");
                @params[iIndex++] = new SqlParameter(
                    TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="),
                    position.SortNum);
            }
            strSql = strSql.Remove(strSql.Length - 1, 1);
            strSql += TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=");
            strSql += TextCodec.DecodeBase64("IABQAG8AcwBpAHQAaQBvAG4ASQBEAD0AQABQAG8AcwBpAHQAaQBvAG4ASQBEAEgAaQBkAGUA");
            @params[iIndex] = new SqlParameter(
                 TextCodec.DecodeBase64("QABQAG8AcwBpAHQAaQBvAG4ASQBEAEgAaQBkAGUA"),
                 position.PositionIDHide);
            var iCount =
                SqlHelper.ExecuteNonQuery(
                transaction,
                CommandType.Text,
                strSql, @params);
            var @rtn = iCount == 1;
            return @rtn ? "" : TextCodec.DecodeBase64("");
        }

        /// <summary>
        /// 更新用户的岗位信息
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="newPositionId"></param>
        /// <param name="oldPositionId"></param>
        /// <returns></returns>
        public string UpdateUserPosition(SqlTransaction transaction, string newPositionId,
            string oldPositionId)
        {
            // 更新SN_User 表
            string strSql = TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBTAF8AVQBzAGUAcgAgAHMAZQB0ACAAUABvAHMAaQB0AGkAbwBuAEkARAA9AEAAUABvAHMAaQB0AGkAbwBuAEkARAAgAHcAaABlAHIAZQAgAFAAbwBzAGkAdABpAG8AbgBJAEQAPQBAAFAAbwBzAGkAdABpAG8AbgBJAEQASABpAGQAZQA=");
            var @params = new SqlParameter[2];
            @params[0] = new SqlParameter(
                TextCodec.DecodeBase64("QABQAG8AcwBpAHQAaQBvAG4ASQBEAA=="),
                newPositionId);
            @params[1] = new SqlParameter(
                TextCodec.DecodeBase64("QABQAG8AcwBpAHQAaQBvAG4ASQBEAEgAaQBkAGUA"),
                oldPositionId);
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, strSql, @params);
            return "";
        }

        /// <summary>
        /// 删除SN岗位信息
        /// </summary>
        /// <param name="positionId"></param>
        /// <returns></returns>
        public string DeletePosition(string positionId)
        {
            using (SqlConnection connection = SqlHelper.CreateConnection())
            {
                SqlTransaction transaction = null;
                try
                {
                    connection.Open();
                    transaction = connection.BeginTransaction();
                    var str = DeletePosition(transaction, positionId);
                    if (string.IsNullOrEmpty(str)) transaction.Commit();
                    else transaction.Rollback();
                    return str;
                }
                catch (Exception e)
                {
                    if (transaction != null) transaction.Rollback();
                    return e.Message;
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// 删除SN岗位信息
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="positionId"></param>
        /// <returns></returns>
        public string DeletePosition(SqlTransaction transaction,
            string positionId)
        {
            var str = CheckUserPosition(transaction, positionId);
            if (!string.IsNullOrEmpty(str)) return str;

            var strSql = new StringBuilder();
            var @params = new SqlParameter[1];
            strSql.Append(
                TextCodec.DecodeBase64("IABhAG4AZAAgAFAAbwBzAGkAdABpAG8AbgBJAEQAPQBAAFAAbwBzAGkAdABpAG8AbgBJAEQAIAA=")
                );
            @params[0] = new SqlParameter(TextCodec.DecodeBase64("QABQAG8AcwBpAHQAaQBvAG4ASQBEAA=="),
                positionId);
            if (strSql.Length > 1)
            {
                strSql.Remove(0, 4);
            }
            strSql.Insert(0,
                TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4ARABfAFAAbwBzAGkAdABpAG8AbgAgAHcAaABlAHIAZQAgAA==")
                );

            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, strSql.ToString(), @params);
            return "";
        }

        public string ReassignAndDeletePosition(string positionId, string targetPositionId)
        {
            using (SqlConnection connection = SqlHelper.CreateConnection())
            {
                connection.Open();
                var transaction = connection.BeginTransaction();
                try
                {
                    var str = ReassignAndDeletePosition(transaction, positionId, targetPositionId, positionId);
                    if (string.IsNullOrEmpty(str))
                    {
                        transaction.Commit();
                    }
                    else
                    {
                        transaction.Rollback();
                    }
                    return str;
                }
                catch (Exception e)
                {
                    transaction.Rollback();
                    return TextCodec.DecodeBase64("") + e.Message;
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Gives positionId to the users of the comma separated userIds, after the users who held
        /// oldPositionId lose it (PositionID 0): the users list the position page edits (GetUserNames reads it).
        /// </summary>
        public string ReassignAndDeletePosition(SqlTransaction transaction, string positionId, string userIds,
            string oldPositionId)
        {
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text,
                "update SNS_User set PositionID=0 where PositionID=@OldPositionID",
                new SqlParameter("@OldPositionID", oldPositionId));
            if (string.IsNullOrEmpty(userIds))
            {
                return "";
            }
            string[] ids = userIds.Split(',');
            for (int i = 0; i < ids.Length; i++)
            {
                if (ids[i].Length == 0) continue;
                SqlHelper.ExecuteNonQuery(transaction, CommandType.Text,
                    "update SNS_User set PositionID=@PositionID where UserID=@UserID",
                    new SqlParameter("@PositionID", positionId), new SqlParameter("@UserID", ids[i]));
            }
            return "";
        }

        /// <summary>
        /// 更新SN岗位信息的状态信息
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="positionId"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public string UpdatePositionState(SqlTransaction transaction, string positionId, string state)
        {
            var strSql = new StringBuilder();
            strSql.Append(
                TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARABfAFAAbwBzAGkAdABpAG8AbgAgAHMAZQB0ACAAcwB0AGEAdABlAGkAZAA9AHMAdABhAHQAZQBpAGQAKwAoAA==") +
                         state +
                         TextCodec.DecodeBase64("KQAgAHcAaABlAHIAZQAgAA=="));
            var @params = new SqlParameter[1];
            var i = int.Parse(state);
            if (i < 0)
            {
                strSql.Append(
                    TextCodec.DecodeBase64("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA") + (-i) +
                    TextCodec.DecodeBase64("KQA9AA==") + (-i));
            }
            else
            {
                strSql.Append(
                    TextCodec.DecodeBase64("KABzAHQAYQB0AGUAaQBkACAAJgAgAA==") + i +
                    TextCodec.DecodeBase64("KQA8AD4A") + i);
            }
            strSql.Append(
                TextCodec.DecodeBase64("IABhAG4AZAAgAFAAbwBzAGkAdABpAG8AbgBJAEQAPQBAAFAAbwBzAGkAdABpAG8AbgBJAEQA")
                );
            @params[0] = new SqlParameter(
                TextCodec.DecodeBase64("QABQAG8AcwBpAHQAaQBvAG4ASQBEAA=="),
                positionId);
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, strSql.ToString(), @params);

            return "";
        }

        /// <summary>
        /// 查询SN岗位信息
        /// </summary>
        /// <param name="positionId"></param>
        /// <returns></returns>
        public FourPartRecordAlt LoadPosition(string positionId)
        {
            var iSql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABQAG8AcwBpAHQAaQBvAG4ASQBEACwAUABvAHMAaQB0AGkAbwBuAE4AYQBtAGUALABTAG8AcgB0AE4AdQBtACAAZgByAG8AbQAgAFMATgBEAF8AUABvAHMAaQB0AGkAbwBuACAAcABzACAAdwBoAGUAcgBlACAAcABvAHMAaQB0AGkAbwBuAEkARAA9AEAAUABvAHMAaQB0AGkAbwBuAEkARAA=");
            var @params = new SqlParameter[1];
            @params[0] = new SqlParameter(TextCodec.DecodeBase64("QABQAG8AcwBpAHQAaQBvAG4ASQBEAA=="), positionId);

            var sm = new FourPartRecordAlt();

            SqlDataReader r = null;
            try
            {
                r = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(),
                                          CommandType.Text, iSql, @params);
                if (r.Read())
                {
                    sm.PositionID = r[TextCodec.DecodeBase64("UABvAHMAaQB0AGkAbwBuAEkARAA=")].ToString();
                    sm.PositionName = r[TextCodec.DecodeBase64("UABvAHMAaQB0AGkAbwBuAE4AYQBtAGUA")].ToString();
                    sm.SortNum = r[TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA=")].ToString();
                }
            }
            finally
            {
                if (r != null) r.Close();
            }
            return sm;
        }

        /// <summary>
        /// 查询SN岗位信息
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="positionId"></param>
        /// <returns></returns>
        public FourPartRecordAlt LoadPosition(SqlTransaction transaction, string positionId)
        {
            var iSql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABQAG8AcwBpAHQAaQBvAG4ASQBEACwAUABvAHMAaQB0AGkAbwBuAE4AYQBtAGUALABTAG8AcgB0AE4AdQBtACAAZgByAG8AbQAgAFMATgBEAF8AUABvAHMAaQB0AGkAbwBuACAAcABzACAAdwBoAGUAcgBlACAAcABvAHMAaQB0AGkAbwBuAEkARAA9AEAAUABvAHMAaQB0AGkAbwBuAEkARAA=");
            var @params = new SqlParameter[1];
            @params[0] = new SqlParameter(TextCodec.DecodeBase64("QABQAG8AcwBpAHQAaQBvAG4ASQBEAA=="), positionId);
            var sm = new FourPartRecordAlt();
            SqlDataReader r = null;
            try
            {
                r = SqlHelper.ExecuteReader(
                    transaction,
                    CommandType.Text, iSql, @params);
                if (r.Read())
                {
                    sm.PositionID = r[TextCodec.DecodeBase64("UABvAHMAaQB0AGkAbwBuAEkARAA=")].ToString();
                    sm.PositionName = r[TextCodec.DecodeBase64("UABvAHMAaQB0AGkAbwBuAE4AYQBtAGUA")].ToString();
                    sm.SortNum = r[TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA=")].ToString();
                }
            }
            finally
            {
                if (r != null) r.Close();
            }
            return sm;
        }

        public string CountPositions(string where, SqlParameter[] parameters)
        {
            return (SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(),
                                     CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBQAG8AcwBpAHQAaQBvAG4AIABwAHMA") + (string.IsNullOrEmpty(where) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where), parameters) ?? 0).ToString();
        }

        /// <summary>
        /// 判断岗位数量
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="where"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public string CountPositions(SqlTransaction transaction, string where,
                                    SqlParameter[] parameters)
        {
            return (SqlHelper.ExecuteScalar(transaction,
                                     CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBQAG8AcwBpAHQAaQBvAG4AIABwAHMA") + (string.IsNullOrEmpty(where) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where), parameters) ?? 0).ToString();
        }

        /// <summary>
        /// 判断岗位数量
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public string CountPositions(string where)
        {
            return (SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(),
                                     CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBQAG8AcwBpAHQAaQBvAG4AIABwAHMA") + (string.IsNullOrEmpty(where) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where)) ?? 0).ToString();
        }

        /// <summary>
        /// 判断岗位数量
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="where"></param>
        /// <returns></returns>
        public string CountPositions(SqlTransaction transaction, string where)
        {
            return (SqlHelper.ExecuteScalar(transaction,
                                     CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBQAG8AcwBpAHQAaQBvAG4AIABwAHMA") + (string.IsNullOrEmpty(where) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where)) ?? 0).ToString();
        }

        /// <summary>
        /// 查询SN岗位列表信息
        /// </summary>
        /// <param name="fields"></param>
        /// <param name="tables"></param>
        /// <param name="where"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public SqlDataReader OpenPositionReader(string fields, string tables,
                                               string where, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(),
                CommandType.Text,
                TextCodec.DecodeBase64("") + fields + TextCodec.DecodeBase64("IABmAHIAbwBtACAA") +
                tables + (string.IsNullOrEmpty(where) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where), parameters);
        }

        /// <summary>
        /// 查询SN岗位列表信息
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public SqlDataReader OpenPositionReader(string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(),
                 CommandType.Text,
                 sql, parameters);
        }

        /// <summary>
        /// 查询SN岗位列表信息
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public SqlDataReader OpenPositionReader(string sql)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(),
                 CommandType.Text,
                 sql);
        }

        /// <summary>
        /// 查询SN岗位列表信息
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public object ExecuteScalarQuery(string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(),
                CommandType.Text, sql, parameters);
        }

        public object ExecuteScalarQuery(string sql)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(),
                CommandType.Text, sql);
        }

        /// <summary>
        /// 查询SN岗位列表信息
        /// </summary>
        /// <param name="fields"></param>
        /// <param name="tables"></param>
        /// <param name="where"></param>
        /// <param name="parameters"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="orderBy"></param>
        /// <param name="levelState"></param>
        /// <returns></returns>
        public DataSet FillPositions(string fields, string tables,
            string where, SqlParameter[] parameters,
            int pageSize, int pageIndex, string orderBy, LevelState levelState)
        {
            var sql =
                QueryBuilder.BuildPagedQuery(tables, fields, where, pageSize,
                                            pageIndex, orderBy, levelState);
            return FillPositions(sql, parameters);
        }

        /// <summary>
        /// 查询SN岗位列表信息
        /// </summary>
        /// <param name="fields"></param>
        /// <param name="tables"></param>
        /// <param name="where"></param>
        /// <param name="parameters"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="orderBy"></param>
        /// <returns></returns>
        public DataSet FillPositions(string fields, string tables,
            string where, SqlParameter[] parameters,
            int pageSize, int pageIndex, string orderBy)
        {
            var sql =
                QueryBuilder.BuildPagedQuery(tables, fields, where, pageSize,
                                            pageIndex, orderBy);
            return FillPositions(sql, parameters);
        }

        /// <summary>
        /// 查询SN岗位列表信息
        /// </summary>
        /// <param name="fields"></param>
        /// <param name="tables"></param>
        /// <param name="where"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public DataSet FillPositions(string fields, string tables,
            string where, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text,
                TextCodec.DecodeBase64("") + fields + TextCodec.DecodeBase64("IABmAHIAbwBtACAA") +
                tables + (string.IsNullOrEmpty(where) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where), parameters);
        }

        /// <summary>
        /// 查询SN岗位列表信息
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public DataSet FillPositions(string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text,
                sql, parameters);
        }

        /// <summary>
        /// 查询SN岗位列表信息
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="sql"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public DataSet FillPositions(SqlTransaction transaction, string sql,
            SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataSet(transaction,
                                                                         CommandType.Text,
                                                                         sql,
                                                                         parameters);
        }

        /// <summary>
        /// 查询SN岗位列表信息
        /// </summary>
        /// <param name="fields"></param>
        /// <param name="tables"></param>
        /// <param name="where"></param>
        /// <param name="parameters"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="orderBy"></param>
        /// <returns></returns>
        public DataSet FillPagedPositions(string fields, string tables,
            string where, SqlParameter[] parameters,
            int pageSize, int pageIndex, string orderBy)
        {
            var sql =
                QueryBuilder.BuildPagedQueryText(tables, fields, where, pageSize,
                                            pageIndex, orderBy);
            return FillPositions(sql, parameters);
        }

        public string GetUserNames(string positionId)
        {
            var strSql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIAB1AHMAZQByAGkAZAAgAGYAcgBvAG0AIABTAE4AUwBfAFUAcwBlAHIAIABzAGcAIAB3AGgAZQByAGUAIABQAG8AcwBpAHQAaQBvAG4ASQBEAD0AQABQAG8AcwBpAHQAaQBvAG4ASQBEAA==");
            var @params = new SqlParameter[1];
            @params[0] = new SqlParameter(TextCodec.DecodeBase64("QABQAG8AcwBpAHQAaQBvAG4ASQBEAA=="), positionId);
            SqlDataReader reader = null;
            try
            {
                reader = SqlHelper.ExecuteReader(
                    SqlHelper.GetConnectionString(),
                    CommandType.Text, strSql, @params);
                var names = new StringBuilder();
                var iCount = 0;
                while (reader.Read())
                {
                    if (iCount != 0)
                    {
                        names.Append(
                            TextCodec.DecodeBase64("LAA=") +
                            reader[TextCodec.DecodeBase64("HXYWvtJymma3uChrcnzi17Rk1RyN5qNt")].ToString());
                    }
                    else
                    {
                        names.Append(reader[TextCodec.DecodeBase64("MetbSXvuIheB5W98Rg==")].ToString());
                        iCount = 1;
                    }
                }
                return names.ToString();
            }
            finally
            {
                if (reader != null) reader.Close();
            }
        }

        public string CheckUserPosition(SqlTransaction transaction,
            string positionId)
        {
            var strSql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFMAXwBVAHMAZQByACAAdQBzACAAdwBoAGUAcgBlACAAUABvAHMAaQB0AGkAbwBuAEkARAA9AEAAUABvAHMAaQB0AGkAbwBuAEkARAA=");
            var @params = new SqlParameter[1];
            @params[0] = new SqlParameter(
                TextCodec.DecodeBase64("QABQAG8AcwBpAHQAaQBvAG4ASQBEAA=="),
                positionId);
            return
                SqlHelper.ExecuteScalar(transaction,
                    CommandType.Text,
                    strSql, @params).ToString() != TextCodec.DecodeBase64("MAA=") ? TextCodec.DecodeBase64("KHU3YhdSaIhYWyhXFV8odQz/DU79gCBSZJbli3BlbmM=") : "";
        }

        public string ValidateInsert(FourPartRecordAlt position)
        {
            var strSql = TextCodec.DecodeBase64("UABvAHMAaQB0AGkAbwBuAEkARAA9AEAAUABvAHMAaQB0AGkAbwBuAEkARAA=");
            var @params = new SqlParameter[1];
            var sp = new SqlParameter(
                TextCodec.DecodeBase64("QABQAG8AcwBpAHQAaQBvAG4ASQBEAA=="),
                SqlDbType.Int, 32);
            sp.Value = position.PositionID;
            @params[0] = sp;

            if (CountPositions(strSql, @params) != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }

            strSql = TextCodec.DecodeBase64("UABvAHMAaQB0AGkAbwBuAE4AYQBtAGUAPQBAAFAAbwBzAGkAdABpAG8AbgBOAGEAbQBlAA==");
            @params = new SqlParameter[1];
            sp = new SqlParameter(
                TextCodec.DecodeBase64("QABQAG8AcwBpAHQAaQBvAG4ATgBhAG0AZQA="),
                SqlDbType.VarChar, 32);
            sp.Value = position.PositionName;
            @params[0] = sp;

            if (CountPositions(strSql, @params) != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }

            if (!string.IsNullOrEmpty(position.SortNum))
            {
                strSql = TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQA=");
                @params = new SqlParameter[1];
                sp = new SqlParameter(
                    TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="),
                    SqlDbType.Int, 32);
                sp.Value = position.SortNum;
                @params[0] = sp;

                if (CountPositions(strSql, @params) != TextCodec.DecodeBase64("MAA="))
                {
                    return TextCodec.DecodeBase64("");
                }
            }

            return "";
        }

        /// <summary>
        /// 检查SN岗位信息是否重复
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public string ValidateUpdate(FourPartRecordAlt position)
        {
            var strSql =
                TextCodec.DecodeBase64("UABvAHMAaQB0AGkAbwBuAEkARAA9AEAAUABvAHMAaQB0AGkAbwBuAEkARAAgAGEAbgBkACAAUABvAHMAaQB0AGkAbwBuAEkARAA8AD4AQABQAG8AcwBpAHQAaQBvAG4ASQBEAEgAaQBkAGUA");
            var @params = new SqlParameter[2];
            var sp = new SqlParameter(
                TextCodec.DecodeBase64("QABQAG8AcwBpAHQAaQBvAG4ASQBEAA=="),
                SqlDbType.Int, 32);
            sp.Value = position.PositionID;
            @params[0] = sp;
            sp = new SqlParameter(
                TextCodec.DecodeBase64("QABQAG8AcwBpAHQAaQBvAG4ASQBEAEgAaQBkAGUA"),
                SqlDbType.Int, 32);
            sp.Value = position.PositionIDHide;
            @params[1] = sp;

            if (CountPositions(strSql, @params) != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }

            strSql =
                TextCodec.DecodeBase64("UABvAHMAaQB0AGkAbwBuAE4AYQBtAGUAPQBAAFAAbwBzAGkAdABpAG8AbgBOAGEAbQBlACAAYQBuAGQAIABQAG8AcwBpAHQAaQBvAG4ASQBEADwAPgBAAFAAbwBzAGkAdABpAG8AbgBJAEQASABpAGQAZQA=");
            @params = new SqlParameter[2];
            sp = new SqlParameter(
                TextCodec.DecodeBase64("QABQAG8AcwBpAHQAaQBvAG4ATgBhAG0AZQA="),
                SqlDbType.VarChar, 32);
            sp.Value = position.PositionName;
            @params[0] = sp;
            sp = new SqlParameter(
                TextCodec.DecodeBase64("QABQAG8AcwBpAHQAaQBvAG4ASQBEAEgAaQBkAGUA"),
                SqlDbType.Int, 32);
            sp.Value = position.PositionIDHide;
            @params[1] = sp;

            if (CountPositions(strSql, @params) != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }

            if (!string.IsNullOrEmpty(position.SortNum))
            {
                strSql =
                    TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAgAGEAbgBkACAAUABvAHMAaQB0AGkAbwBuAEkARAA8AD4AQABQAG8AcwBpAHQAaQBvAG4ASQBEAEgAaQBkAGUA");
                @params = new SqlParameter[2];
                sp = new SqlParameter(
                    TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="),
                    SqlDbType.Int, 32);
                sp.Value = position.SortNum;
                @params[0] = sp;
                sp = new SqlParameter(
                    TextCodec.DecodeBase64("QABQAG8AcwBpAHQAaQBvAG4ASQBEAEgAaQBkAGUA"),
                    SqlDbType.Int, 32);
                sp.Value = position.PositionIDHide;
                @params[1] = sp;

                if (CountPositions(strSql, @params) != TextCodec.DecodeBase64("MAA="))
                {
                    return TextCodec.DecodeBase64("");
                }
            }

            return "";
        }
    }
}
