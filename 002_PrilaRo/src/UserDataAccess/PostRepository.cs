using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Web.Caching;
using System.Data.OleDb;
using System.Data.SqlClient;
using FredCK.FCKeditorV2;
using System.Security.Cryptography;
using App.Data2;
using Models2;

namespace UserDataAccess
{
    public class PostRepository
    {
        //取得最新BBS ID
        public string GetLatestId()
        {
            string sql = StringUtil.FromBase64Text("with t (listid) as (" + "select top 1 BbsListID from SNI_BbsList order by id desc )" + "select Top 1  BbsListID from t where listid <'52000000'");
            object result = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
            return result.ToString();
        }
        //取得下一个BBS ID
        public string GetNewId()
        {
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAQgBiAHMATABpAHMAdABJAEQAKQAsADAAKQArADEAIABmAHIAbwBtACAAUwBOAEkAXwBCAGIAcwBMAGkAcwB0ACAAYgBsAA==");
            object result = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
            return result.ToString();
        }
        //添加BBS
        public string SaveRecord(Post post)
        {
            SqlConnection connection = SqlHelper.GetConnection();

            try
            {
                connection.Open();

                return SaveRecordOnConnection(connection, post);
            }
            catch (Exception ex)
            {
                return StringUtil.FromBase64Text("") + ex.Message;
            }
            finally
            {
                connection.Close();
            }

        }
        //添加BBS
        public string SaveRecordOnConnection(SqlConnection connection, Post post)
        {
            StringBuilder fields = new StringBuilder();
            StringBuilder values = new StringBuilder();

            fields.Append(StringUtil.FromBase64Text("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            fields.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEkAXwBCAGIAcwBMAGkAcwB0ACgA"));
            values.Append(StringUtil.FromBase64Text(""));

            SqlParameter[] parameters = new SqlParameter[10];
            int index = 0;
            if (!string.IsNullOrEmpty(post.ParentListID))
            {
                fields.Append(StringUtil.FromBase64Text("UwBOAEkAXwBCAGIAcwBMAGkAcwB0AEkARAAsAA=="));
                values.Append(StringUtil.FromBase64Text("QABTAE4ASQBfAEIAYgBzAEwAaQBzAHQASQBEACwA"));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABTAE4ASQBfAEIAYgBzAEwAaQBzAHQASQBEAA=="), post.ParentListID);

                index++;
            }
            if (!string.IsNullOrEmpty(post.BbsForumID))
            {
                fields.Append(StringUtil.FromBase64Text("QABCAGIAcwBGAG8AcgB1AG0ASQBEACwA"));
                values.Append(StringUtil.FromBase64Text("QABCAGIAcwBGAG8AcgB1AG0ASQBEACwA"));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABCAGIAcwBGAG8AcgB1AG0ASQBEAA=="), post.BbsForumID);

                index++;
            }
            if (!string.IsNullOrEmpty(post.BbsTitle))
            {
                fields.Append(StringUtil.FromBase64Text("QABCAGIAcwBUAGkAdABsAGUALAA="));
                values.Append(StringUtil.FromBase64Text("QABCAGIAcwBUAGkAdABsAGUALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABCAGIAcwBUAGkAdABsAGUA"), post.BbsTitle);

                index++;
            }
            if (!string.IsNullOrEmpty(post.Content))
            {
                fields.Append(StringUtil.FromBase64Text("QABDAG8AbgB0AGUAbgB0ACwA"));
                values.Append(StringUtil.FromBase64Text("QABCAGIAcwBDAG8AbgB0AGUAbgB0ACwA"));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABCAGIAcwBDAG8AbgB0AGUAbgB0AA=="), post.Content);

                index++;
            }
            if (!string.IsNullOrEmpty(post.AddUserID))
            {
                fields.Append(StringUtil.FromBase64Text("QQBkAGQAVQBzAGUAcgBJAEQALAA="));
                values.Append(StringUtil.FromBase64Text("QABBAGQAZABVAHMAZQByAEkARAAsAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABBAGQAZABVAHMAZQByAEkARAA="), post.AddUserID);

                index++;
            }
            if (!string.IsNullOrEmpty(post.IsCheck))
            {
                fields.Append(StringUtil.FromBase64Text("SQBzAEMAaABlAGMAawAsAA=="));
                values.Append(StringUtil.FromBase64Text("QABDAGgAZQBjAGsA"));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABJAHMAQwBoAGUAYwBrAA=="), post.IsCheck);

                index++;
            }
            if (!string.IsNullOrEmpty(post.CheckUserID))
            {
                fields.Append(StringUtil.FromBase64Text("QwBoAGUAYwBrAFUAcwBlAHIASQBEACwA"));
                values.Append(StringUtil.FromBase64Text("QABDAGgAZQBjAGsAVQBzAGUAcgBJAEQALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABDAGgAZQBjAGsAVQBzAGUAcgBJAEQA"), post.CheckUserID);

                index++;
            }
            if (!string.IsNullOrEmpty(post.InTime))
            {
                fields.Append(StringUtil.FromBase64Text("SQBuAFQAaQBtAGUALAA="));
                values.Append(StringUtil.FromBase64Text("QABJAG4AVABpAG0AZQAsAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABJAG4AVABpAG0AZQA="), post.InTime);

                index++;
            }
            else
            {
                fields.Append(StringUtil.FromBase64Text("SQBuAFQAaQBtAGUALAA="));
                values.Append(StringUtil.FromBase64Text("RwBFAFQARABBAFQARQAoACkALAA="));
            }
            if (!string.IsNullOrEmpty(post.IsTop))
            {
                fields.Append(StringUtil.FromBase64Text("QABJAHMAVABvAHAA"));
                values.Append(StringUtil.FromBase64Text("QABJAHMAVABvAHAALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABJAHMAVABvAHAA"), post.IsTop);

                index++;
            }
            fields.Remove(fields.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            fields.Append(StringUtil.FromBase64Text("KQA="));
            values.Append(StringUtil.FromBase64Text("KQA="));
            values.Append(StringUtil.FromBase64Text("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));

            object result = SqlHelper.ExecuteScalar(connection, CommandType.Text, fields.ToString() + values.ToString(), parameters);
            string newId = result.ToString();
            if (PasswordHasher.IsNumberAtMost(newId, 0))
            {
                return StringUtil.FromBase64Text("");
            }
            return newId;
        }
        //添加BBS 事务
        public string SaveRecordInTransaction(SqlTransaction transaction, Post post)
        {
            StringBuilder fields = new StringBuilder();
            StringBuilder values = new StringBuilder();

            fields.Append(StringUtil.FromBase64Text("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            fields.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEkAXwBCAGIAcwBMAGkAcwB0ACgA"));
            values.Append(StringUtil.FromBase64Text(""));

            SqlParameter[] parameters = new SqlParameter[10];
            int index = 0;
            if (!string.IsNullOrEmpty(post.ParentListID))
            {
                fields.Append(StringUtil.FromBase64Text("UwBOAEkAXwBCAGIAcwBMAGkAcwB0AEkARAAsAA=="));
                values.Append(StringUtil.FromBase64Text("QABTAE4ASQBfAEIAYgBzAEwAaQBzAHQASQBEACwA"));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABTAE4ASQBfAEIAYgBzAEwAaQBzAHQASQBEAA=="), post.ParentListID);

                index++;
            }
            if (!string.IsNullOrEmpty(post.BbsForumID))
            {
                fields.Append(StringUtil.FromBase64Text("QABCAGIAcwBGAG8AcgB1AG0ASQBEACwA"));
                values.Append(StringUtil.FromBase64Text("QABCAGIAcwBGAG8AcgB1AG0ASQBEACwA"));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABCAGIAcwBGAG8AcgB1AG0ASQBEAA=="), post.BbsForumID);

                index++;
            }
            if (!string.IsNullOrEmpty(post.BbsTitle))
            {
                fields.Append(StringUtil.FromBase64Text("QABCAGIAcwBUAGkAdABsAGUALAA="));
                values.Append(StringUtil.FromBase64Text("QABCAGIAcwBUAGkAdABsAGUALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABCAGIAcwBUAGkAdABsAGUA"), post.BbsTitle);

                index++;
            }
            if (!string.IsNullOrEmpty(post.Content))
            {
                fields.Append(StringUtil.FromBase64Text("QABDAG8AbgB0AGUAbgB0ACwA"));
                values.Append(StringUtil.FromBase64Text("QABCAGIAcwBDAG8AbgB0AGUAbgB0ACwA"));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABCAGIAcwBDAG8AbgB0AGUAbgB0AA=="), post.Content);

                index++;
            }
            if (!string.IsNullOrEmpty(post.AddUserID))
            {
                fields.Append(StringUtil.FromBase64Text("QQBkAGQAVQBzAGUAcgBJAEQALAA="));
                values.Append(StringUtil.FromBase64Text("QABBAGQAZABVAHMAZQByAEkARAAsAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABBAGQAZABVAHMAZQByAEkARAA="), post.AddUserID);

                index++;
            }
            if (!string.IsNullOrEmpty(post.IsCheck))
            {
                fields.Append(StringUtil.FromBase64Text("SQBzAEMAaABlAGMAawAsAA=="));
                values.Append(StringUtil.FromBase64Text("QABDAGgAZQBjAGsA"));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABJAHMAQwBoAGUAYwBrAA=="), post.IsCheck);

                index++;
            }
            if (!string.IsNullOrEmpty(post.CheckUserID))
            {
                fields.Append(StringUtil.FromBase64Text("QwBoAGUAYwBrAFUAcwBlAHIASQBEACwA"));
                values.Append(StringUtil.FromBase64Text("QABDAGgAZQBjAGsAVQBzAGUAcgBJAEQALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABDAGgAZQBjAGsAVQBzAGUAcgBJAEQA"), post.CheckUserID);

                index++;
            }
            if (!string.IsNullOrEmpty(post.InTime))
            {
                fields.Append(StringUtil.FromBase64Text("SQBuAFQAaQBtAGUALAA="));
                values.Append(StringUtil.FromBase64Text("QABJAG4AVABpAG0AZQAsAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABJAG4AVABpAG0AZQA="), post.InTime);

                index++;
            }
            else
            {
                fields.Append(StringUtil.FromBase64Text("SQBuAFQAaQBtAGUALAA="));
                values.Append(StringUtil.FromBase64Text("RwBFAFQARABBAFQARQAoACkALAA="));
            }
            if (!string.IsNullOrEmpty(post.IsTop))
            {
                fields.Append(StringUtil.FromBase64Text("QABJAHMAVABvAHAA"));
                values.Append(StringUtil.FromBase64Text("QABJAHMAVABvAHAALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABJAHMAVABvAHAA"), post.IsTop);

                index++;
            }
            fields.Remove(fields.Length - 1, 1);
            values.Remove(values.Length - 1, 1);
            fields.Append(StringUtil.FromBase64Text("KQA="));
            values.Append(StringUtil.FromBase64Text("KQA="));
            values.Append(StringUtil.FromBase64Text("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));

            object result = SqlHelper.ExecuteScalar(transaction, CommandType.Text, fields.ToString() + values.ToString(), parameters);
            string newId = result.ToString();
            if (PasswordHasher.IsNumberAtMost(newId, 0))
            {
                return StringUtil.FromBase64Text("");
            }
            return newId;
        }
        //修改BBS
        public string UpdateRecord(Post post)
        {
            SqlConnection connection = SqlHelper.GetConnection();
            try
            {
                connection.Open();
                return UpdateRecordOnConnection(connection, post);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                connection.Close();
            }

        }
        //修改BBS
        public string UpdateRecordOnConnection(SqlConnection connection, Post post)
        {
            StringBuilder sql = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[10];
            int index = 0;

            sql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ASQBfAEIAYgBzAEwAaQBzAHQAIABzAGUAdAAgAA=="));
            if (!string.IsNullOrEmpty(post.ParentListID))
            {
                sql.Append(StringUtil.FromBase64Text("UwBOAEkAXwBCAGIAcwBMAGkAcwB0AEkARAA9AEAAUwBOAEkAXwBCAGIAcwBMAGkAcwB0AEkARAAsAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABTAE4ASQBfAEIAYgBzAEwAaQBzAHQASQBEAA=="), post.ParentListID);
                index++;
            }
            if (!string.IsNullOrEmpty(post.BbsForumID))
            {
                sql.Append(StringUtil.FromBase64Text("QABCAGIAcwBGAG8AcgB1AG0ASQBEAD0AQABCAGIAcwBGAG8AcgB1AG0ASQBEAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABCAGIAcwBGAG8AcgB1AG0ASQBEAA=="), post.BbsForumID);
                index++;
            }
            if (!string.IsNullOrEmpty(post.BbsTitle))
            {
                sql.Append(StringUtil.FromBase64Text("QgBiAHMAVABpAHQAbABlAD0AQABCAGIAcwBUAGkAdABsAGUALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABCAGIAcwBUAGkAdABsAGUA"), post.BbsTitle);
                index++;
            }
            if (!string.IsNullOrEmpty(post.Content))
            {
                sql.Append(StringUtil.FromBase64Text("QgBiAHMAQwBvAG4AdABlAG4AdAA9AEAAQgBiAHMAQwBvAG4AdABlAG4AdAAsAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABCAGIAcwBDAG8AbgB0AGUAbgB0AA=="), post.Content);
                index++;
            }
            if (!string.IsNullOrEmpty(post.AddUserID))
            {
                sql.Append(StringUtil.FromBase64Text("QQBkAGQAVQBzAGUAcgBJAEQAPQBAAEEAZABkAFUAcwBlAHIASQBEACwA"));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABBAGQAZABVAHMAZQByAEkARAA="), post.AddUserID);
                index++;
            }
            if (!string.IsNullOrEmpty(post.IsCheck))
            {
                sql.Append(StringUtil.FromBase64Text("SQBzAEMAaABlAGMAawA9AEAASQBzAEMAaABlAGMAawAsAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABJAHMAQwBoAGUAYwBrAA=="), post.IsCheck);
                index++;
            }
            if (!string.IsNullOrEmpty(post.CheckUserID))
            {
                sql.Append(StringUtil.FromBase64Text("QwBoAGUAYwBrAFUAcwBlAHIASQBEAD0AQABDAGgAZQBjAGsAVQBzAGUAcgBJAEQALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABDAGgAZQBjAGsAVQBzAGUAcgBJAEQA"), post.CheckUserID);
                index++;
            }
            if (!string.IsNullOrEmpty(post.IsTop))
            {
                sql.Append(StringUtil.FromBase64Text("SQBzAFQAbwBwAD0AQABJAHMAVABvAHAALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABJAHMAVABvAHAA"), post.IsTop);
                index++;
            }
            sql.Remove(sql.Length - 1, 1);
            sql.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            sql.Append(StringUtil.FromBase64Text("IABCAGIAcwBMAGkAcwB0AEkARAA9AEAAQgBiAHMATABpAHMAdABJAEQASABpAGQAZQA="));
            parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABCAGIAcwBMAGkAcwB0AEkARABIAGkAZABlAA=="), post.BbsListIDHide);
            index++;
            int count = SqlHelper.ExecuteNonQuery(connection, CommandType.Text, sql.ToString(), parameters);
            if (count == 1)
            {
                return "";
            }
            return StringUtil.FromBase64Text("");
        }
        //修改BBS 事务
        public string UpdateRecordInTransaction(SqlTransaction transaction, Post post)
        {
            StringBuilder sql = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[10];
            int index = 0;

            sql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ASQBfAEIAYgBzAEwAaQBzAHQAIABzAGUAdAAgAA=="));
            if (!string.IsNullOrEmpty(post.ParentListID))
            {
                sql.Append(StringUtil.FromBase64Text("UwBOAEkAXwBCAGIAcwBMAGkAcwB0AEkARAA9AEAAUwBOAEkAXwBCAGIAcwBMAGkAcwB0AEkARAAsAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABTAE4ASQBfAEIAYgBzAEwAaQBzAHQASQBEAA=="), post.ParentListID);
                index++;
            }
            if (!string.IsNullOrEmpty(post.BbsForumID))
            {
                sql.Append(StringUtil.FromBase64Text("QgBiAHMARgBvAHIAdQBtAEkARAA9AEAAQgBiAHMARgBvAHIAdQBtAEkARAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABCAGIAcwBGAG8AcgB1AG0ASQBEAA=="), post.BbsForumID);
                index++;
            }
            if (!string.IsNullOrEmpty(post.BbsTitle))
            {
                sql.Append(StringUtil.FromBase64Text("QgBiAHMAVABpAHQAbABlAD0AQABCAGIAcwBUAGkAdABsAGUALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABCAGIAcwBUAGkAdABsAGUA"), post.BbsTitle);
                index++;
            }
            if (!string.IsNullOrEmpty(post.Content))
            {
                sql.Append(StringUtil.FromBase64Text("QgBiAHMAQwBvAG4AdABlAG4AdAA9AEAAQgBiAHMAQwBvAG4AdABlAG4AdAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABCAGIAcwBDAG8AbgB0AGUAbgB0AA=="), post.Content);
                index++;
            }
            if (!string.IsNullOrEmpty(post.AddUserID))
            {
                sql.Append(StringUtil.FromBase64Text("QQBkAGQAVQBzAGUAcgBJAEQAPQBAAEEAZABkAFUAcwBlAHIASQBEACwA"));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABBAGQAZABVAHMAZQByAEkARAA="), post.AddUserID);
                index++;
            }
            if (!string.IsNullOrEmpty(post.IsCheck))
            {
                sql.Append(StringUtil.FromBase64Text("SQBzAEMAaABlAGMAawA9AEAASQBzAEMAaABlAGMAawAsAA=="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABJAHMAQwBoAGUAYwBrAA=="), post.IsCheck);
                index++;
            }
            if (!string.IsNullOrEmpty(post.CheckUserID))
            {
                sql.Append(StringUtil.FromBase64Text("QwBoAGUAYwBrAFUAcwBlAHIASQBEAD0AQABDAGgAZQBjAGsAVQBzAGUAcgBJAEQALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABDAGgAZQBjAGsAVQBzAGUAcgBJAEQA"), post.CheckUserID);
                index++;
            }
            if (!string.IsNullOrEmpty(post.IsTop))
            {
                sql.Append(StringUtil.FromBase64Text("SQBzAFQAbwBwAD0AQABJAHMAVABvAHAALAA="));
                parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABJAHMAVABvAHAA"), post.IsTop);
                index++;
            }
            sql.Remove(sql.Length - 1, 1);
            sql.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            sql.Append(StringUtil.FromBase64Text("IABCAGIAcwBMAGkAcwB0AEkARAA9AEAAQgBiAHMATABpAHMAdABJAEQASABpAGQAZQA="));
            parameters[index] = new SqlParameter(StringUtil.FromBase64Text("QABCAGIAcwBMAGkAcwB0AEkARABIAGkAZABlAA=="), post.BbsListIDHide);
            index++;
            int count = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
            if (count == 1)
            {
                return "";
            }
            return StringUtil.FromBase64Text("");
        }

        //修改BBS编号（含下级）
        public string ChangeId(SqlTransaction transaction, string listId, string hiddenListId)
        {
            if (listId.Length > 8)
            {
                return StringUtil.FromBase64Text("");
            }
            string selectSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABiAGIAcwBMAGkAcwB0AEkARAAgAGYAcgBvAG0AIABTAE4ASQBfAEIAYgBzAEwAaQBzAHQAIAB3AGgAZQByAGUAIABTAE4ASQBfAEIAYgBzAEwAaQBzAHQASQBEAD0AQABTAE4ASQBfAEIAYgBzAEwAaQBzAHQASQBEAEgAaQBkAGUA");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABTAE4ASQBfAEIAYgBzAEwAaQBzAHQASQBEAEgAaQBkAGUA"), hiddenListId);

            DataSet children = FetchDataSetInTransaction(transaction, selectSql, parameters);
            DataTable table = children.Tables[0];

            for (int i = 0; i < table.Rows.Count; i++)
            {
                string childId = table.Rows[i][0].ToString();
                string newChildId = listId + childId.Substring(childId.Length - 2, 2);
                string error = ChangeId(transaction, newChildId, childId);
                if (!string.IsNullOrEmpty(error))
                {
                    return error;
                }
            }

            string updateSql = StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBJAF8AQgBiAHMATABpAHMAdAAgAHMAZQB0ACAAQgBiAHMATABpAHMAdABJAEQAPQBAAEIAYgBzAEwAaQBzAHQASQBEACAAdwBoAGUAcgBlACAAQgBiAHMATABpAHMAdABJAEQAPQBAAEIAYgBzAEwAaQBzAHQASQBEAEgAaQBkAGUA");
            parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABCAGIAcwBMAGkAcwB0AEkARAA="), listId);
            parameters[1] = new SqlParameter(StringUtil.FromBase64Text("QABCAGIAcwBMAGkAcwB0AEkARABIAGkAZABlAA=="), hiddenListId);
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, updateSql, parameters);

            string updateChildrenSql = StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBJAF8AQgBiAHMATABpAHMAdAAgAHMAZQB0ACAAUwBOAEkAXwBCAGIAcwBMAGkAcwB0AEkARAA9AEAAUwBOAEkAXwBCAGIAcwBMAGkAcwB0AEkARAAgAHcAaABlAHIAZQAgAFMATgBJAF8AQgBiAHMATABpAHMAdABJAEQAPQBAAFMATgBJAF8AQgBiAHMATABpAHMAdABJAEQASABpAGQAZQA=");
            parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABTAE4ASQBfAEIAYgBzAEwAaQBzAHQASQBEAA=="), listId);
            parameters[1] = new SqlParameter(StringUtil.FromBase64Text("QABTAE4ASQBfAEIAYgBzAEwAaQBzAHQASQBEAEgAaQBkAGUA"), hiddenListId);
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, updateChildrenSql, parameters);

            return "";
        }

        //删除BBS
        public string DeleteRecord(string listId)
        {
            SqlConnection connection = SqlHelper.GetConnection();
            SqlTransaction transaction = null;
            try
            {
                connection.Open();

                transaction = connection.BeginTransaction();
                string result = DeleteRecordInTransaction(transaction, listId);
                if (string.IsNullOrEmpty(result))
                {
                    transaction.Commit();
                }
                else
                {
                    transaction.Rollback();
                }
                return result;
            }
            catch (Exception ex)
            {
                if (transaction != null)
                {
                    transaction.Rollback();
                }
                return ex.Message;
            }
            finally
            {
                connection.Close();
            }

        }
        //删除BBS
        public string DeleteRecordInTransaction(SqlTransaction transaction, string listId)
        {
            StringBuilder sql = new StringBuilder();
            SqlParameter[] parameters = new SqlParameter[1];

            sql.Append(StringUtil.FromBase64Text("IABhAG4AZAAgACgAQgBiAHMATABpAHMAdABJAEQAPQBAAEIAYgBzAEwAaQBzAHQASQBEACAAbwByACAAUwBOAEkAXwBCAGIAcwBMAGkAcwB0AEkARAA9AEAAQgBiAHMATABpAHMAdABJAEQAKQAgAA=="));
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABCAGIAcwBMAGkAcwB0AEkARAA="), listId);
            if (sql.Length > 1)
            {
                sql.Remove(0, 4);
            }
            sql.Insert(0, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4ASQBfAEIAYgBzAEwAaQBzAHQAIAB3AGgAZQByAGUAIAA="));
            int count = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
            return "";
        }
        //删除BBS
        public string DeleteRecordWithRollback(string listId)
        {
            SqlConnection connection = SqlHelper.GetConnection();
            SqlTransaction transaction = null;
            try
            {
                string result;
                connection.Open();

                transaction = connection.BeginTransaction();
                result = DeleteRecordInTransaction(transaction, listId);
                if (string.IsNullOrEmpty(result))
                {
                    transaction.Commit();
                }
                else
                {
                    transaction.Rollback();
                }
                return result;
            }
            catch (Exception ex)
            {
                if (transaction != null)
                {
                    transaction.Rollback();
                }
                return ex.Message;
            }
            finally
            {
                connection.Close();
            }

        }
        //删除BBS
        public string DeleteRecordChecked(SqlTransaction transaction, string listId)
        {
            string error = DeleteChildren(transaction, listId);
            if (!string.IsNullOrEmpty(error))
            {
                return error;
            }
            SqlParameter[] parameters = new SqlParameter[1];
            StringBuilder sql = new StringBuilder();
            sql.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEIAYgBzAEwAaQBzAHQASQBEAD0AQABCAGIAcwBMAGkAcwB0AEkARAAgAA=="));
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABCAGIAcwBMAGkAcwB0AEkARAA="), listId);
            if (sql.Length > 1)
            {
                sql.Remove(0, 4);
            }
            sql.Insert(0, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4ASQBfAEIAYgBzAEwAaQBzAHQAIAB3AGgAZQByAGUAIAA="));
            int count = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
            return "";
        }

        //修改审核状态 事务
        public string UpdateCheckState(SqlTransaction transaction, string listId, string checkValue)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ASQBfAEIAYgBzAEwAaQBzAHQAIABzAGUAdAAgAEkAcwBDAGgAZQBjAGsAPQBJAHMAQwBoAGUAYwBrACsAKAA=") + checkValue + StringUtil.FromBase64Text("KQAgAHcAaABlAHIAZQAgAA=="));
            SqlParameter[] parameters = new SqlParameter[1];
            int check = int.Parse(checkValue);
            if (check < 0)
            {
                sql.Append(string.Concat(StringUtil.FromBase64Text("IAAoAEkAcwBDAGgAZQBjAGsAIAAmACAA"), -check, StringUtil.FromBase64Text("KQA9AA=="), -check));
            }
            else
            {
                sql.Append(string.Concat(StringUtil.FromBase64Text("KABJAHMAQwBoAGUAYwBrACAAJgAgAA=="), check, StringUtil.FromBase64Text("KQA8AD4A"), check));
            }
            sql.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEIAYgBzAEwAaQBzAHQASQBEAD0AQABCAGIAcwBMAGkAcwB0AEkARAA="));
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABCAGIAcwBMAGkAcwB0AEkARAA="), listId);

            int count = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
            return "";

        }
        public Post LoadRecord(string listId)
        {
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABCAGIAcwBMAGkAcwB0AEkARAAsAFMATgBJAF8AQgBiAHMATABpAHMAdABJAEQALABCAGIAcwBGAG8AcgB1AG0ASQBEACwAQgBiAHMAVABpAHQAbABlACwAQgBiAHMAQwBvAG4AdABlAG4AdAAsAEEAZABkAFUAcwBlAHIASQBEACwASQBzAEMAaABlAGMAawAsAEMAaABlAGMAawBVAHMAZQByAEkARAAsAEkAbgBUAGkAbQBlACwASQBzAFQAbwBwACAAZgByAG8AbQAgAFMATgBJAF8AQgBiAHMATABpAHMAdAAgAGIAbAAgAHcAaABlAHIAZQAgAGIAYgBzAEwAaQBzAHQASQBEAD0AQABCAGIAcwBMAGkAcwB0AEkARAA=");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABCAGIAcwBMAGkAcwB0AEkARAA="), listId);
            Post post = new Post();
            SqlDataReader reader = null;

            try
            {
                string connectionString = SqlHelper.GetConnectionString();
                reader = SqlHelper.ExecuteReader(connectionString, CommandType.Text, sql, parameters);

                if (reader.Read())
                {
                    post.BbsListID = reader[StringUtil.FromBase64Text("QgBiAHMATABpAHMAdABJAEQA")].ToString();
                    post.ParentListID = reader[StringUtil.FromBase64Text("UwBOAEkAXwBCAGIAcwBMAGkAcwB0AEkARAA=")].ToString();
                    post.BbsForumID = reader[StringUtil.FromBase64Text("")].ToString();
                    post.BbsTitle = reader[StringUtil.FromBase64Text("")].ToString();
                    post.Content = reader[StringUtil.FromBase64Text("")].ToString();
                    post.AddUserID = reader[StringUtil.FromBase64Text("QQBkAGQAVQBzAGUAcgBJAEQA")].ToString();
                    post.IsCheck = reader[StringUtil.FromBase64Text("")].ToString();
                    post.CheckUserID = reader[StringUtil.FromBase64Text("QwBoAGUAYwBrAFUAcwBlAHIASQBEAA==")].ToString();
                    string inTime = reader[StringUtil.FromBase64Text("")].ToString();
                    if (!string.IsNullOrEmpty(inTime))
                    {
                        DateTime time = DateTime.Parse(inTime);
                        post.InTime = time.ToString(StringUtil.FromBase64Text("eQB5AHkAeQAtAE0ATQAtAGQAZAA="));
                    }
                    post.IsTop = reader[StringUtil.FromBase64Text("SQBzAFQAbwBwAA==")].ToString();
                }
            }
            finally
            {
                if (reader != null) reader.Close();
            }
            return post;

        }
        public Post LoadRecordInTransaction(SqlTransaction transaction, string listId)
        {
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABCAGIAcwBMAGkAcwB0AEkARAAsAFMATgBJAF8AQgBiAHMATABpAHMAdABJAEQALABCAGIAcwBGAG8AcgB1AG0ASQBEACwAQgBiAHMAVABpAHQAbABlACwAQgBiAHMAQwBvAG4AdABlAG4AdAAsAEEAZABkAFUAcwBlAHIASQBEACwASQBzAEMAaABlAGMAawAsAEMAaABlAGMAawBVAHMAZQByAEkARAAsAEkAbgBUAGkAbQBlACwASQBzAFQAbwBwACAAZgByAG8AbQAgAFMATgBJAF8AQgBiAHMATABpAHMAdAAgAGIAbAAgAHcAaABlAHIAZQAgAGIAYgBzAEwAaQBzAHQASQBEAD0AQABCAGIAcwBMAGkAcwB0AEkARAA=");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABCAGIAcwBMAGkAcwB0AEkARAA="), listId);
            SqlDataReader reader = null;
            Post post = new Post();

            try
            {

                reader = SqlHelper.ExecuteReader(transaction, CommandType.Text, sql, parameters);

                if (reader.Read())
                {
                    post.BbsListID = reader[StringUtil.FromBase64Text("QgBiAHMATABpAHMAdABJAEQA")].ToString();
                    post.ParentListID = reader[StringUtil.FromBase64Text("UwBOAEkAXwBCAGIAcwBMAGkAcwB0AEkARAA=")].ToString();
                    post.BbsForumID = reader[StringUtil.FromBase64Text("")].ToString();
                    post.BbsTitle = reader[StringUtil.FromBase64Text("")].ToString();
                    post.Content = reader[StringUtil.FromBase64Text("")].ToString();
                    post.AddUserID = reader[StringUtil.FromBase64Text("QQBkAGQAVQBzAGUAcgBJAEQA")].ToString();
                    post.IsCheck = reader[StringUtil.FromBase64Text("")].ToString();
                    post.CheckUserID = reader[StringUtil.FromBase64Text("QwBoAGUAYwBrAFUAcwBlAHIASQBEAA==")].ToString();
                    string inTime = reader[StringUtil.FromBase64Text("")].ToString();
                    if (!string.IsNullOrEmpty(inTime))
                    {

                        DateTime time = DateTime.Parse(inTime);
                        post.InTime = time.ToString(StringUtil.FromBase64Text("eQB5AHkAeQAtAE0ATQAtAGQAZAA="));
                    }
                    post.IsTop = reader[StringUtil.FromBase64Text("SQBzAFQAbwBwAA==")].ToString();
                }
            }
            finally
            {
                if (reader != null) reader.Close();
            }
            return post;
        }
        //取得记录数
        public string CountRecords(string whereClause, SqlParameter[] parameters)
        {
            string connectionString = SqlHelper.GetConnectionString();
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEkAXwBCAGIAcwBMAGkAcwB0ACAAYgBsAA==");
            string where;
            if (string.IsNullOrEmpty(whereClause))
            {
                where = "";
            }
            else
            {
                where = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereClause;
            }
            return (SqlHelper.ExecuteScalar(connectionString, CommandType.Text, sql + where, parameters) ?? 0).ToString();
        }

