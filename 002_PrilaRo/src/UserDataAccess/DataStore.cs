using System;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using App.Data2;
using Models2;

namespace UserDataAccess
{
    public class DataStore
    {
        public DataStore()
        {
        }

        /// <summary>
        /// 获得下一个排序号
        /// </summary>
        public string GetNextSortNumber()
        {
            string proSQLText = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4AUABfAFQAeQBwAGUAZABCAGEAbgBrACAAdABiAA==");
            object o = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, proSQLText);
            return o.ToString();
        }

        /// <summary>
        /// 获得下一个编号
        /// </summary>
        public string GetNextTypedBankId()
        {
            string proSQLText = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAVAB5AHAAZQBkAEIAYQBuAGsASQBEACkALAAwACkAKwAxACAAZgByAG8AbQAgAFMATgBQAF8AVAB5AHAAZQBkAEIAYQBuAGsAIAB0AGIA");
            object o = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, proSQLText);
            return o.ToString();
        }

        /// <summary>
        /// 添加
        /// </summary>
        public string SaveRecord(EntityRecord proModel)
        {
            SqlConnection conn = SqlHelper.GetConnection();
            try
            {
                conn.Open();
                return SaveRecord(conn, proModel);
            }
            catch (Exception e)
            {
                return "" + e.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 添加
        /// </summary>
        public string SaveRecord(SqlConnection conn, EntityRecord proModel)
        {
            StringBuilder _strSql = new StringBuilder();
            StringBuilder _strValues = new StringBuilder();

            _strSql.Append(StringUtil.FromBase64Text("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            _strSql.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFAAXwBUAHkAcABlAGQAQgBhAG4AawAoAA=="));
            _strValues.Append(" values (");
            SqlParameter[] paras = new SqlParameter[8];
            int i = 0;

            if (!string.IsNullOrEmpty(proModel.UserId))
            {
                _strSql.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQALAA="));
                _strValues.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAAsAA=="));
                paras[i] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), proModel.UserId);
                i++;
            }
            if (!string.IsNullOrEmpty(proModel.BankTypeId))
            {
                _strSql.Append("");
                _strValues.Append(StringUtil.FromBase64Text("QABCAGEAbgBrAFQAeQBwAGUASQBEACwA"));
                paras[i] = new SqlParameter(StringUtil.FromBase64Text("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), proModel.BankTypeId);
                i++;
            }
            if (!string.IsNullOrEmpty(proModel.Content))
            {
                _strSql.Append("");
                _strValues.Append(StringUtil.FromBase64Text("QABDAG8AbgB0AGUAbgB0ACwA"));
                paras[i] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AbgB0AGUAbgB0AA=="), proModel.Content);
                i++;
            }
            if (!string.IsNullOrEmpty(proModel.WordCount))
            {
                _strSql.Append(StringUtil.FromBase64Text("VwBvAHIAZABDAG8AdQBuAHQALAA="));
                _strValues.Append(StringUtil.FromBase64Text("QABXAG8AcgBkAEMAbwB1AG4AdAAsAA=="));
                paras[i] = new SqlParameter(StringUtil.FromBase64Text("QABXAG8AcgBkAEMAbwB1AG4AdAA="), proModel.WordCount);
                i++;
            }
            if (!string.IsNullOrEmpty(proModel.TimeCount))
            {
                _strSql.Append(StringUtil.FromBase64Text("VABpAG0AZQBDAG8AdQBuAHQALAA="));
                _strValues.Append(StringUtil.FromBase64Text("QABUAGkAbQBlAEMAbwB1AG4AdAAsAA=="));
                paras[i] = new SqlParameter(StringUtil.FromBase64Text("QABUAGkAbQBlAEMAbwB1AG4AdAA="), proModel.TimeCount);
                i++;
            }
            if (!string.IsNullOrEmpty(proModel.EditTime))
            {
                _strSql.Append("");
                _strValues.Append(StringUtil.FromBase64Text("QABFAGQAaQB0AFQAaQBtAGUALAA="));
                paras[i] = new SqlParameter(StringUtil.FromBase64Text("QABFAGQAaQB0AFQAaQBtAGUA"), proModel.EditTime);
                i++;
            }
            else
            {
                _strSql.Append("");
                _strValues.Append(StringUtil.FromBase64Text("RwBFAFQARABBAFQARQAoACkALAA="));
            }
            if (!string.IsNullOrEmpty(proModel.InTime))
            {
                _strSql.Append(StringUtil.FromBase64Text("SQBuAFQAaQBtAGUALAA="));
                _strValues.Append(StringUtil.FromBase64Text("QABJAG4AVABpAG0AZQAsAA=="));
                paras[i] = new SqlParameter(StringUtil.FromBase64Text("QABJAG4AVABpAG0AZQA="), proModel.InTime);
                i++;
            }
            else
            {
                _strSql.Append(StringUtil.FromBase64Text("SQBuAFQAaQBtAGUALAA="));
                _strValues.Append(StringUtil.FromBase64Text("RwBFAFQARABBAFQARQAoACkALAA="));
            }

            _strSql.Remove(_strSql.Length - 1, 1);
            _strValues.Remove(_strValues.Length - 1, 1);
            _strSql.Append(StringUtil.FromBase64Text("KQA="));
            _strValues.Append(StringUtil.FromBase64Text("KQA="));
            _strValues.Append(StringUtil.FromBase64Text("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));

            string ah = SqlHelper.ExecuteScalar(conn, CommandType.Text, _strSql.ToString() + _strValues.ToString(), paras).ToString();
            if (PasswordHasher.IsNumberAtMost(ah, 0))
            {
                return "";
            }
            return ah;
        }

        /// <summary>
        /// 添加
        /// </summary>
        public string SaveRecord(SqlTransaction trans, EntityRecord proModel)
        {
            StringBuilder _strSql = new StringBuilder();
            StringBuilder _strValues = new StringBuilder();

            _strSql.Append(StringUtil.FromBase64Text("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            _strSql.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFAAXwBUAHkAcABlAGQAQgBhAG4AawAoAA=="));
            _strValues.Append(" values (");
            SqlParameter[] paras = new SqlParameter[8];
            int i = 0;

            if (!string.IsNullOrEmpty(proModel.UserId))
            {
                _strSql.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQALAA="));
                _strValues.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAAsAA=="));
                paras[i] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), proModel.UserId);
                i++;
            }
            if (!string.IsNullOrEmpty(proModel.BankTypeId))
            {
                _strSql.Append("");
                _strValues.Append(StringUtil.FromBase64Text("QABCAGEAbgBrAFQAeQBwAGUASQBEACwA"));
                paras[i] = new SqlParameter(StringUtil.FromBase64Text("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), proModel.BankTypeId);
                i++;
            }
            if (!string.IsNullOrEmpty(proModel.Content))
            {
                _strSql.Append("");
                _strValues.Append(StringUtil.FromBase64Text("QABDAG8AbgB0AGUAbgB0ACwA"));
                paras[i] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AbgB0AGUAbgB0AA=="), proModel.Content);
                i++;
            }
            if (!string.IsNullOrEmpty(proModel.WordCount))
            {
                _strSql.Append(StringUtil.FromBase64Text("VwBvAHIAZABDAG8AdQBuAHQALAA="));
                _strValues.Append(StringUtil.FromBase64Text("QABXAG8AcgBkAEMAbwB1AG4AdAAsAA=="));
                paras[i] = new SqlParameter(StringUtil.FromBase64Text("QABXAG8AcgBkAEMAbwB1AG4AdAA="), proModel.WordCount);
                i++;
            }
            if (!string.IsNullOrEmpty(proModel.TimeCount))
            {
                _strSql.Append(StringUtil.FromBase64Text("VABpAG0AZQBDAG8AdQBuAHQALAA="));
                _strValues.Append(StringUtil.FromBase64Text("QABUAGkAbQBlAEMAbwB1AG4AdAAsAA=="));
                paras[i] = new SqlParameter(StringUtil.FromBase64Text("QABUAGkAbQBlAEMAbwB1AG4AdAA="), proModel.TimeCount);
                i++;
            }
            if (!string.IsNullOrEmpty(proModel.EditTime))
            {
                _strSql.Append("");
                _strValues.Append(StringUtil.FromBase64Text("QABFAGQAaQB0AFQAaQBtAGUALAA="));
                paras[i] = new SqlParameter(StringUtil.FromBase64Text("QABFAGQAaQB0AFQAaQBtAGUA"), proModel.EditTime);
                i++;
            }
            else
            {
                _strSql.Append("");
                _strValues.Append(StringUtil.FromBase64Text("RwBFAFQARABBAFQARQAoACkALAA="));
            }
            if (!string.IsNullOrEmpty(proModel.InTime))
            {
                _strSql.Append(StringUtil.FromBase64Text("SQBuAFQAaQBtAGUALAA="));
                _strValues.Append(StringUtil.FromBase64Text("QABJAG4AVABpAG0AZQAsAA=="));
                paras[i] = new SqlParameter(StringUtil.FromBase64Text("QABJAG4AVABpAG0AZQA="), proModel.InTime);
                i++;
            }
            else
            {
                _strSql.Append(StringUtil.FromBase64Text("SQBuAFQAaQBtAGUALAA="));
                _strValues.Append(StringUtil.FromBase64Text("RwBFAFQARABBAFQARQAoACkALAA="));
            }

            _strSql.Remove(_strSql.Length - 1, 1);
            _strValues.Remove(_strValues.Length - 1, 1);
            _strSql.Append(StringUtil.FromBase64Text("KQA="));
            _strValues.Append(StringUtil.FromBase64Text("KQA="));
            _strValues.Append(StringUtil.FromBase64Text("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));

            string ah = SqlHelper.ExecuteScalar(trans, CommandType.Text, _strSql.ToString() + _strValues.ToString(), paras).ToString();
            if (PasswordHasher.IsNumberAtMost(ah, 0))
            {
                return "";
            }
            return ah;
        }

        /// <summary>
        /// 修改
        /// </summary>
        public string UpdateRecord(EntityRecord proModel)
        {
            SqlConnection conn = SqlHelper.GetConnection();
            try
            {
                conn.Open();
                return UpdateRecord(conn, proModel);
            }
            catch (Exception e)
            {
                return e.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        public string UpdateRecord(SqlConnection conn, EntityRecord proModel)
        {
            StringBuilder _strSql = new StringBuilder();
            SqlParameter[] paras = new SqlParameter[8];
            _strSql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUABfAFQAeQBwAGUAZABCAGEAbgBrACAAcwBlAHQAIAA="));
            int n = 0;

            if (proModel.UserId != null)
            {
                _strSql.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                paras[n] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), proModel.UserId);
                n++;
            }
            if (proModel.BankTypeId != null)
            {
                _strSql.Append("");
                paras[n] = new SqlParameter(StringUtil.FromBase64Text("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), proModel.BankTypeId);
                n++;
            }
            if (proModel.Content != null)
            {
                _strSql.Append("");
                paras[n] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AbgB0AGUAbgB0AA=="), proModel.Content);
                n++;
            }
            if (proModel.WordCount != null)
            {
                _strSql.Append(StringUtil.FromBase64Text("VwBvAHIAZABDAG8AdQBuAHQAPQBAAFcAbwByAGQAQwBvAHUAbgB0ACwA"));
                paras[n] = new SqlParameter(StringUtil.FromBase64Text("QABXAG8AcgBkAEMAbwB1AG4AdAA="), proModel.WordCount);
                n++;
            }
            if (proModel.TimeCount != null)
            {
                _strSql.Append(StringUtil.FromBase64Text("VABpAG0AZQBDAG8AdQBuAHQAPQBAAFQAaQBtAGUAQwBvAHUAbgB0ACwA"));
                paras[n] = new SqlParameter(StringUtil.FromBase64Text("QABUAGkAbQBlAEMAbwB1AG4AdAA="), proModel.TimeCount);
                n++;
            }
            if (proModel.EditTime != null)
            {
                _strSql.Append(StringUtil.FromBase64Text("RQBkAGkAdABUAGkAbQBlAD0AQABFAGQAaQB0AFQAaQBtAGUALAA="));
                paras[n] = new SqlParameter(StringUtil.FromBase64Text("QABFAGQAaQB0AFQAaQBtAGUA"), proModel.EditTime);
                n++;
            }

            _strSql.Remove(_strSql.Length - 1, 1);
            _strSql.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            _strSql.Append(StringUtil.FromBase64Text("IABUAHkAcABlAGQAQgBhAG4AawBJAEQAPQBAAFQAeQBwAGUAZABCAGEAbgBrAEkARABIAGkAZABlAA=="));
            paras[n] = new SqlParameter(StringUtil.FromBase64Text("QABUAHkAcABlAGQAQgBhAG4AawBJAEQASABpAGQAZQA="), proModel.TypedBankIdHide);
            n++;
            int i = SqlHelper.ExecuteNonQuery(conn, CommandType.Text, _strSql.ToString(), paras);

            if (i != 1)
            {
                return "";
            }
            return "";
        }

        /// <summary>
        /// 修改
        /// </summary>
        public string UpdateRecord(SqlTransaction trans, EntityRecord proModel)
        {
            StringBuilder _strSql = new StringBuilder();
            SqlParameter[] paras = new SqlParameter[8];
            _strSql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUABfAFQAeQBwAGUAZABCAGEAbgBrACAAcwBlAHQAIAA="));
            int n = 0;

            if (proModel.UserId != null)
            {
                _strSql.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
                paras[n] = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), proModel.UserId);
                n++;
            }
            if (proModel.BankTypeId != null)
            {
                _strSql.Append("");
                paras[n] = new SqlParameter(StringUtil.FromBase64Text("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), proModel.BankTypeId);
                n++;
            }
            if (proModel.Content != null)
            {
                _strSql.Append("");
                paras[n] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AbgB0AGUAbgB0AA=="), proModel.Content);
                n++;
            }
            if (proModel.WordCount != null)
            {
                _strSql.Append(StringUtil.FromBase64Text("VwBvAHIAZABDAG8AdQBuAHQAPQBAAFcAbwByAGQAQwBvAHUAbgB0ACwA"));
                paras[n] = new SqlParameter(StringUtil.FromBase64Text("QABXAG8AcgBkAEMAbwB1AG4AdAA="), proModel.WordCount);
                n++;
            }
            if (proModel.TimeCount != null)
            {
                _strSql.Append(StringUtil.FromBase64Text("VABpAG0AZQBDAG8AdQBuAHQAPQBAAFQAaQBtAGUAQwBvAHUAbgB0ACwA"));
                paras[n] = new SqlParameter(StringUtil.FromBase64Text("QABUAGkAbQBlAEMAbwB1AG4AdAA="), proModel.TimeCount);
                n++;
            }
            if (proModel.EditTime != null)
            {
                _strSql.Append(StringUtil.FromBase64Text("RQBkAGkAdABUAGkAbQBlAD0AQABFAGQAaQB0AFQAaQBtAGUALAA="));
                paras[n] = new SqlParameter(StringUtil.FromBase64Text("QABFAGQAaQB0AFQAaQBtAGUA"), proModel.EditTime);
                n++;
            }

            _strSql.Remove(_strSql.Length - 1, 1);
            _strSql.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
            _strSql.Append(StringUtil.FromBase64Text("IABUAHkAcABlAGQAQgBhAG4AawBJAEQAPQBAAFQAeQBwAGUAZABCAGEAbgBrAEkARABIAGkAZABlAA=="));
            paras[n] = new SqlParameter(StringUtil.FromBase64Text("QABUAHkAcABlAGQAQgBhAG4AawBJAEQASABpAGQAZQA="), proModel.TypedBankIdHide);
            n++;
            int i = SqlHelper.ExecuteNonQuery(trans, CommandType.Text, _strSql.ToString(), paras);

            if (i != 1)
            {
                return "";
            }
            return "";
        }

        /// <summary>
        /// 编号修改
        /// </summary>
        public string ReassignTypedBankId(SqlTransaction trans, string typedBankId, string typedBankIdHide)
        {
            string proSQLText = StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBQAF8AVAB5AHAAZQBkAFAAYQBwAGUAcgAgAHMAZQB0ACAAVAB5AHAAZQBkAEIAYQBuAGsASQBEAD0AQABUAHkAcABlAGQAQgBhAG4AawBJAEQAIAB3AGgAZQByAGUAIABUAHkAcABlAGQAQgBhAG4AawBJAEQAPQBAAFQAeQBwAGUAZABCAGEAbgBrAEkARABIAGkAZABlAA==");
            SqlParameter[] paras = new SqlParameter[2];
            paras[0] = new SqlParameter(StringUtil.FromBase64Text("QABUAHkAcABlAGQAQgBhAG4AawBJAEQA"), typedBankId);
            paras[1] = new SqlParameter(StringUtil.FromBase64Text("QABUAHkAcABlAGQAQgBhAG4AawBJAEQASABpAGQAZQA="), typedBankIdHide);
            SqlHelper.ExecuteNonQuery(trans, CommandType.Text, proSQLText, paras);
            return "";
        }

        public string DeleteRecord(string typedBankId)
        {
            SqlConnection conn = SqlHelper.GetConnection();
            SqlTransaction trans = null;
            try
            {
                conn.Open();
                trans = conn.BeginTransaction();
                string c = DeleteRecord(trans, typedBankId);
                if (string.IsNullOrEmpty(c))
                {
                    trans.Commit();
                }
                else
                {
                    trans.Rollback();
                }
                return c;
            }
            catch (Exception er)
            {
                if (trans != null)
                {
                    trans.Rollback();
                }
                return er.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        public string DeleteRecord(SqlTransaction trans, string typedBankId)
        {
            string msg = CheckDependency(trans, typedBankId);
            if (!string.IsNullOrEmpty(msg))
            {
                return msg;
            }

            StringBuilder _strSql = new StringBuilder();
            SqlParameter[] paras = new SqlParameter[1];
            _strSql.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAFQAeQBwAGUAZABCAGEAbgBrAEkARAA9AEAAVAB5AHAAZQBkAEIAYQBuAGsASQBEACAA"));
            paras[0] = new SqlParameter(StringUtil.FromBase64Text("QABUAHkAcABlAGQAQgBhAG4AawBJAEQA"), typedBankId);
            if (_strSql.Length > 1)
            {
                _strSql.Remove(0, 4);
            }
            _strSql.Insert(0, StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4AUABfAFQAeQBwAGUAZABCAGEAbgBrACAAdwBoAGUAcgBlACAA"));
            int i = SqlHelper.ExecuteNonQuery(trans, CommandType.Text, _strSql.ToString(), paras);
            return "";
        }

        public string ChangeState(SqlTransaction trans, string typedBankId, string offset)
        {
            StringBuilder _strSql = new StringBuilder();
            int n = int.Parse(offset);
            _strSql.Append(string.Concat(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUABfAFQAeQBwAGUAZABCAGEAbgBrACAAcwBlAHQAIABzAHQAYQB0AGUAaQBkAD0AcwB0AGEAdABlAGkAZAArACgA"), n, StringUtil.FromBase64Text("KQAgAHcAaABlAHIAZQAgAA==")));
            SqlParameter[] paras = new SqlParameter[1];
            if (n < 0)
            {
                _strSql.Append(string.Concat(StringUtil.FromBase64Text("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA"), -n, StringUtil.FromBase64Text("KQA9AA=="), -n));
            }
            else
            {
                _strSql.Append(string.Concat(StringUtil.FromBase64Text("KABzAHQAYQB0AGUAaQBkACAAJgAgAA=="), n, StringUtil.FromBase64Text("KQA8AD4A"), n));
            }
            _strSql.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAFQAeQBwAGUAZABCAGEAbgBrAEkARAA9AEAAVAB5AHAAZQBkAEIAYQBuAGsASQBEAA=="));
            paras[0] = new SqlParameter(StringUtil.FromBase64Text("QABUAHkAcABlAGQAQgBhAG4AawBJAEQA"), typedBankId);
            int i = SqlHelper.ExecuteNonQuery(trans, CommandType.Text, _strSql.ToString(), paras);
            return "";
        }

        /// <summary>
        /// 获得记录
        /// </summary>
        public EntityRecord FindRecord(string typedBankId)
        {
            string proSQLText = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABUAHkAcABlAGQAQgBhAG4AawBJAEQALABVAHMAZQByAEkARAAsAEIAYQBuAGsAVAB5AHAAZQBJAEQALABDAG8AbgB0AGUAbgB0ACwAVwBvAHIAZABDAG8AdQBuAHQALABUAGkAbQBlAEMAbwB1AG4AdAAsAEUAZABpAHQAVABpAG0AZQAsAEkAbgBUAGkAbQBlACAAZgByAG8AbQAgAFMATgBQAF8AVAB5AHAAZQBkAEIAYQBuAGsAIAB0AGIAIAB3AGgAZQByAGUAIAB0AHkAcABlAGQAQgBhAG4AawBJAEQAPQBAAFQAeQBwAGUAZABCAGEAbgBrAEkARAA=");
            SqlParameter[] paras = new SqlParameter[1];
            paras[0] = new SqlParameter(StringUtil.FromBase64Text("QABUAHkAcABlAGQAQgBhAG4AawBJAEQA"), typedBankId);
            EntityRecord model = new EntityRecord();
            SqlDataReader reader = null;
            try
            {
                reader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, proSQLText, paras);
                if (reader.Read())
                {
                    model.TypedBankId = reader[StringUtil.FromBase64Text("VAB5AHAAZQBkAEIAYQBuAGsASQBEAA==")].ToString();
                    model.UserId = reader[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString();
                    model.BankTypeId = reader[""].ToString();
                    model.Content = reader[""].ToString();
                    model.WordCount = reader[StringUtil.FromBase64Text("VwBvAHIAZABDAG8AdQBuAHQA")].ToString();
                    model.TimeCount = reader[StringUtil.FromBase64Text("VABpAG0AZQBDAG8AdQBuAHQA")].ToString();
                    string editTime = reader[""].ToString();
                    if (!string.IsNullOrEmpty(editTime))
                    {
                        model.EditTime = DateTime.Parse(editTime).ToString("");
                    }
                    string inTime = reader[""].ToString();
                    if (!string.IsNullOrEmpty(inTime))
                    {
                        model.InTime = DateTime.Parse(inTime).ToString("");
                    }
                }
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return model;
        }

        /// <summary>
        /// 获得记录
        /// </summary>
        public EntityRecord FindRecord(SqlTransaction trans, string typedBankId)
        {
            string proSQLText = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABUAHkAcABlAGQAQgBhAG4AawBJAEQALABVAHMAZQByAEkARAAsAEIAYQBuAGsAVAB5AHAAZQBJAEQALABDAG8AbgB0AGUAbgB0ACwAVwBvAHIAZABDAG8AdQBuAHQALABUAGkAbQBlAEMAbwB1AG4AdAAsAEUAZABpAHQAVABpAG0AZQAsAEkAbgBUAGkAbQBlACAAZgByAG8AbQAgAFMATgBQAF8AVAB5AHAAZQBkAEIAYQBuAGsAIAB0AGIAIAB3AGgAZQByAGUAIAB0AHkAcABlAGQAQgBhAG4AawBJAEQAPQBAAFQAeQBwAGUAZABCAGEAbgBrAEkARAA=");
            SqlParameter[] paras = new SqlParameter[1];
            paras[0] = new SqlParameter(StringUtil.FromBase64Text("QABUAHkAcABlAGQAQgBhAG4AawBJAEQA"), typedBankId);
            SqlDataReader reader = null;
            EntityRecord model = new EntityRecord();
            try
            {
                reader = SqlHelper.ExecuteReader(trans, CommandType.Text, proSQLText, paras);
                if (reader.Read())
                {
                    model.TypedBankId = reader[StringUtil.FromBase64Text("VAB5AHAAZQBkAEIAYQBuAGsASQBEAA==")].ToString();
                    model.UserId = reader[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString();
                    model.BankTypeId = reader[""].ToString();
                    model.Content = reader[""].ToString();
                    model.WordCount = reader[StringUtil.FromBase64Text("VwBvAHIAZABDAG8AdQBuAHQA")].ToString();
                    model.TimeCount = reader[StringUtil.FromBase64Text("VABpAG0AZQBDAG8AdQBuAHQA")].ToString();
                    string editTime = reader[""].ToString();
                    if (!string.IsNullOrEmpty(editTime))
                    {
                        model.EditTime = DateTime.Parse(editTime).ToString("");
                    }
                    string inTime = reader[""].ToString();
                    if (!string.IsNullOrEmpty(inTime))
                    {
                        model.InTime = DateTime.Parse(inTime).ToString("");
                    }
                }
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return model;
        }

        public string Count(string where, SqlParameter[] paras)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, "" + (string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where), paras).ToString();
        }

        public string Count(SqlTransaction trans, string where, SqlParameter[] paras)
        {
            return SqlHelper.ExecuteScalar(trans, CommandType.Text, "" + (string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where), paras).ToString();
        }

        public string Count(string where)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, "" + (string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where)).ToString();
        }

        public string Count(SqlTransaction trans, string where)
        {
            return SqlHelper.ExecuteScalar(trans, CommandType.Text, "" + (string.IsNullOrEmpty(where) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where)).ToString();
        }

        public SqlDataReader ReadRecords(string fields, string tableName, string where, SqlParameter[] paras)
        {
            string[] conds = new string[5];
            conds[0] = "";
            conds[1] = fields;
            conds[2] = StringUtil.FromBase64Text("IABmAHIAbwBtACAA");
            conds[3] = tableName;
            conds[4] = string.IsNullOrEmpty(where) ? "" : string.Concat(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="), where);
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, string.Concat(conds), paras);
        }

        public SqlDataReader ReadRecords(string sql, SqlParameter[] paras)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, paras);
        }

        public SqlDataReader ReadRecords(string sql)
        {
            return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }

        public object ScalarQuery(string sql, SqlParameter[] paras)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql, paras);
        }

        public object ScalarQuery(string sql)
        {
            return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
        }

        public DataSet FillDataSet(string fields, string tableName, string where, SqlParameter[] paras, int pageSize, int pageIndex, string orderBy, Level level)
        {
            string sql = QueryScripts.BuildSortedPagedQuery(tableName, fields, where, pageSize, pageIndex, orderBy, level);
            return FillDataSet(sql, paras);
        }

        public DataSet FillDataSet(string fields, string tableName, string where, SqlParameter[] paras, int pageSize, int pageIndex, string orderBy)
        {
            string sql = QueryScripts.BuildPagedQuery(tableName, fields, where, pageSize, pageIndex, orderBy);
            return FillDataSet(sql, paras);
        }

        public DataSet FillDataSet(string fields, string tableName, string where, SqlParameter[] paras)
        {
            string[] conds = new string[5];
            conds[0] = "";
            conds[1] = fields;
            conds[2] = StringUtil.FromBase64Text("IABmAHIAbwBtACAA");
            conds[3] = tableName;
            conds[4] = string.IsNullOrEmpty(where) ? "" : string.Concat(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="), where);
            string sql = string.Concat(conds);
            return SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text, sql, paras);
        }

        public DataSet FillDataSet(string sql, SqlParameter[] paras)
        {
            return SqlHelper.ExecuteDataset(SqlHelper.GetConnectionString(), CommandType.Text, sql, paras);
        }

        public DataSet FillDataSet(SqlTransaction trans, string sql, SqlParameter[] paras)
        {
            return SqlHelper.ExecuteDataset(trans, CommandType.Text, sql, paras);
        }

        public DataSet FillDataSetWithPaging(string fields, string tableName, string where, SqlParameter[] paras, int pageSize, int pageIndex, string searchKey)
        {
            string sql = QueryScripts.BuildSearchQuery(tableName, fields, where, pageSize, pageIndex, searchKey);
            return FillDataSet(sql, paras);
        }

        /// <summary>
        /// 检查是否被引用
        /// </summary>
        public string CheckDependency(SqlTransaction trans, string typedBankId)
        {
            string proSQLText = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBUAHkAcABlAGQAUABhAHAAZQByACAAdABwACAAdwBoAGUAcgBlACAAVAB5AHAAZQBkAEIAYQBuAGsASQBEAD0AQABUAHkAcABlAGQAQgBhAG4AawBJAEQA");
            SqlParameter[] paras = new SqlParameter[1];
            paras[0] = new SqlParameter(StringUtil.FromBase64Text("QABUAHkAcABlAGQAQgBhAG4AawBJAEQA"), typedBankId);
            object o = SqlHelper.ExecuteScalar(trans, CommandType.Text, proSQLText, paras);
            if (o.ToString() != StringUtil.FromBase64Text("MAA="))
            {
                return "";
            }
            return "";
        }

        public string ValidateRecord(EntityRecord proModel)
        {
            return "";
        }

        public string ValidateUpdate(EntityRecord proModel)
        {
            return "";
        }
    }
}
