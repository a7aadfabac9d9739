using System;
using System.Data.SqlClient;
using System.Data;
using System.Text;

namespace DataAccess2
{
    public class ScoreLevelData
    {
        public ScoreLevelData()
        {
        }

        public string GetLevelText()
        {
            string ssql = TextCodec.DecodeBase64("");
            object count = App.Data.SqlHelper.ExecuteScalar(App.Data.SqlHelper.GetConnectionString(), CommandType.Text, ssql);
            return count.ToString();
        }

        public string GetNextLevelId()
        {
            string ssql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBjAG8AcgBlAEwAZQB2AGUAbABJAEQAKQAsADAAKQArADEAIABmAHIAbwBtACAAUwBOAEUAXwBTAGMAbwByAGUATABlAHYAZQBsACAAcwBsAA==");
            object count = App.Data.SqlHelper.ExecuteScalar(App.Data.SqlHelper.GetConnectionString(), CommandType.Text, ssql);
            return count.ToString();
        }

        /// <summary>
        /// 新增等级
        /// </summary>
        /// <param name="record">等级实体</param>
        /// <returns></returns>
        public string Insert(Models2.EightPartRecord record)
        {
            SqlConnection conn = App.Data.SqlHelper.CreateConnection();

            try
            {                
                conn.Open();
                return Insert(null, conn, record);
            }
            catch (Exception e)
            {
                return TextCodec.DecodeBase64("") + e.Message.ToString();
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 新增等级（支持事务处理）
        /// </summary>
        /// <param name="tran">事务，可为空</param>
        /// <param name="conn">连接，可为空</param>
        /// <param name="record">等级实体</param>
        /// <returns>成功返回新等级的ID</returns>
        public string Insert(SqlTransaction tran, SqlConnection conn, Models2.EightPartRecord record)
        {            
            StringBuilder ssqlc = new StringBuilder();
            StringBuilder ssqlCS = new StringBuilder();
            ssqlc.Append(TextCodec.DecodeBase64("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            ssqlc.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEUAXwBTAGMAbwByAGUATABlAHYAZQBsACgA"));
            ssqlCS.Append(TextCodec.DecodeBase64(""));

            SqlParameter[] parameter = new SqlParameter[7];
            int num = 0;

            if (!string.IsNullOrEmpty(record.PaperListID))
            {
                ssqlc.Append(TextCodec.DecodeBase64("UABhAHAAZQByAEwAaQBzAHQASQBEACwA"));
                ssqlCS.Append(TextCodec.DecodeBase64("QABQAGEAcABlAHIATABpAHMAdABJAEQALAA="));
                parameter[num] = new SqlParameter(TextCodec.DecodeBase64("QABQAGEAcABlAHIATABpAHMAdABJAEQA"), record.PaperListID);
                num++;
            }

            if (!string.IsNullOrEmpty(record.ScoreLevelName))
            {
                ssqlc.Append(TextCodec.DecodeBase64("UwBjAG8AcgBlAEwAZQB2AGUAbABOAGEAbQBlACwA"));
                ssqlCS.Append(TextCodec.DecodeBase64("QABTAGMAbwByAGUATABlAHYAZQBsAE4AYQBtAGUALAA="));
                parameter[num] = new SqlParameter(TextCodec.DecodeBase64("QABTAGMAbwByAGUATABlAHYAZQBsAE4AYQBtAGUA"), record.ScoreLevelName);
                num++;
            }

            if (!string.IsNullOrEmpty(record.ScoreLevelStart))
            {
                ssqlc.Append(TextCodec.DecodeBase64("UwBjAG8AcgBlAEwAZQB2AGUAbABTAHQAYQByAHQALAA="));
                ssqlCS.Append(TextCodec.DecodeBase64("QABTAGMAbwByAGUATABlAHYAZQBsAFMAdABhAHIAdAAsAA=="));
                parameter[num] = new SqlParameter(TextCodec.DecodeBase64("QABTAGMAbwByAGUATABlAHYAZQBsAFMAdABhAHIAdAA="), record.ScoreLevelStart);
                num++;
            }

            if (!string.IsNullOrEmpty(record.ScoreLevelEnd))
            {
                ssqlc.Append(TextCodec.DecodeBase64("UwBjAG8AcgBlAEwAZQB2AGUAbABFAG4AZAAsAA=="));
                ssqlCS.Append(TextCodec.DecodeBase64("QABTAGMAbwByAGUATABlAHYAZQBsAEUAbgBkACwA"));
                parameter[num] = new SqlParameter(TextCodec.DecodeBase64("QABTAGMAbwByAGUATABlAHYAZQBsAEUAbgBkAA=="), record.ScoreLevelEnd);
                num++;
            }

            if (!string.IsNullOrEmpty(record.ScoreLevelCode))
            {
                ssqlc.Append(TextCodec.DecodeBase64("UwBjAG8AcgBlAEwAZQB2AGUAbABDAG8AZABlACwA"));
                ssqlCS.Append(TextCodec.DecodeBase64("QABTAGMAbwByAGUATABlAHYAZQBsAEMAbwBkAGUALAA="));
                parameter[num] = new SqlParameter(TextCodec.DecodeBase64("QABTAGMAbwByAGUATABlAHYAZQBsAEMAbwBkAGUA"), record.ScoreLevelCode);
                num++;
            }

            if (!string.IsNullOrEmpty(record.CreditGet))
            {
                ssqlc.Append(TextCodec.DecodeBase64("QwByAGUAZABpAHQARwBlAHQALAA="));
                ssqlCS.Append(TextCodec.DecodeBase64("QABDAHIAZQBkAGkAdABHAGUAdAAsAA=="));
                parameter[num] = new SqlParameter(TextCodec.DecodeBase64("QABDAHIAZQBkAGkAdABHAGUAdAA="), record.CreditGet);
                num++;
            }

            ssqlc.Remove(ssqlc.Length - 1, 1);
            ssqlCS.Remove(ssqlCS.Length - 1, 1);

            ssqlc.Append(TextCodec.DecodeBase64("KQA="));
            ssqlCS.Append(TextCodec.DecodeBase64("KQA="));
            //“;SELECT SCOPE_IDENTITY();”
            ssqlCS.Append(TextCodec.DecodeBase64("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));

            string scopeIdentityValue = "";
            if (tran == null)
            {
                if (conn == null)
                {
                    scopeIdentityValue = App.Data.SqlHelper.ExecuteScalar(App.Data.SqlHelper.GetConnectionString(), CommandType.Text, ssqlc.ToString() + ssqlCS.ToString(), parameter).ToString();
                }
                else
                {
                    scopeIdentityValue = App.Data.SqlHelper.ExecuteScalar(conn, CommandType.Text, ssqlc.ToString() + ssqlCS.ToString(), parameter).ToString();
                }
            }
            else
            {
                scopeIdentityValue = App.Data.SqlHelper.ExecuteScalar(tran, CommandType.Text, ssqlc.ToString() + ssqlCS.ToString(), parameter).ToString();
            }

            bool isFailed = App.Data.WebHelpers.IsNumericAtMost(scopeIdentityValue, 0);
            if (isFailed)
            {
                return TextCodec.DecodeBase64("");
            }

            return scopeIdentityValue;
        }

        /// <summary>
        /// 编辑等级
        /// </summary>
        /// <param name="record">等级实体</param>
        /// <returns></returns>
        public string Update(Models2.EightPartRecord record)
        {
            SqlConnection conn = App.Data.SqlHelper.CreateConnection();
            try
            {
                conn.Open();
                return Update(null, conn, record);
            }
            catch (Exception e)
            {
                return e.Message.ToString();
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// 编辑等级（支持事务处理）
        /// </summary>
        /// <param name="tran">事务，可为空</param>
        /// <param name="conn">连接，可为空</param>
        /// <param name="record">等级实体</param>
        /// <returns>返回空则修改成功</returns>
        public string Update(SqlTransaction tran, SqlConnection conn, Models2.EightPartRecord record)
        {
            StringBuilder ssql = new StringBuilder();            
            SqlParameter[] parameter = new SqlParameter[8];

            ssql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARQBfAFMAYwBvAHIAZQBMAGUAdgBlAGwAIABzAGUAdAAgAA=="));

            int num = 0;            
            if (record.PaperListID != null)
            {
                ssql.Append(TextCodec.DecodeBase64("UABhAHAAZQByAEwAaQBzAHQASQBEAD0AQABQAGEAcABlAHIATABpAHMAdABJAEQALAA="));
                parameter[num] = new SqlParameter(TextCodec.DecodeBase64("QABQAGEAcABlAHIATABpAHMAdABJAEQA"), record.PaperListID);
                num++;
            }

            if (record.ScoreLevelName != null)
            {
                ssql.Append(TextCodec.DecodeBase64("UwBjAG8AcgBlAEwAZQB2AGUAbABOAGEAbQBlAD0AQABTAGMAbwByAGUATABlAHYAZQBsAE4AYQBtAGUALAA="));
                parameter[num] = new SqlParameter(TextCodec.DecodeBase64("QABTAGMAbwByAGUATABlAHYAZQBsAE4AYQBtAGUA"), record.ScoreLevelName);
                num++;
            }
            
            if (record.ScoreLevelStart != null)
            {
                ssql.Append(TextCodec.DecodeBase64("UwBjAG8AcgBlAEwAZQB2AGUAbABTAHQAYQByAHQAPQBAAFMAYwBvAHIAZQBMAGUAdgBlAGwAUwB0AGEAcgB0ACwA"));
                parameter[num] = new SqlParameter(TextCodec.DecodeBase64("QABTAGMAbwByAGUATABlAHYAZQBsAFMAdABhAHIAdAA="), record.ScoreLevelStart);
                num++;
            }

            if (record.ScoreLevelEnd != null)
            {
                ssql.Append(TextCodec.DecodeBase64("UwBjAG8AcgBlAEwAZQB2AGUAbABFAG4AZAA9AEAAUwBjAG8AcgBlAEwAZQB2AGUAbABFAG4AZAAsAA=="));
                parameter[num] = new SqlParameter(TextCodec.DecodeBase64("QABTAGMAbwByAGUATABlAHYAZQBsAEUAbgBkAA=="), record.ScoreLevelEnd);
                num++;
            }

            if (record.ScoreLevelCode != null)
            {
                ssql.Append(TextCodec.DecodeBase64("UwBjAG8AcgBlAEwAZQB2AGUAbABDAG8AZABlAD0AQABTAGMAbwByAGUATABlAHYAZQBsAEMAbwBkAGUALAA="));
                parameter[num] = new SqlParameter(TextCodec.DecodeBase64("QABTAGMAbwByAGUATABlAHYAZQBsAEMAbwBkAGUA"), record.ScoreLevelCode);
                num++;
            }

            if (record.CreditGet != null)
            {
                ssql.Append(TextCodec.DecodeBase64("QwByAGUAZABpAHQARwBlAHQAPQBAAEMAcgBlAGQAaQB0AEcAZQB0ACwA"));
                parameter[num] = new SqlParameter(TextCodec.DecodeBase64("QABDAHIAZQBkAGkAdABHAGUAdAA="), record.CreditGet);
                num++;
            }

            ssql.Remove(ssql.Length - 1, 1);
            ssql.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
            ssql.Append(TextCodec.DecodeBase64("IABTAGMAbwByAGUATABlAHYAZQBsAEkARAA9AEAAUwBjAG8AcgBlAEwAZQB2AGUAbABJAEQASABpAGQAZQA="));
            parameter[num] = new SqlParameter(TextCodec.DecodeBase64("QABTAGMAbwByAGUATABlAHYAZQBsAEkARABIAGkAZABlAA=="), record.ScoreLevelIDHide);

            int count;
            if (tran == null)
            {
                if (conn == null)
                {
                    count = App.Data.SqlHelper.ExecuteNonQuery(App.Data.SqlHelper.GetConnectionString(), CommandType.Text, ssql.ToString(), parameter);
                }
                else
                {
                    count = App.Data.SqlHelper.ExecuteNonQuery(conn, CommandType.Text, ssql.ToString(), parameter);
                }
            }
            else
            {
                count = App.Data.SqlHelper.ExecuteNonQuery(tran, CommandType.Text, ssql.ToString(), parameter);
            }

            bool isSucc = count == 1;            
            if (!isSucc)
            {
                return TextCodec.DecodeBase64("");
            }
            return "";
            
        }

        public string CheckLevelCode(SqlTransaction tran, string scoreLevelId, string levelCode)
        {            
            return "";
        }

        /// <summary>
        ///  根据等级ID删除等级
        /// </summary>
        /// <param name="scoreLevelId">编号</param>
        /// <returns>返回空则删除成功，否则删除失败</returns>
        public string Delete(string scoreLevelId)
        {
            using (SqlConnection conn = App.Data.SqlHelper.CreateConnection())
            {
                SqlTransaction tran = null;
                try
                {
                    conn.Open();                    
                    tran = conn.BeginTransaction();
                    string result = Delete(tran, scoreLevelId);                    
                  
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
                catch (Exception e)
                {
                    if (tran != null)
                    {
                        tran.Rollback();
                    }
                    return e.Message.ToString();
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// 删除该等级
        /// </summary>
        /// <param name="tran">事务</param>
        /// <param name="scoreLevelId">等级ID</param>
        /// <returns>返回空则删除成功，否则删除失败</returns>
        public string Delete(SqlTransaction tran, string scoreLevelId)
        {
            string history_del = this.FindDependentLevels(tran, scoreLevelId);
            bool isSucc = string.IsNullOrEmpty(history_del);
            if (isSucc)
            {
                StringBuilder ssql = new StringBuilder();
                SqlParameter[] parameter = new SqlParameter[1];

                ssql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAFMAYwBvAHIAZQBMAGUAdgBlAGwASQBEAD0AQABTAGMAbwByAGUATABlAHYAZQBsAEkARAAgAA=="));
                parameter[0] = new SqlParameter(TextCodec.DecodeBase64("QABTAGMAbwByAGUATABlAHYAZQBsAEkARAA="), scoreLevelId);

                if (ssql.Length > 1)
                {
                    ssql.Remove(0, 4);
                }

                ssql.Insert(0, TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4ARQBfAFMAYwBvAHIAZQBMAGUAdgBlAGwAIAB3AGgAZQByAGUAIAA="));

                int num = App.Data.SqlHelper.ExecuteNonQuery(tran, CommandType.Text, ssql.ToString(), parameter);

                return "";
            }

            return history_del;
        }

        /// <summary>
        /// 更新等级的状态位
        /// </summary>
        /// <param name="tran">事务</param>
        /// <param name="scoreLevelId">等级ID</param>
        /// <param name="state">状态值，负数表示清除该状态位</param>
        /// <returns></returns>
        public string UpdateLevelState(SqlTransaction tran, string scoreLevelId, string state)
        {
                        
            StringBuilder ssql = new StringBuilder();
            int data = int.Parse(state);
            ssql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARQBfAFMAYwBvAHIAZQBMAGUAdgBlAGwAIABzAGUAdAAgAHMAdABhAHQAZQBpAGQAPQBzAHQAYQB0AGUAaQBkACsAKAA="));
            ssql.Append(data);
            ssql.Append(TextCodec.DecodeBase64("KQAgAHcAaABlAHIAZQAgAA=="));
            
            SqlParameter[] parameter = new SqlParameter[1];

            if (data < 0)
            {
                ssql.Append(TextCodec.DecodeBase64("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA") + (-data) + TextCodec.DecodeBase64("KQA9AA==") + (-data));
            }
            else
            {
                ssql.Append(TextCodec.DecodeBase64("KABzAHQAYQB0AGUAaQBkACAAJgAgAA==") + data + TextCodec.DecodeBase64("KQA8AD4A") + data);
            }

            ssql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAFMAYwBvAHIAZQBMAGUAdgBlAGwASQBEAD0AQABTAGMAbwByAGUATABlAHYAZQBsAEkARAA="));
            parameter[0] = new SqlParameter(TextCodec.DecodeBase64("QABTAGMAbwByAGUATABlAHYAZQBsAEkARAA="), scoreLevelId);

            int count = App.Data.SqlHelper.ExecuteNonQuery(tran, CommandType.Text, ssql.ToString(), parameter);
            return "";
            
        }

        /// <summary>
        /// 取得ScoreLevelGL对象实体根据等级编号
        /// </summary>
        /// <param name="scoreLevelId">编号参数</param>
        /// <returns>ScoreLevelGL</returns>
        public Models2.EightPartRecord GetById(SqlTransaction tran, string scoreLevelId)
        {            
            string ssql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABTAGMAbwByAGUATABlAHYAZQBsAEkARAAsAFAAYQBwAGUAcgBMAGkAcwB0AEkARAAsAFMAYwBvAHIAZQBMAGUAdgBlAGwATgBhAG0AZQAsAFMAYwBvAHIAZQBMAGUAdgBlAGwAUwB0AGEAcgB0ACwAUwBjAG8AcgBlAEwAZQB2AGUAbABFAG4AZAAsAFMAYwBvAHIAZQBMAGUAdgBlAGwAQwBvAGQAZQAsAEMAcgBlAGQAaQB0AEcAZQB0ACAAZgByAG8AbQAgAFMATgBFAF8AUwBjAG8AcgBlAEwAZQB2AGUAbAAgAHMAbAAgAHcAaABlAHIAZQAgAHMAYwBvAHIAZQBMAGUAdgBlAGwASQBEAD0AQABTAGMAbwByAGUATABlAHYAZQBsAEkARAA=");

            SqlParameter[] parameter ={
                    new SqlParameter(TextCodec.DecodeBase64("QABTAGMAbwByAGUATABlAHYAZQBsAEkARAA="), scoreLevelId) };
            SqlDataReader sdr = null;

            Models2.EightPartRecord ScoreLevelGL_md = new Models2.EightPartRecord();
            try
            {
                if (tran == null)
                {
                    sdr = App.Data.SqlHelper.ExecuteReader(App.Data.SqlHelper.GetConnectionString(), CommandType.Text, ssql, parameter);
                }
                else
                {
                    sdr = App.Data.SqlHelper.ExecuteReader(tran, CommandType.Text, ssql, parameter);
                }
                if (sdr.Read())
                {
                    ScoreLevelGL_md.ScoreLevelID = sdr[TextCodec.DecodeBase64("UwBjAG8AcgBlAEwAZQB2AGUAbABJAEQA")].ToString();
                    ScoreLevelGL_md.PaperListID = sdr[TextCodec.DecodeBase64("UABhAHAAZQByAEwAaQBzAHQASQBEAA==")].ToString();
                    ScoreLevelGL_md.ScoreLevelName = sdr[TextCodec.DecodeBase64("UwBjAG8AcgBlAEwAZQB2AGUAbABOAGEAbQBlAA==")].ToString();
                    ScoreLevelGL_md.ScoreLevelStart = sdr[TextCodec.DecodeBase64("UwBjAG8AcgBlAEwAZQB2AGUAbABTAHQAYQByAHQA")].ToString();
                    ScoreLevelGL_md.ScoreLevelEnd = sdr[TextCodec.DecodeBase64("UwBjAG8AcgBlAEwAZQB2AGUAbABFAG4AZAA=")].ToString();
                    ScoreLevelGL_md.ScoreLevelCode = sdr[TextCodec.DecodeBase64("UwBjAG8AcgBlAEwAZQB2AGUAbABDAG8AZABlAA==")].ToString();
                    ScoreLevelGL_md.CreditGet = sdr[TextCodec.DecodeBase64("")].ToString();
                }
            }
            finally
            {
                if (sdr != null) sdr.Close();
            }
            return ScoreLevelGL_md;
        }

        #region //共通函数
        public string CountLevels(string condition, SqlParameter[] parameters)
        {
            return App.Data.SqlHelper.ExecuteScalar(App.Data.SqlHelper.GetConnectionString(), CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBTAGMAbwByAGUATABlAHYAZQBsACAAcwBsAA==") + (string.IsNullOrEmpty(condition) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition), parameters).ToString();
        }

        public string CountLevels(SqlTransaction tran, string condition, SqlParameter[] parameters)
        {
            return App.Data.SqlHelper.ExecuteScalar(tran, CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBTAGMAbwByAGUATABlAHYAZQBsACAAcwBsAA==") + (string.IsNullOrEmpty(condition) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition), parameters).ToString();
        }

        public string CountLevels(string condition)
        {
            object count = App.Data.SqlHelper.ExecuteScalar(App.Data.SqlHelper.GetConnectionString(), CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBTAGMAbwByAGUATABlAHYAZQBsACAAcwBsAA==") + (string.IsNullOrEmpty(condition) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition));
            return count.ToString();
        }

        public string CountLevels(SqlTransaction tran, string condition)
        {
            object count = App.Data.SqlHelper.ExecuteScalar(tran, CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEUAXwBTAGMAbwByAGUATABlAHYAZQBsACAAcwBsAA==") + (string.IsNullOrEmpty(condition) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition));
            return count.ToString();
        }

        public SqlDataReader QueryLevels(string columns, string table, string condition, SqlParameter[] parameters)
        {
            return App.Data.SqlHelper.ExecuteReader(App.Data.SqlHelper.GetConnectionString(), CommandType.Text, TextCodec.DecodeBase64("") + columns + TextCodec.DecodeBase64("IABmAHIAbwBtACAA") + table + (string.IsNullOrEmpty(condition) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition), parameters);
        }

        public SqlDataReader QueryLevels(string sql, SqlParameter[] parameters)
        {
            return App.Data.SqlHelper.ExecuteReader(App.Data.SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }

        public SqlDataReader QueryLevels(string sql)
        {
            return App.Data.SqlHelper.ExecuteReader(App.Data.SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }

        public object QueryScalar(string sql, SqlParameter[] parameters)
        {
            return App.Data.SqlHelper.ExecuteScalar(App.Data.SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }

        public object QueryScalar(string sql)
        {
            return App.Data.SqlHelper.ExecuteScalar(App.Data.SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }

        public DataSet GetLevelPage(string columns, string table, string condition, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy, App.Data.LevelState sortState)
        {
            string ssqlFrom = table;
            string ssqlColumn = columns;
            string ssqlWhere = condition;

            string ssql = App.Data.QueryBuilder.BuildPagedQuery(ssqlFrom, ssqlColumn, ssqlWhere, pageSize, pageIndex, orderBy, sortState);
            DataSet ds = GetLevelDataSet(ssql, parameters);

            return ds;
        }

        public DataSet GetLevelPage(string columns, string table, string condition, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy)
        {
            string ssqlFrom = table;
            string ssqlColumn = columns;
            string ssqlWhere = condition;

            string ssql = App.Data.QueryBuilder.BuildPagedQuery(ssqlFrom, ssqlColumn, ssqlWhere, pageSize, pageIndex, orderBy);
            DataSet ds = GetLevelDataSet(ssql, parameters);

            return ds;
        }

        public DataSet GetLevelDataSet(string columns, string table, string condition, SqlParameter[] parameters)
        {            
            return App.Data.SqlHelper.ExecuteDataSet(App.Data.SqlHelper.GetConnectionString(), CommandType.Text, TextCodec.DecodeBase64("") + columns + TextCodec.DecodeBase64("IABmAHIAbwBtACAA") + table + (string.IsNullOrEmpty(condition) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition) + TextCodec.DecodeBase64("IABvAHIAZABlAHIAIABiAHkAIABTAGMAbwByAGUATABlAHYAZQBsAEkARAAgAGEAcwBjAA=="), parameters);
        }

        public DataSet GetLevelDataSet(string sql, SqlParameter[] parameters)
        {
            return App.Data.SqlHelper.ExecuteDataSet(App.Data.SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
        }

        public DataSet GetLevelDataSet(SqlTransaction tran, string sql, SqlParameter[] parameters)
        {
            return App.Data.SqlHelper.ExecuteDataSet(tran, CommandType.Text, sql, parameters);
        }
        public DataSet GetLevelPageSet(string columns, string table, string condition, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy)
        {
            string ssqlFrom = table;
            string ssqlColumn = columns;
            string ssqlWhere = condition;

            string ssql = App.Data.QueryBuilder.BuildPagedQueryText(ssqlFrom, ssqlColumn, ssqlWhere, pageSize, pageIndex, orderBy);
            return GetLevelDataSet(ssql, parameters);
        }
        #endregion

        public string FindDependentLevels(SqlTransaction tran, string scoreLevelId)
        {
            return "";
        }

        public string ValidateLevelId(Models2.EightPartRecord record)
        {            
            string ssql = TextCodec.DecodeBase64("UwBjAG8AcgBlAEwAZQB2AGUAbABJAEQAPQBAAFMAYwBvAHIAZQBMAGUAdgBlAGwASQBEAA==");

            SqlParameter[] parameter = new SqlParameter[1];
            SqlParameter param = new SqlParameter(TextCodec.DecodeBase64("QABTAGMAbwByAGUATABlAHYAZQBsAEkARAA="), SqlDbType.BigInt, 32);
            param.Value = record.ScoreLevelID;
            parameter[0] = param;
            string data = CountLevels(ssql, parameter);
            bool isSucc = data != TextCodec.DecodeBase64("MAA=");
            return isSucc
                ? TextCodec.DecodeBase64("")
                : "";
        }

        /// <summary>
        /// 判断是否存在其他相同编号的等级
        /// </summary>
        /// <param name="record">等级实体</param>
        /// <returns></returns>
        public string ValidateLevelCode(Models2.EightPartRecord record)
        {
            string ssql = TextCodec.DecodeBase64("UwBjAG8AcgBlAEwAZQB2AGUAbABJAEQAPQBAAFMAYwBvAHIAZQBMAGUAdgBlAGwASQBEACAAYQBuAGQAIABTAGMAbwByAGUATABlAHYAZQBsAEkARAA8AD4AQABTAGMAbwByAGUATABlAHYAZQBsAEkARABIAGkAZABlAA==");

            SqlParameter[] parameter = new SqlParameter[2];
            SqlParameter param = new SqlParameter(TextCodec.DecodeBase64("QABTAGMAbwByAGUATABlAHYAZQBsAEkARAA="), SqlDbType.BigInt, 32);
            param.Value = record.ScoreLevelID;
            parameter[0] = param;
            param = new SqlParameter(TextCodec.DecodeBase64("QABTAGMAbwByAGUATABlAHYAZQBsAEkARABIAGkAZABlAA=="), SqlDbType.BigInt, 32);
            param.Value = record.ScoreLevelIDHide;
            parameter[1] = param;

            string data = CountLevels(ssql, parameter);
            if (data != TextCodec.DecodeBase64("MAA="))//如果不为0则存在该关系
            {
                return TextCodec.DecodeBase64("");
            }
            return "";
        }
    }
}
