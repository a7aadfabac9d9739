using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Web.SessionState;
using System.Web;
using App.Data;

namespace DataAccess2
{
    public class DataAccessService
    {
        #region 公共方法
        /// <summary>
        /// 返回单值查询结果
        /// </summary>
        /// <returns>查询结果</returns>
        public string GetNewId()
        {
            string strSql = TextCodec.DecodeBase64("");
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, strSql).ToString();
        }

        /// <summary>
        /// 返回单值查询结果
        /// </summary>
        /// <returns>查询结果</returns>
        public string ExecuteScalarDefault()
        {
            string strSql = TextCodec.DecodeBase64("");
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, strSql).ToString();
        }

        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="modelKnowledgedgeLevel">实体</param>
        /// <returns>执行结果</returns>
        public string SaveRecord(Models2.ContactCard modelKnowledgedgeLevel)
        {
            SqlConnection conn = SqlHelper.CreateConnection();
            try
            {
                conn.Open();
                return this.SaveRecord(conn, modelKnowledgedgeLevel);
            }
            catch (Exception ex)
            {
                return TextCodec.DecodeBase64("") + ex.Message;
            }
            finally { 
                conn.Close();
            }
        }

        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="connection">连接</param>
        /// <param name="modelKnowledgedgeLevel">实体</param>
        /// <returns>执行结果</returns>
        public string SaveRecord(SqlConnection connection, Models2.ContactCard modelKnowledgedgeLevel)
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();

            strSql.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEQAXwBLAG4AbwB3AGwAZQBkAGcAZQAoAA=="));
            strSql1.Append(TextCodec.DecodeBase64(""));
            SqlParameter[] parameters = new SqlParameter[4];
            int index = 0;
            if (!string.IsNullOrEmpty(modelKnowledgedgeLevel.KnowledgeID))
            {
                strSql.Append(TextCodec.DecodeBase64("SwBuAG8AdwBsAGUAZABnAGUASQBEACwA"));
                strSql1.Append(TextCodec.DecodeBase64("QABLAG4AbwB3AGwAZQBkAGcAZQBJAEQALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABLAG4AbwB3AGwAZQBkAGcAZQBJAEQA"), (object)modelKnowledgedgeLevel.KnowledgeID);
                index++;
            }
            if (!string.IsNullOrEmpty(modelKnowledgedgeLevel.SubjectID))
            {
                strSql.Append(TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQALAA="));
                strSql1.Append(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), (object)modelKnowledgedgeLevel.SubjectID);
                index++;
            }
            if (!string.IsNullOrEmpty(modelKnowledgedgeLevel.KnowledgeName))
            {
                strSql.Append(TextCodec.DecodeBase64("SwBuAG8AdwBsAGUAZABnAGUATgBhAG0AZQAsAA=="));
                strSql1.Append(TextCodec.DecodeBase64("QABLAG4AbwB3AGwAZQBkAGcAZQBOAGEAbQBlACwA"));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64(""), (object)modelKnowledgedgeLevel.KnowledgeName);
                index++;
            }
            if (!string.IsNullOrEmpty(modelKnowledgedgeLevel.SortNum))
            {
                strSql.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQAsAA=="));
                strSql1.Append(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), (object)modelKnowledgedgeLevel.SortNum);
                index++;
            }
            strSql.Remove(strSql.Length - 1, 1);
            strSql1.Remove(strSql1.Length - 1, 1);
            strSql.Append(TextCodec.DecodeBase64("KQA="));
            strSql1.Append(TextCodec.DecodeBase64("KQA="));
            string strResult = SqlHelper.ExecuteNonQuery(connection, CommandType.Text, strSql.ToString() + strSql1.ToString(), parameters).ToString();
            if (WebHelpers.IsNumericAtMost(strResult, 0))
            {
                return TextCodec.DecodeBase64("");
            }
            else
            {
                return strResult;
            }
        }

        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="transaction">事务</param>
        /// <param name="modelKnowledgedgeLevel">实体</param>
        /// <returns>执行结果</returns>
        public string SaveRecord(SqlTransaction transaction, Models2.ContactCard modelKnowledgedgeLevel)
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();

            strSql.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEQAXwBLAG4AbwB3AGwAZQBkAGcAZQAoAA=="));
            strSql1.Append(TextCodec.DecodeBase64(""));
            SqlParameter[] parameters = new SqlParameter[4];
            int index = 0;
            if (!string.IsNullOrEmpty(modelKnowledgedgeLevel.KnowledgeID))
            {
                strSql.Append(TextCodec.DecodeBase64("SwBuAG8AdwBsAGUAZABnAGUASQBEACwA"));
                strSql1.Append(TextCodec.DecodeBase64("QABLAG4AbwB3AGwAZQBkAGcAZQBJAEQALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABLAG4AbwB3AGwAZQBkAGcAZQBJAEQA"), (object)modelKnowledgedgeLevel.KnowledgeID);
                index++;
            }
            if (!string.IsNullOrEmpty(modelKnowledgedgeLevel.SubjectID))
            {
                strSql.Append(TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQALAA="));
                strSql1.Append(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), (object)modelKnowledgedgeLevel.SubjectID);
                index++;
            }
            if (!string.IsNullOrEmpty(modelKnowledgedgeLevel.KnowledgeName))
            {
                strSql.Append(TextCodec.DecodeBase64("SwBuAG8AdwBsAGUAZABnAGUATgBhAG0AZQAsAA=="));
                strSql1.Append(TextCodec.DecodeBase64("QABLAG4AbwB3AGwAZQBkAGcAZQBOAGEAbQBlACwA"));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64(""), (object)modelKnowledgedgeLevel.KnowledgeName);
                index++;
            }
            if (!string.IsNullOrEmpty(modelKnowledgedgeLevel.SortNum))
            {
                strSql.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQAsAA=="));
                strSql1.Append(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), (object)modelKnowledgedgeLevel.SortNum);
                index++;
            }
            strSql.Remove(strSql.Length - 1, 1);
            strSql1.Remove(strSql1.Length - 1, 1);
            strSql.Append(TextCodec.DecodeBase64("KQA="));
            strSql1.Append(TextCodec.DecodeBase64("KQA="));
            string strResult = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, strSql.ToString() + strSql1.ToString(), parameters).ToString();
            if (WebHelpers.IsNumericAtMost(strResult, 0))
            {
                return TextCodec.DecodeBase64("");
            }
            else
            {
                return strResult;
            }
        }

        /// <summary>
        /// 更新一条记录
        /// </summary>
        /// <param name="modelKnowledgedgeLevel">实体</param>
        /// <returns>成功：空 失败：错误信息</returns>
        public string UpdateRecord(Models2.ContactCard modelKnowledgedgeLevel)
        {
            SqlConnection conn = SqlHelper.CreateConnection();
            try
            {
                conn.Open();
                return this.UpdateRecord(conn, modelKnowledgedgeLevel);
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

        /// <summary>
        /// 更新一条记录
        /// </summary>
        /// <param name="connection">连接</param>
        /// <param name="modelKnowledgedgeLevel">实体</param>
        /// <returns>成功：空 失败：错误信息</returns>
        public string UpdateRecord(SqlConnection connection, Models2.ContactCard modelKnowledgedgeLevel)
        {
            StringBuilder strSql = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[5];

            strSql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARABfAEsAbgBvAHcAbABlAGQAZwBlACAAcwBlAHQAIA=="));
            int index = 0;
            if (modelKnowledgedgeLevel.KnowledgeID != null)
            {
                strSql.Append(TextCodec.DecodeBase64("SwBuAG8AdwBsAGUAZABnAGUASQBEAD0AQABLAG4AbwB3AGwAZQBkAGcAZQBJAEQALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABLAG4AbwB3AGwAZQBkAGcAZQBJAEQA"), (object)modelKnowledgedgeLevel.KnowledgeID);
                index++;
            }
            if (modelKnowledgedgeLevel.SubjectID != null)
            {
                strSql.Append(TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQAPQBAAFMAdQBiAGoAZQBjAHQASQBEACwA"));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), (object)modelKnowledgedgeLevel.SubjectID);
                index++;
            }
            if (modelKnowledgedgeLevel.KnowledgeName != null)
            {
                strSql.Append(TextCodec.DecodeBase64("SwBuAG8AdwBsAGUAZABnAGUATgBhAG0AZQA9AEAASwBuAG8AdwBsAGUAZABnAGUATgBhAG0AZQAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64(""), (object)modelKnowledgedgeLevel.KnowledgeName);
                index++;
            }
            if (modelKnowledgedgeLevel.SortNum != null)
            {
                strSql.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), (object)modelKnowledgedgeLevel.SortNum);
                index++;
            }
            strSql.Remove(strSql.Length - 1, 1);
            strSql.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
            strSql.Append(TextCodec.DecodeBase64(""));
            parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABLAG4AbwB3AGwAZQBkAGcAZQBJAEQASABpAGQAZQA="), (object)modelKnowledgedgeLevel.KnowledgeIDHide);

            int result = SqlHelper.ExecuteNonQuery(connection, CommandType.Text, strSql.ToString(), parameters);
            return result != 1 ? TextCodec.DecodeBase64("") : "";
        }

        /// <summary>
        /// 更新一条记录
        /// </summary>
        /// <param name="transaction">事务</param>
        /// <param name="modelKnowledgedgeLevel">实体</param>
        /// <returns>成功：空 失败：错误信息</returns>
        public string UpdateRecord(SqlTransaction transaction, Models2.ContactCard modelKnowledgedgeLevel)
        {
            StringBuilder strSql = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[5];

            strSql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARABfAEsAbgBvAHcAbABlAGQAZwBlACAAcwBlAHQAIA=="));
            int index = 0;
            if (modelKnowledgedgeLevel.KnowledgeID != null)
            {
                strSql.Append(TextCodec.DecodeBase64("SwBuAG8AdwBsAGUAZABnAGUASQBEAD0AQABLAG4AbwB3AGwAZQBkAGcAZQBJAEQALAA="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABLAG4AbwB3AGwAZQBkAGcAZQBJAEQA"), (object)modelKnowledgedgeLevel.KnowledgeID);
                index++;
            }
            if (modelKnowledgedgeLevel.SubjectID != null)
            {
                strSql.Append(TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQAPQBAAFMAdQBiAGoAZQBjAHQASQBEACwA"));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), (object)modelKnowledgedgeLevel.SubjectID);
                index++;
            }
            if (modelKnowledgedgeLevel.KnowledgeName != null)
            {
                strSql.Append(TextCodec.DecodeBase64("SwBuAG8AdwBsAGUAZABnAGUATgBhAG0AZQA9AEAASwBuAG8AdwBsAGUAZABnAGUATgBhAG0AZQAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64(""), (object)modelKnowledgedgeLevel.KnowledgeName);
                index++;
            }
            if (modelKnowledgedgeLevel.SortNum != null)
            {
                strSql.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA=="));
                parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), (object)modelKnowledgedgeLevel.SortNum);
                index++;
            }
            strSql.Remove(strSql.Length - 1, 1);
            strSql.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
            strSql.Append(TextCodec.DecodeBase64(""));
            parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABLAG4AbwB3AGwAZQBkAGcAZQBJAEQASABpAGQAZQA="), (object)modelKnowledgedgeLevel.KnowledgeIDHide);

            int result = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, strSql.ToString(), parameters);
            return result != 1 ? TextCodec.DecodeBase64("") : "";
        }

        /// <summary>
        /// 更新关联记录的编号
        /// </summary>
        /// <param name="transaction">事务</param>
        /// <param name="knowledgeId">新编号</param>
        /// <param name="knowledgeIdHide">原编号</param>
        /// <returns>空</returns>
        public string UpdateRelatedRecord(SqlTransaction transaction, string knowledgeId, string knowledgeIdHide)
        {
            string strSql = TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBFAF8AUQB1AGUAcwB0AGkAbwBuAEIAYQBuAGsAIABzAGUAdAAgAEsAbgBvAHcAbABlAGQAZwBlAEkARAA9AEAASwBuAG8AdwBsAGUAZABnAGUASQBEACAAdwBoAGUAcgBlACAASwBuAG8AdwBsAGUAZABnAGUASQBEAD0AQABLAG4AbwB3AGwAZQBkAGcAZQBJAEQASABpAGQAZQA=");
            SqlParameter[] parameters = {
					new SqlParameter(TextCodec.DecodeBase64("QABLAG4AbwB3AGwAZQBkAGcAZQBJAEQA"), (object)knowledgeId),
					new SqlParameter(TextCodec.DecodeBase64("QABLAG4AbwB3AGwAZQBkAGcAZQBJAEQASABpAGQAZQA="), (object)knowledgeIdHide)};
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, strSql, parameters);

            strSql = TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBFAF8AUQB1AGUAcwB0AGkAbwBuAFIAdQBsAGUAcwAgAHMAZQB0ACAASwBuAG8AdwBsAGUAZABnAGUASQBEAD0AQABLAG4AbwB3AGwAZQBkAGcAZQBJAEQAIAB3AGgAZQByAGUAIABLAG4AbwB3AGwAZQBkAGcAZQBJAEQAPQBAAEsAbgBvAHcAbABlAGQAZwBlAEkARABIAGkAZABlAA==");
            parameters = new SqlParameter[]{
					new SqlParameter(TextCodec.DecodeBase64("QABLAG4AbwB3AGwAZQBkAGcAZQBJAEQA"), (object)knowledgeId),
					new SqlParameter(TextCodec.DecodeBase64("QABLAG4AbwB3AGwAZQBkAGcAZQBJAEQASABpAGQAZQA="), (object)knowledgeIdHide)};
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, strSql, parameters);

            return "";
        }

        /// <summary>
        /// 删除一条记录
        /// </summary>
        /// <param name="knowledgeId">编号</param>
        /// <returns>成功：空 失败：错误信息</returns>
        public string DeleteRecord(string knowledgeId)
        {
            SqlConnection conn = SqlHelper.CreateConnection();
            SqlTransaction transaction = null;
            try
            {
                conn.Open();
                transaction = conn.BeginTransaction();
                string strReturn = DeleteRecord(transaction, knowledgeId);
                if (string.IsNullOrEmpty(strReturn))
                {
                    transaction.Commit();
                }
                else
                {
                    transaction.Rollback();
                }
                return strReturn;
            }
            catch (Exception e)
            {
                if (transaction != null)
                {
                    transaction.Rollback();
                }
                return e.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 删除一条记录，存在引用时不删除
        /// </summary>
        /// <param name="transaction">事务</param>
        /// <param name="knowledgeId">编号</param>
        /// <returns>成功：空 失败：错误信息</returns>
        public string DeleteRecord(SqlTransaction transaction, string knowledgeId)
        {
            string strChildNum = CheckInUse(transaction, knowledgeId);
            if (!string.IsNullOrEmpty(strChildNum))
            {
                return strChildNum;
            }
            StringBuilder strSql = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[1];
            strSql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAEsAbgBvAHcAbABlAGQAZwBlAEkARAA9AEAASwBuAG8AdwBsAGUAZABnAGUASQBEACAA"));
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABLAG4AbwB3AGwAZQBkAGcAZQBJAEQA"), (object)knowledgeId);
            if (strSql.Length > 1)
            {
                strSql.Remove(0, 4);
            }
            strSql.Insert(0, TextCodec.DecodeBase64(""));
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, strSql.ToString(), parameters);
            return "";
        }

        /// <summary>
        /// 按状态值写入关联记录
        /// </summary>
        /// <param name="transaction">事务</param>
        /// <param name="knowledgeId">编号</param>
        /// <param name="stateId">状态值</param>
        /// <returns>空</returns>
        public string UpdateState(SqlTransaction transaction, string knowledgeId, string stateId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(TextCodec.DecodeBase64("") + stateId + TextCodec.DecodeBase64("KQAgAHcAaABlAHIAZQAgAA=="));
            SqlParameter[] parameters = new SqlParameter[1];
            int state = int.Parse(stateId);
            if (state < 0)
            {
                strSql.Append(string.Concat(TextCodec.DecodeBase64("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA"), -state, TextCodec.DecodeBase64("KQA9AA=="), -state));
                strSql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAEsAbgBvAHcAbABlAGQAZwBlAEkARAA9AEAASwBuAG8AdwBsAGUAZABnAGUASQBEAA=="));
                parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABLAG4AbwB3AGwAZQBkAGcAZQBJAEQA"), (object)knowledgeId);
            }
            else
            {
                strSql.Append(string.Concat(TextCodec.DecodeBase64("KABzAHQAYQB0AGUAaQBkACAAJgAgAA=="), state, TextCodec.DecodeBase64("KQA8AD4A"), state));
                strSql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAEsAbgBvAHcAbABlAGQAZwBlAEkARAA9AEAASwBuAG8AdwBsAGUAZABnAGUASQBEAA=="));
                parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABLAG4AbwB3AGwAZQBkAGcAZQBJAEQA"), (object)knowledgeId);
            }
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, strSql.ToString(), parameters);

            return "";
        }

        #region 获取一个实体
        /// <summary>
        /// 获取一个实体
        /// </summary>
        /// <param name="knowledgeId">编号</param> 
        /// <returns>实体，未找到时为空实体</returns>
        public Models2.ContactCard GetRecord(string knowledgeId)
        {
            string strSql = TextCodec.DecodeBase64("");
            SqlParameter[] parameters = {
					new SqlParameter(TextCodec.DecodeBase64("QABLAG4AbwB3AGwAZQBkAGcAZQBJAEQA"), (object)knowledgeId)	};


            Models2.ContactCard modelKnowledgedgeLinks = new Models2.ContactCard();
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, strSql, parameters))
            {
                if (rdr.Read())
                {
                    modelKnowledgedgeLinks.KnowledgeID = rdr[TextCodec.DecodeBase64("SwBuAG8AdwBsAGUAZABnAGUASQBEAA==")].ToString();
                    modelKnowledgedgeLinks.KnowledgeName = rdr[TextCodec.DecodeBase64("SwBuAG8AdwBsAGUAZABnAGUATgBhAG0AZQA=")].ToString();
                    modelKnowledgedgeLinks.SortNum = rdr[TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA=")].ToString();
                    modelKnowledgedgeLinks.SubjectID = rdr[TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQA")].ToString();
                }
            }
            return modelKnowledgedgeLinks;
        }

        /// <summary>
        /// 获取一个实体
        /// </summary>
        /// <param name="transaction">事务</param>
        /// <param name="knowledgeId">编号</param> 
        /// <returns>实体，未找到时为空实体</returns>
        public Models2.ContactCard GetRecord(SqlTransaction transaction, string knowledgeId)
        {
            string strSql = TextCodec.DecodeBase64("");
            SqlParameter[] parameters = {
					new SqlParameter(TextCodec.DecodeBase64("QABLAG4AbwB3AGwAZQBkAGcAZQBJAEQA"), (object)knowledgeId)	};

            Models2.ContactCard modelKnowledgedgeLinks = new Models2.ContactCard();
            using (SqlDataReader rdr = SqlHelper.ExecuteReader(transaction, CommandType.Text, strSql, parameters))
            {
                if (rdr.Read())
                {
                    modelKnowledgedgeLinks.KnowledgeID = rdr[TextCodec.DecodeBase64("SwBuAG8AdwBsAGUAZABnAGUASQBEAA==")].ToString();
                    modelKnowledgedgeLinks.KnowledgeName = rdr[TextCodec.DecodeBase64("SwBuAG8AdwBsAGUAZABnAGUATgBhAG0AZQA=")].ToString();
                    modelKnowledgedgeLinks.SortNum = rdr[TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA=")].ToString();
                    modelKnowledgedgeLinks.SubjectID = rdr[TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQA")].ToString();
                }
            }
            return modelKnowledgedgeLinks;
        }


        #endregion

        #region  根本方法总结
        /// <summary>
        /// 返回单值用于业务逻辑模块，不需要事务
        /// </summary>
        /// <param name="where">查询条件</param>
        /// <param name="parameters">参数</param>
        /// <returns>string</returns>
        public string Count(string where, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, TextCodec.DecodeBase64("") + (string.IsNullOrEmpty(where) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where), parameters).ToString();
        }

        /// <summary>
        /// 返回单值用于业务逻辑模块,需要事务
        /// </summary>
        /// <param name="transaction">SqlTransaction</param>
        /// <param name="where">查询条件</param>
        /// <param name="parameters">参数</param>
        /// <returns>string</returns>
        public string Count(SqlTransaction transaction, string where, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteScalar(transaction, CommandType.Text, TextCodec.DecodeBase64("") + (string.IsNullOrEmpty(where) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where), parameters).ToString();
        }

        /// <summary>
        /// 返回单值用于业务逻辑模块，不需要事务
        /// </summary>
        /// <param name="where">查询条件</param>
        /// <returns>string</returns>
        public string Count(string where)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, TextCodec.DecodeBase64("") + (string.IsNullOrEmpty(where) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where)).ToString();
        }

        /// <summary>
        /// 返回单值用于业务逻辑模块,需要事务
        /// </summary>
        /// <param name="transaction">SqlTransaction</param>
        /// <param name="where">查询条件</param>
        /// <returns>string</returns>
        public string Count(SqlTransaction transaction, string where)
        {
            return SqlHelper.ExecuteScalar(transaction, CommandType.Text, TextCodec.DecodeBase64("") + (string.IsNullOrEmpty(where) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where)).ToString();
        }

        /// <summary>
        /// 返回SqlDataReader，不存在事务，带参数
        /// </summary>
        public SqlDataReader ExecuteReader(string fields, string tableName, string where, SqlParameter[] parameters)
        {
            string strSql = TextCodec.DecodeBase64("") + fields + TextCodec.DecodeBase64("IABmAHIAbwBtACAA") + tableName + (string.IsNullOrEmpty(where) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where);
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, strSql, parameters);
        }

        /// <summary>
        /// 返回SqlDataReader，不存在事务,带参数
        /// </summary>
        public SqlDataReader ExecuteReader(string strSql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, strSql, parameters);
        }

        /// <summary>
        /// 返回SqlDataReader，不存在事务，不带参数
        /// </summary>
        public SqlDataReader ExecuteReader(string strSql)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, strSql);
        }

        /// <summary>
        /// 返回object，不存在事务，带参数
        /// </summary>
        public object ExecuteScalarObject(string strSql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, strSql, parameters);
        }

        /// <summary>
        /// 返回object，不存在事务，不带参数
        /// </summary>
        public object ExecuteScalarObject(string strSql)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, strSql);
        }

        /// <summary>
        /// 返回分页DataSet，不存在事务，带参数
        /// </summary>
        public DataSet GetPagedDataSet(string fields, string tableName, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy, LevelState sortState)
        {
            string totalRec = QueryBuilder.BuildPagedQuery(tableName, fields, where, pageSize, pageIndex, orderBy, sortState);
            return GetDataSet(totalRec, parameters);
        }

        /// <summary>
        /// 返回分页DataSet，不存在事务，带参数
        /// </summary>
        public DataSet GetPagedDataSet(string fields, string tableName, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy)
        {
            string totalRec = QueryBuilder.BuildPagedQuery(tableName, fields, where, pageSize, pageIndex, orderBy);
            return GetDataSet(totalRec, parameters);
        }

        /// <summary>
        /// 返回DataSet，不存在事务，带参数
        /// </summary>
        public DataSet GetDataSet(string fields, string tableName, string where, SqlParameter[] parameters)
        {
            string strSql = TextCodec.DecodeBase64("") + fields + TextCodec.DecodeBase64("IABmAHIAbwBtACAA") + tableName + (string.IsNullOrEmpty(where) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + where);
            return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text, strSql, parameters);
        }

        /// <summary>
        /// 返回DataSet，不存在事务，带参数
        /// </summary>
        public DataSet GetDataSet(string strSql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text, strSql, parameters);
        }

        /// <summary>
        /// 返回DataSet，存在事务，带参数
        /// </summary>
        public DataSet GetDataSet(SqlTransaction transaction, string strSql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataSet(transaction, CommandType.Text, strSql, parameters);
        }

        /// <summary>
        /// 返回分页DataSet，不存在事务，带参数
        /// </summary>
        public DataSet GetPagedDataSetByQuery(string fields, string tableName, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy)
        {
            string totalRec = QueryBuilder.BuildPagedQueryText(tableName, fields, where, pageSize, pageIndex, orderBy);
            return GetDataSet(totalRec, parameters);
        }
        #endregion

        #region 公用方法
        /// <summary>
        /// 判断记录是否仍被引用,需要事务
        /// </summary>
        /// <param name="transaction">SqlTransaction</param>
        /// <param name="knowledgeId">编号</param>
        /// <returns>被引用时返回提示信息，否则返回空</returns>
        public string CheckInUse(SqlTransaction transaction, string knowledgeId)
        {
            string strSql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AQgBhAG4AawAgAHEAYgAgAHcAaABlAHIAZQAgAEsAbgBvAHcAbABlAGQAZwBlAEkARAA9AEAASwBuAG8AdwBsAGUAZABnAGUASQBEAA==");
            SqlParameter[] parameters = {
					new SqlParameter(TextCodec.DecodeBase64("QABLAG4AbwB3AGwAZQBkAGcAZQBJAEQA"), (object)knowledgeId)};
            string strResult = SqlHelper.ExecuteScalar(transaction, CommandType.Text, strSql, parameters).ToString();
            if (strResult != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }
            else
            {
                strSql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AUgB1AGwAZQBzACAAcQByACAAdwBoAGUAcgBlACAASwBuAG8AdwBsAGUAZABnAGUASQBEAD0AQABLAG4AbwB3AGwAZQBkAGcAZQBJAEQA");
                SqlParameter[] parameters2 = new SqlParameter[]{
					new SqlParameter(TextCodec.DecodeBase64("QABLAG4AbwB3AGwAZQBkAGcAZQBJAEQA"), (object)knowledgeId)};

                if (SqlHelper.ExecuteScalar(transaction, CommandType.Text, strSql, parameters2).ToString() != TextCodec.DecodeBase64("MAA="))
                {
                    return TextCodec.DecodeBase64("");
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 新增时判断编号、名称、排序码是否已存在
        /// </summary>
        /// <param name="model">模型</param>
        /// <returns>不存在返回空，否则返回提示信息</returns>
        public string ValidateInsert(Models2.ContactCard model)
        {
            string strSql = TextCodec.DecodeBase64("SwBuAG8AdwBsAGUAZABnAGUASQBEAD0AQABLAG4AbwB3AGwAZQBkAGcAZQBJAEQA");
            SqlParameter[] parameters = new SqlParameter[1];
            SqlParameter knowledgedgeLevelId = new SqlParameter(TextCodec.DecodeBase64("QABLAG4AbwB3AGwAZQBkAGcAZQBJAEQA"), SqlDbType.Int, 32);
            knowledgedgeLevelId.Value = (object)model.KnowledgeID;
            parameters[0] = knowledgedgeLevelId;
            if (Count(strSql, parameters) != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }

            strSql = TextCodec.DecodeBase64("SwBuAG8AdwBsAGUAZABnAGUATgBhAG0AZQA9AEAASwBuAG8AdwBsAGUAZABnAGUATgBhAG0AZQA=");
            parameters = new SqlParameter[1];
            SqlParameter knowledgedgeLevelName = new SqlParameter(TextCodec.DecodeBase64(""), SqlDbType.VarChar, 32);
            knowledgedgeLevelName.Value = (object)model.KnowledgeName;
            parameters[0] = knowledgedgeLevelName;
            if (Count(strSql, parameters) != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }

            if (string.IsNullOrEmpty(model.SortNum))
            {
                return "";
            }
            strSql = TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQA=");
            parameters = new SqlParameter[1];
            SqlParameter sortNum = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), SqlDbType.Int, 32);
            sortNum.Value = (object)model.SortNum;
            parameters[0] = sortNum;
            if (Count(strSql, parameters) != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }
            return "";
        }

        /// <summary>
        /// 修改时判断编号、名称、排序码是否与其他记录重复
        /// </summary>
        /// <param name="model">模型</param>
        /// <returns>不重复返回空，否则返回提示信息</returns>
        public string ValidateUpdate(Models2.ContactCard model)
        {
            string strSql = TextCodec.DecodeBase64("SwBuAG8AdwBsAGUAZABnAGUASQBEAD0AQABLAG4AbwB3AGwAZQBkAGcAZQBJAEQAIABhAG4AZAAgAEsAbgBvAHcAbABlAGQAZwBlAEkARAA8AD4AQABLAG4AbwB3AGwAZQBkAGcAZQBJAEQASABpAGQAZQA=");
            SqlParameter[] parameters = new SqlParameter[2];
            SqlParameter knowledgedgeLevelId = new SqlParameter(TextCodec.DecodeBase64("QABLAG4AbwB3AGwAZQBkAGcAZQBJAEQA"), SqlDbType.Int, 32);
            knowledgedgeLevelId.Value = (object)model.KnowledgeID;
            parameters[0] = knowledgedgeLevelId;
            SqlParameter knowledgedgeLevelHide = new SqlParameter(TextCodec.DecodeBase64("QABLAG4AbwB3AGwAZQBkAGcAZQBJAEQASABpAGQAZQA="), SqlDbType.Int, 32);
            knowledgedgeLevelHide.Value = (object)model.KnowledgeIDHide;
            parameters[1] = knowledgedgeLevelHide;
            if (Count(strSql, parameters) != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }

            strSql = TextCodec.DecodeBase64("SwBuAG8AdwBsAGUAZABnAGUATgBhAG0AZQA9AEAASwBuAG8AdwBsAGUAZABnAGUATgBhAG0AZQAgAGEAbgBkACAAUwB1AGIAagBlAGMAdABJAEQAPQBAAFMAdQBiAGoAZQBjAHQASQBEACAAYQBuAGQAIABLAG4AbwB3AGwAZQBkAGcAZQBJAEQAPAA+AEAASwBuAG8AdwBsAGUAZABnAGUASQBEAEgAaQBkAGUA");
            parameters = new SqlParameter[3];
            SqlParameter knowledgedgeLevelName = new SqlParameter(TextCodec.DecodeBase64(""), SqlDbType.VarChar, 32);
            knowledgedgeLevelName.Value = (object)model.KnowledgeName;
            parameters[0] = knowledgedgeLevelName;
            knowledgedgeLevelHide = new SqlParameter(TextCodec.DecodeBase64("QABLAG4AbwB3AGwAZQBkAGcAZQBJAEQASABpAGQAZQA="), SqlDbType.Int, 32);
            knowledgedgeLevelHide.Value = (object)model.KnowledgeIDHide;
            parameters[1] = knowledgedgeLevelHide;
            SqlParameter subjectId = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), SqlDbType.Int, 32);
            subjectId.Value = (object)model.SubjectID;
            parameters[2] = subjectId;
            if (Count(strSql, parameters) != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }

            if (string.IsNullOrEmpty(model.SortNum))
            {
                return "";
            }
            strSql = TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAgAGEAbgBkACAASwBuAG8AdwBsAGUAZABnAGUASQBEADwAPgBAAEsAbgBvAHcAbABlAGQAZwBlAEkARABIAGkAZABlAA==");
            parameters = new SqlParameter[2];
            SqlParameter sortNum = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), SqlDbType.Int, 32);
            sortNum.Value = (object)model.SortNum;
            parameters[0] = sortNum;
            knowledgedgeLevelHide = new SqlParameter(TextCodec.DecodeBase64("QABLAG4AbwB3AGwAZQBkAGcAZQBJAEQASABpAGQAZQA="), SqlDbType.Int, 32);
            knowledgedgeLevelHide.Value = (object)model.KnowledgeIDHide;
            parameters[1] = knowledgedgeLevelHide;
            if (Count(strSql, parameters) != TextCodec.DecodeBase64("MAA="))
            {
                return TextCodec.DecodeBase64("");
            }
            return "";
        }
        #endregion 公用方法
        #endregion
    }
}