        //取得记录数
        public string CountRecordsInTransaction(SqlTransaction transaction, string whereClause, SqlParameter[] parameters)
        {

            return SqlHelper.ExecuteScalar(transaction, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEkAXwBCAGIAcwBMAGkAcwB0ACAAYgBsAA==") + (string.IsNullOrEmpty(whereClause) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereClause), parameters).ToString();



        }
        //取得记录数
        public string CountAllRecords(string whereClause)
        {
            string connectionString = SqlHelper.GetConnectionString();
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEkAXwBCAGIAcwBMAGkAcwB0ACAAYgBsAA==");
            string where;
            if (string.IsNullOrEmpty(whereClause))
            {
                where = "";
            }
            else
            {
                where = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereClause;

            }
            return SqlHelper.ExecuteScalar(connectionString, CommandType.Text, sql + where).ToString();
        }
        //取得记录数
        public string CountRecordsByFilter(SqlTransaction transaction, string whereClause)
        {


            return SqlHelper.ExecuteScalar(transaction, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEkAXwBCAGIAcwBMAGkAcwB0ACAAYgBsAA==") + (string.IsNullOrEmpty(whereClause) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereClause)).ToString();
        }

        //根据Where条件来查询数据
        public SqlDataReader ReadRecords(string fields, string tableName, string whereClause, SqlParameter[] parameters)
        {

            string connectionString = SqlHelper.GetConnectionString();
            string sql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIAA=") + fields + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + tableName;
            if (!string.IsNullOrEmpty(whereClause))
            {
                sql += StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereClause;

            }
            return SqlHelper.ExecuteReader(connectionString, CommandType.Text, sql, parameters);

        }
        //根据SQL语句查询数据
        public SqlDataReader ReadRecordsWithParams(string sql, SqlParameter[] parameters)
        {

            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);

        }
        //根据SQL语句查询数据
        public SqlDataReader ReadRecordsByQuery(string sql)
        {

            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql);

        }

        //主要查询部分(返回数据集)
        public DataSet FetchPagedDataSet(string fields, string tableName, string whereClause, SqlParameter[] parameters, int pageIndex, int pageSize)
        {
            string sql = QueryScripts.BuildRowNumberQuery(tableName, fields, whereClause, pageIndex, pageSize, StringUtil.FromBase64Text("aQBzAHQAbwBwACAAZABlAHMAYwAsAEIAYgBzAEwAaQBzAHQASQBEACAAZABlAHMAYwA="));
            return FetchDataSetByQuery(sql, parameters);
        }
        //主要查询部分(返回数据集)(分类)
        public DataSet FetchPagedDataSetWithSort(string fields, string tableName, string whereClause, SqlParameter[] parameters, int pageIndex, int pageSize, string sortOrder)
        {
            string sql = QueryScripts.BuildPagedQuery(tableName, fields, whereClause, pageIndex, pageSize, sortOrder);
            return FetchDataSetByQuery(sql, parameters);
        }
        //纯进行数据库查询
        public DataSet FetchDataSet(string fields, string tableName, string whereClause, SqlParameter[] parameters)
        {
            string connectionString = SqlHelper.GetConnectionString();
            string where;
            if (string.IsNullOrEmpty(whereClause))
            {
                where = "";
            }
            else
            {
                where = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereClause;
            }
            string[] parts = new string[5];
            parts[0] = StringUtil.FromBase64Text("");
            parts[1] = fields;
            parts[2] = StringUtil.FromBase64Text("IABmAHIAbwBtACAA");
            parts[3] = tableName;
            parts[4] = where;

            return SqlHelper.ExecuteDataset(connectionString, CommandType.Text, string.Concat(parts), parameters);
        }
        //带order by的SQL语句的执行。
        public DataSet FetchSortedDataSet(string fields, string tableName, string whereClause, SqlParameter[] parameters)
        {
            string connectionString = SqlHelper.GetConnectionString();
            string where;
            if (string.IsNullOrEmpty(whereClause))
            {
                where = "";
            }
            else
            {
                where = StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereClause + StringUtil.FromBase64Text("IABvAHIAZABlAHIAIABiAHkAIABTAE4ASQBfAEIAYgBzAEwAaQBzAHQASQBEACAAYQBzAGMALABCAGIAcwBMAGkAcwB0AEkARAAgAGEAcwBjAA==");
            }
            string[] parts = new string[5];
            parts[0] = StringUtil.FromBase64Text("");
            parts[1] = fields;
            parts[2] = StringUtil.FromBase64Text("IABmAHIAbwBtACAA");
            parts[3] = tableName;
            parts[4] = where;
            return SqlHelper.ExecuteDataset(connectionString, CommandType.Text, string.Concat(parts), parameters);
        }
        //纯进行数据库查询
        public DataSet FetchDataSetByQuery(string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }
        //纯进行数据库查询
        public DataSet FetchDataSetInTransaction(SqlTransaction transaction, string sql, SqlParameter[] parameters)
        {
            return SqlHelper.ExecuteDataset(transaction, CommandType.Text, sql, parameters);
        }
        //主要查询部分(返回数据集)(Limit分页方式)
        public DataSet FetchPagedDataSetCustom(string fields, string tableName, string whereClause, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            string sql = QueryScripts.BuildSearchQuery(tableName, fields, whereClause, pageIndex, pageSize, orderBy);
            return FetchDataSetByQuery(sql, parameters);
        }
        //删除下级记录
        public string DeleteChildren(SqlTransaction transaction, string listId)
        {
            SqlParameter[] parameters = new SqlParameter[1];
            string sql = StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4ASQBfAEIAYgBzAEwAaQBzAHQAIAB3AGgAZQByAGUAIABTAE4ASQBfAEIAYgBzAEwAaQBzAHQASQBEAD0AQABTAE4ASQBfAEIAYgBzAEwAaQBzAHQASQBEAA==");
            parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABTAE4ASQBfAEIAYgBzAEwAaQBzAHQASQBEAA=="), listId);
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql, parameters);
            return "";
        }
        //置顶BBS
        public string MarkRecordTop(string listId)
        {

            try
            {
                string sql = StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ASQBfAEIAYgBzAEwAaQBzAHQAIABzAGUAdAAgAEkAcwBUAG8AcAA9ADEAIAB3AGgAZQByAGUAIABiAGIAcwBMAGkAcwB0AEkARAA9AA==") + "@BbsListID";
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BbsListID", (object)listId ?? DBNull.Value) };

                SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
            }
            catch (Exception ex)
            {
                return StringUtil.FromBase64Text("") + ex.Message;
            }
            return "";

        }
        //取消置顶BBS
        public string MarkRecordNotTop(string listId)
        {

            try
            {
                string sql = StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ASQBfAEIAYgBzAEwAaQBzAHQAIABzAGUAdAAgAEkAcwBUAG8AcAA9ADAAIAB3AGgAZQByAGUAIABiAGIAcwBMAGkAcwB0AEkARAA9AA==") + "@BbsListID";
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@BbsListID", (object)listId ?? DBNull.Value) };

                SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
            }
            catch (Exception ex)
            {
                return StringUtil.FromBase64Text("") + ex.Message;

            }
            return "";

        }
        public string ValidateRecord(Post post)
        {
            return "";

        }
        public string ValidateDeletion(Post post)
        {
            return "";

        }
    }
}
