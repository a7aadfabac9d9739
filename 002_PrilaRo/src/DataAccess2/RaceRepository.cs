using System;
using System.Collections.Generic;
using System.Web;
using CommUI;
using System.Data;
using System.Data.SqlClient;
namespace DataAccess2
{
    public class RaceRepository
    {
        public RaceRepository()
        {
        }

        /// <summary>
        /// 获取排序号
        /// </summary>
        /// <returns>返回值--新的排序号</returns>
        public string NextSortNumber()
        {
            string ch_sql = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4AUABfAFIAYQBjAGUAUwBlAHQAIAByAHMA");
            object obj = App.Data.SqlHelper.ExecuteScalar(App.Data.SqlHelper.GetConnectionString(), CommandType.Text, ch_sql);
            return obj.ToString();
        }

        /// <summary>
        /// 获取主键
        /// </summary>
        /// <returns>返回值--新的记录主键</returns>
        public string NextRaceSetId()
        {
            string ch_sql = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUgBhAGMAZQBTAGUAdABJAEQAKQAsADAAKQArADEAIABmAHIAbwBtACAAUwBOAFAAXwBSAGEAYwBlAFMAZQB0ACAAcgBzAA==");
            object obj = App.Data.SqlHelper.ExecuteScalar(App.Data.SqlHelper.GetConnectionString(), CommandType.Text, ch_sql);
            return obj.ToString();
        }

        /// <summary>
        /// 新增一条记录
        /// </summary>
        /// <param name="t_Model">实体</param>
        /// <returns>返回值--成功:操作流水号,失败:失败原因</returns>
        public string InsertRace(Models2.AccountRecord2 t_Model)
        {
            SqlConnection _Connection = App.Data.SqlHelper.CreateConnection();
            try
            {
                _Connection.Open();
                string ch_Result = InsertRace(_Connection, t_Model);

                return ch_Result;
            }
            catch (Exception e)
            {
                return TextDecoder.DecodeBase64("") + e.Message;
            }
            finally
            {
                _Connection.Close();
            }
        }

        /// <summary>
        /// 新增一条记录
        /// </summary>
        /// <param name="p_Connection">数据库连接</param>
        /// <param name="t_Model">实体</param>
        /// <returns>返回值--成功:操作流水号,失败:失败原因</returns>
        public string InsertRace(SqlConnection p_Connection, Models2.AccountRecord2 t_Model)
        {
            System.Text.StringBuilder _SB = new System.Text.StringBuilder();
            System.Text.StringBuilder _SB2 = new System.Text.StringBuilder();
            _SB.Append(TextDecoder.DecodeBase64("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            _SB.Append(TextDecoder.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFAAXwBSAGEAYwBlAFMAZQB0ACgA"));
            _SB2.Append("VALUES(");

            SqlParameter[] parameters = new SqlParameter[9];
            int i = 0;

            if (!string.IsNullOrEmpty(t_Model.SubjectID))
            {
                _SB.Append(TextDecoder.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQALAA="));
                _SB2.Append(TextDecoder.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAAsAA=="));
                parameters[i] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), t_Model.SubjectID);
                i++;
            }

            if (!string.IsNullOrEmpty(t_Model.DifficultyID))
            {
                _SB.Append(TextDecoder.DecodeBase64("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQALAA="));
                _SB2.Append(TextDecoder.DecodeBase64(""));
                parameters[i] = new SqlParameter("@DifficultyID", t_Model.DifficultyID);
                i++;
            }

            if (!string.IsNullOrEmpty(t_Model.QuestionCount))
            {
                _SB.Append(TextDecoder.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAEMAbwB1AG4AdAAsAA=="));
                _SB2.Append(TextDecoder.DecodeBase64(""));
                parameters[i] = new SqlParameter(TextDecoder.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AQwBvAHUAbgB0AA=="), t_Model.QuestionCount);
                i++;
            }

            if (!string.IsNullOrEmpty(t_Model.PassCount))
            {
                _SB.Append(TextDecoder.DecodeBase64("UABhAHMAcwBDAG8AdQBuAHQALAA="));
                _SB2.Append(TextDecoder.DecodeBase64("QABQAGEAcwBzAEMAbwB1AG4AdAAsAA=="));
                parameters[i] = new SqlParameter(TextDecoder.DecodeBase64("QABQAGEAcwBzAEMAbwB1AG4AdAA="), t_Model.PassCount);
                i++;
            }

            if (!string.IsNullOrEmpty(t_Model.RaceTimeCount))
            {
                _SB.Append(TextDecoder.DecodeBase64("UgBhAGMAZQBUAGkAbQBlAEMAbwB1AG4AdAAsAA=="));
                _SB2.Append(TextDecoder.DecodeBase64(""));
                parameters[i] = new SqlParameter(TextDecoder.DecodeBase64("QABSAGEAYwBlAFQAaQBtAGUAQwBvAHUAbgB0AA=="), t_Model.RaceTimeCount);
                i++;
            }

            if (!string.IsNullOrEmpty(t_Model.RaceGetScore))
            {
                _SB.Append(TextDecoder.DecodeBase64("UgBhAGMAZQBHAGUAdABTAGMAbwByAGUALAA="));
                _SB2.Append(TextDecoder.DecodeBase64("QABSAGEAYwBlAEcAZQB0AFMAYwBvAHIAZQAsAA=="));
                parameters[i] = new SqlParameter(TextDecoder.DecodeBase64("QABSAGEAYwBlAEcAZQB0AFMAYwBvAHIAZQA="), t_Model.RaceGetScore);
                i++;
            }

            if (!string.IsNullOrEmpty(t_Model.CanRaceCount))
            {
                _SB.Append(TextDecoder.DecodeBase64("QwBhAG4AUgBhAGMAZQBDAG8AdQBuAHQALAA="));
                _SB2.Append(TextDecoder.DecodeBase64("QABDAGEAbgBSAGEAYwBlAEMAbwB1AG4AdAAsAA=="));
                parameters[i] = new SqlParameter(TextDecoder.DecodeBase64("QABDAGEAbgBSAGEAYwBlAEMAbwB1AG4AdAA="), t_Model.CanRaceCount);
                i++;
            }

            if (!string.IsNullOrEmpty(t_Model.CostNetMoney))
            {
                _SB.Append(TextDecoder.DecodeBase64("QwBvAHMAdABOAGUAdABNAG8AbgBlAHkALAA="));
                _SB2.Append(TextDecoder.DecodeBase64("QABDAG8AcwB0AE4AZQB0AE0AbwBuAGUAeQAsAA=="));
                parameters[i] = new SqlParameter(TextDecoder.DecodeBase64("QABDAG8AcwB0AE4AZQB0AE0AbwBuAGUAeQA="), t_Model.CostNetMoney);
                i++;
            }

            _SB.Remove(_SB.Length - 1, 1);
            _SB2.Remove(_SB2.Length - 1, 1);
            _SB.Append(TextDecoder.DecodeBase64("KQA="));
            _SB2.Append(TextDecoder.DecodeBase64("KQA="));
            _SB2.Append(TextDecoder.DecodeBase64("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));

            string RaceSetID = App.Data.SqlHelper.ExecuteScalar(p_Connection, CommandType.Text, _SB.ToString() + _SB2.ToString(), parameters).ToString();
            if (App.Data.WebHelpers.IsNumericAtMost(RaceSetID, 0))
            {
                return TextDecoder.DecodeBase64("");
            }
            return RaceSetID;
        }

        /// <summary>
        /// 新增一条记录
        /// </summary>
        /// <param name="p_Tran">事务</param>
        /// <param name="t_Model">实体</param>
        /// <returns>返回值--成功:操作流水号,失败:失败原因</returns>
        public string InsertRace(System.Data.SqlClient.SqlTransaction p_Tran, Models2.AccountRecord2 t_Model)
        {
            System.Text.StringBuilder _SB = new System.Text.StringBuilder();
            System.Text.StringBuilder _SB2 = new System.Text.StringBuilder();
            _SB.Append(TextDecoder.DecodeBase64("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
            _SB.Append(TextDecoder.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFAAXwBSAGEAYwBlAFMAZQB0ACgA"));
            _SB2.Append("VALUES(");

            SqlParameter[] parameters = new SqlParameter[9];
            int i = 0;

            if (!string.IsNullOrEmpty(t_Model.SubjectID))
            {
                _SB.Append(TextDecoder.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQALAA="));
                _SB2.Append(TextDecoder.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAAsAA=="));
                parameters[i] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), t_Model.SubjectID);
                i++;
            }

            if (!string.IsNullOrEmpty(t_Model.DifficultyID))
            {
                _SB.Append(TextDecoder.DecodeBase64("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQALAA="));
                _SB2.Append(TextDecoder.DecodeBase64(""));
                parameters[i] = new SqlParameter("@DifficultyID", t_Model.DifficultyID);
                i++;
            }

            if (!string.IsNullOrEmpty(t_Model.QuestionCount))
            {
                _SB.Append(TextDecoder.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAEMAbwB1AG4AdAAsAA=="));
                _SB2.Append(TextDecoder.DecodeBase64(""));
                parameters[i] = new SqlParameter(TextDecoder.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AQwBvAHUAbgB0AA=="), t_Model.QuestionCount);
                i++;
            }

            if (!string.IsNullOrEmpty(t_Model.PassCount))
            {
                _SB.Append(TextDecoder.DecodeBase64("UABhAHMAcwBDAG8AdQBuAHQALAA="));
                _SB2.Append(TextDecoder.DecodeBase64("QABQAGEAcwBzAEMAbwB1AG4AdAAsAA=="));
                parameters[i] = new SqlParameter(TextDecoder.DecodeBase64("QABQAGEAcwBzAEMAbwB1AG4AdAA="), t_Model.PassCount);
                i++;
            }

            if (!string.IsNullOrEmpty(t_Model.RaceTimeCount))
            {
                _SB.Append(TextDecoder.DecodeBase64("UgBhAGMAZQBUAGkAbQBlAEMAbwB1AG4AdAAsAA=="));
                _SB2.Append(TextDecoder.DecodeBase64(""));
                parameters[i] = new SqlParameter(TextDecoder.DecodeBase64("QABSAGEAYwBlAFQAaQBtAGUAQwBvAHUAbgB0AA=="), t_Model.RaceTimeCount);
                i++;
            }

            if (!string.IsNullOrEmpty(t_Model.RaceGetScore))
            {
                _SB.Append(TextDecoder.DecodeBase64("UgBhAGMAZQBHAGUAdABTAGMAbwByAGUALAA="));
                _SB2.Append(TextDecoder.DecodeBase64("QABSAGEAYwBlAEcAZQB0AFMAYwBvAHIAZQAsAA=="));
                parameters[i] = new SqlParameter(TextDecoder.DecodeBase64("QABSAGEAYwBlAEcAZQB0AFMAYwBvAHIAZQA="), t_Model.RaceGetScore);
                i++;
            }

            if (!string.IsNullOrEmpty(t_Model.CanRaceCount))
            {
                _SB.Append(TextDecoder.DecodeBase64("QwBhAG4AUgBhAGMAZQBDAG8AdQBuAHQALAA="));
                _SB2.Append(TextDecoder.DecodeBase64("QABDAGEAbgBSAGEAYwBlAEMAbwB1AG4AdAAsAA=="));
                parameters[i] = new SqlParameter(TextDecoder.DecodeBase64("QABDAGEAbgBSAGEAYwBlAEMAbwB1AG4AdAA="), t_Model.CanRaceCount);
                i++;
            }

            if (!string.IsNullOrEmpty(t_Model.CostNetMoney))
            {
                _SB.Append(TextDecoder.DecodeBase64("QwBvAHMAdABOAGUAdABNAG8AbgBlAHkALAA="));
                _SB2.Append(TextDecoder.DecodeBase64("QABDAG8AcwB0AE4AZQB0AE0AbwBuAGUAeQAsAA=="));
                parameters[i] = new SqlParameter(TextDecoder.DecodeBase64("QABDAG8AcwB0AE4AZQB0AE0AbwBuAGUAeQA="), t_Model.CostNetMoney);
                i++;
            }

            _SB.Remove(_SB.Length - 1, 1);
            _SB2.Remove(_SB2.Length - 1, 1);
            _SB.Append(TextDecoder.DecodeBase64("KQA="));
            _SB2.Append(TextDecoder.DecodeBase64("KQA="));
            _SB2.Append(TextDecoder.DecodeBase64("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));

            string RaceSetID = App.Data.SqlHelper.ExecuteScalar(p_Tran, CommandType.Text, _SB.ToString() + _SB2.ToString(), parameters).ToString();
            if (App.Data.WebHelpers.IsNumericAtMost(RaceSetID, 0))
            {
                return TextDecoder.DecodeBase64("");
            }
            return RaceSetID;
        }

        /// <summary>
        /// 修改一条记录
        /// </summary>
        /// <param name="t_Model">实体</param>
        /// <returns>返回值--成功:空字符串,失败:失败原因</returns>
        public string UpdateRace(Models2.AccountRecord2 t_Model)
        {
            SqlConnection _Connection = App.Data.SqlHelper.CreateConnection();
            
            try
            {
                _Connection.Open();
                string ch_Result = UpdateRace(_Connection, t_Model);
                
                return ch_Result;
            }
            catch (Exception e)
            {
                return e.Message;
            }
            finally
            {
                _Connection.Close();
            }
        }
        
        /// <summary>
        /// 修改一条记录
        /// </summary>
        /// <param name="p_Connection">数据库连接</param>
        /// <param name="t_Model">实体</param>
        /// <returns>返回值--成功:空字符串,失败:失败原因</returns>
        public string UpdateRace(SqlConnection p_Connection, Models2.AccountRecord2 t_Model)
        {
            System.Text.StringBuilder _sb = new System.Text.StringBuilder();
            
            SqlParameter[] parameters = new SqlParameter[9];
            _sb.Append(TextDecoder.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4AUABfAFIAYQBjAGUAUwBlAHQAIABzAGUAdAAgAA=="));
            int i = 0;
            
            if (t_Model.SubjectID != null)
            {
                _sb.Append(TextDecoder.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQAPQBAAFMAdQBiAGoAZQBjAHQASQBEACwA"));
                parameters[i] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), t_Model.SubjectID);
                i++;
            }

            if (t_Model.DifficultyID != null)
            {
                _sb.Append(TextDecoder.DecodeBase64("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQAPQBAAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACwA"));
                parameters[i] = new SqlParameter("@DifficultyID", t_Model.DifficultyID);
                i++;
            }

            if (t_Model.QuestionCount != null)
            {
                _sb.Append(TextDecoder.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAEMAbwB1AG4AdAA9AEAAUQB1AGUAcwB0AGkAbwBuAEMAbwB1AG4AdAAsAA=="));
                parameters[i] = new SqlParameter(TextDecoder.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AQwBvAHUAbgB0AA=="), t_Model.QuestionCount);
                i++;
            }

            if (t_Model.PassCount != null)
            {
                _sb.Append(TextDecoder.DecodeBase64("UABhAHMAcwBDAG8AdQBuAHQAPQBAAFAAYQBzAHMAQwBvAHUAbgB0ACwA"));
                parameters[i] = new SqlParameter(TextDecoder.DecodeBase64("QABQAGEAcwBzAEMAbwB1AG4AdAA="), t_Model.PassCount);
                i++;
            }

            if (t_Model.RaceTimeCount != null)
            {
                _sb.Append(TextDecoder.DecodeBase64("UgBhAGMAZQBUAGkAbQBlAEMAbwB1AG4AdAA9AEAAUgBhAGMAZQBUAGkAbQBlAEMAbwB1AG4AdAAsAA=="));
                parameters[i] = new SqlParameter(TextDecoder.DecodeBase64("QABSAGEAYwBlAFQAaQBtAGUAQwBvAHUAbgB0AA=="), t_Model.RaceTimeCount);
                i++;
            }

            if (t_Model.RaceGetScore != null)
            {
                _sb.Append(TextDecoder.DecodeBase64("UgBhAGMAZQBHAGUAdABTAGMAbwByAGUAPQBAAFIAYQBjAGUARwBlAHQAUwBjAG8AcgBlACwA"));
                parameters[i] = new SqlParameter(TextDecoder.DecodeBase64("QABSAGEAYwBlAEcAZQB0AFMAYwBvAHIAZQA="), t_Model.RaceGetScore);
                i++;
            }

            if (t_Model.CanRaceCount != null)
            {
                _sb.Append(TextDecoder.DecodeBase64("QwBhAG4AUgBhAGMAZQBDAG8AdQBuAHQAPQBAAEMAYQBuAFIAYQBjAGUAQwBvAHUAbgB0ACwA"));
                parameters[i] = new SqlParameter(TextDecoder.DecodeBase64("QABDAGEAbgBSAGEAYwBlAEMAbwB1AG4AdAA="), t_Model.CanRaceCount);
                i++;
            }

            if (t_Model.CostNetMoney != null)
            {
                _sb.Append(TextDecoder.DecodeBase64("QwBvAHMAdABOAGUAdABNAG8AbgBlAHkAPQBAAEMAbwBzAHQATgBlAHQATQBvAG4AZQB5ACwA"));
                parameters[i] = new SqlParameter(TextDecoder.DecodeBase64("QABDAG8AcwB0AE4AZQB0AE0AbwBuAGUAeQA="), t_Model.CostNetMoney);
                i++;
            }

            _sb.Remove(_sb.Length - 1, 1);
            _sb.Append(TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
            _sb.Append(TextDecoder.DecodeBase64("IABSAGEAYwBlAFMAZQB0AEkARAA9AEAAUgBhAGMAZQBTAGUAdABJAEQASABpAGQAZQA="));

            parameters[i] = new SqlParameter(TextDecoder.DecodeBase64("QABSAGEAYwBlAFMAZQB0AEkARABIAGkAZABlAA=="), t_Model.RaceSetIDHide);
            i++;

            int x = App.Data.SqlHelper.ExecuteNonQuery(p_Connection, CommandType.Text, _sb.ToString(), parameters);
            if (x != 1)
            {
                return TextDecoder.DecodeBase64("");
            }
            else
            {
                return "";
            }
        }
        
        /// <summary>
        /// 修改一条记录
        /// </summary>
        /// <param name="p_Tran">事务</param>
        /// <param name="t_Model">实体</param>
        /// <returns>返回值--成功:空字符串,失败:失败原因</returns>
        public string UpdateRace(System.Data.SqlClient.SqlTransaction p_Tran, Models2.AccountRecord2 t_Model)
        {
            System.Text.StringBuilder _sb = new System.Text.StringBuilder();
            
            SqlParameter[] parameters = new SqlParameter[9];
            _sb.Append(TextDecoder.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4AUABfAFIAYQBjAGUAUwBlAHQAIABzAGUAdAAgAA=="));
            int i = 0;
            
            if (t_Model.SubjectID != null)
            {
                _sb.Append(TextDecoder.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQAPQBAAFMAdQBiAGoAZQBjAHQASQBEACwA"));
                parameters[i] = new SqlParameter(TextDecoder.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="), t_Model.SubjectID);
                i++;
            }

            if (t_Model.DifficultyID != null)
            {
                _sb.Append(TextDecoder.DecodeBase64("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQAPQBAAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACwA"));
                parameters[i] = new SqlParameter("@DifficultyID", t_Model.DifficultyID);
                i++;
            }

            if (t_Model.QuestionCount != null)
            {
                _sb.Append(TextDecoder.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAEMAbwB1AG4AdAA9AEAAUQB1AGUAcwB0AGkAbwBuAEMAbwB1AG4AdAAsAA=="));
                parameters[i] = new SqlParameter(TextDecoder.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AQwBvAHUAbgB0AA=="), t_Model.QuestionCount);
                i++;
            }

            if (t_Model.PassCount != null)
            {
                _sb.Append(TextDecoder.DecodeBase64("UABhAHMAcwBDAG8AdQBuAHQAPQBAAFAAYQBzAHMAQwBvAHUAbgB0ACwA"));
                parameters[i] = new SqlParameter(TextDecoder.DecodeBase64("QABQAGEAcwBzAEMAbwB1AG4AdAA="), t_Model.PassCount);
                i++;
            }

            if (t_Model.RaceTimeCount != null)
            {
                _sb.Append(TextDecoder.DecodeBase64("UgBhAGMAZQBUAGkAbQBlAEMAbwB1AG4AdAA9AEAAUgBhAGMAZQBUAGkAbQBlAEMAbwB1AG4AdAAsAA=="));
                parameters[i] = new SqlParameter(TextDecoder.DecodeBase64("QABSAGEAYwBlAFQAaQBtAGUAQwBvAHUAbgB0AA=="), t_Model.RaceTimeCount);
                i++;
            }

            if (t_Model.RaceGetScore != null)
            {
                _sb.Append(TextDecoder.DecodeBase64("UgBhAGMAZQBHAGUAdABTAGMAbwByAGUAPQBAAFIAYQBjAGUARwBlAHQAUwBjAG8AcgBlACwA"));
                parameters[i] = new SqlParameter(TextDecoder.DecodeBase64("QABSAGEAYwBlAEcAZQB0AFMAYwBvAHIAZQA="), t_Model.RaceGetScore);
                i++;
            }

            if (t_Model.CanRaceCount != null)
            {
                _sb.Append(TextDecoder.DecodeBase64("QwBhAG4AUgBhAGMAZQBDAG8AdQBuAHQAPQBAAEMAYQBuAFIAYQBjAGUAQwBvAHUAbgB0ACwA"));
                parameters[i] = new SqlParameter(TextDecoder.DecodeBase64("QABDAGEAbgBSAGEAYwBlAEMAbwB1AG4AdAA="), t_Model.CanRaceCount);
                i++;
            }

            if (t_Model.CostNetMoney != null)
            {
                _sb.Append(TextDecoder.DecodeBase64("QwBvAHMAdABOAGUAdABNAG8AbgBlAHkAPQBAAEMAbwBzAHQATgBlAHQATQBvAG4AZQB5ACwA"));
                parameters[i] = new SqlParameter(TextDecoder.DecodeBase64("QABDAG8AcwB0AE4AZQB0AE0AbwBuAGUAeQA="), t_Model.CostNetMoney);
                i++;
            }

            _sb.Remove(_sb.Length - 1, 1);
            _sb.Append(TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
            _sb.Append(TextDecoder.DecodeBase64("IABSAGEAYwBlAFMAZQB0AEkARAA9AEAAUgBhAGMAZQBTAGUAdABJAEQASABpAGQAZQA="));

            parameters[i] = new SqlParameter(TextDecoder.DecodeBase64("QABSAGEAYwBlAFMAZQB0AEkARABIAGkAZABlAA=="), t_Model.RaceSetIDHide);
            i++;

            int x = App.Data.SqlHelper.ExecuteNonQuery(p_Tran, CommandType.Text, _sb.ToString(), parameters);
            if (x != 1)
            {
                return TextDecoder.DecodeBase64("");
            }
            else
            {
                return "";
            }
        }
        
        public string CheckRace(System.Data.SqlClient.SqlTransaction p_Tran, string p_racesetid, string p_state)
        {
            return "";
        }

        /// <summary>
        /// 单条删除
        /// </summary>
        /// <param name="p_racesetid">主键</param>
        /// <returns>成功--返回空，失败--返回错误信息</returns>
        public string DeleteRace(string p_racesetid)
        {
            SqlConnection _Connection = App.Data.SqlHelper.CreateConnection();
            SqlTransaction _sqlTran = null;
            try
            {
                _Connection.Open();
                _sqlTran = _Connection.BeginTransaction();
                string ch_Result = DeleteRace(_sqlTran, p_racesetid);
                if (!string.IsNullOrEmpty(ch_Result))
                {
                    _sqlTran.Rollback();
                }
                else
                {
                    _sqlTran.Commit();
                }

                return ch_Result;
            }
            catch (Exception e)
            {
                if (_sqlTran != null) _sqlTran.Rollback();
                return e.Message;               
            }
            finally
            {
                _Connection.Close();
            }
        }
        /// <summary>
        /// 单条删除
        /// </summary>
        /// <param name="p_Tran">事务</param>
        /// <param name="p_racesetid">主键</param>
        /// <returns>成功--返回空，失败--返回错误信息</returns>
        public string DeleteRace(System.Data.SqlClient.SqlTransaction p_Tran, string p_racesetid)
        {
            string ch_Result = CheckInUse(p_Tran, p_racesetid);
            if (!string.IsNullOrEmpty(ch_Result))
            {
                return ch_Result;
            }

            System.Text.StringBuilder _sb = new System.Text.StringBuilder();
            SqlParameter[] parameters = new SqlParameter[1];
            _sb.Append(TextDecoder.DecodeBase64("IABhAG4AZAAgAFIAYQBjAGUAUwBlAHQASQBEAD0AQABSAGEAYwBlAFMAZQB0AEkARAAgAA=="));
            parameters[0] = new SqlParameter(TextDecoder.DecodeBase64("QABSAGEAYwBlAFMAZQB0AEkARAA="), p_racesetid);
            if (_sb.Length > 1)
            {
                _sb.Remove(0, 4);
            }
            _sb.Insert(0, TextDecoder.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4AUABfAFIAYQBjAGUAUwBlAHQAIAB3AGgAZQByAGUAIAA="));
            int x = App.Data.SqlHelper.ExecuteNonQuery(p_Tran, CommandType.Text, _sb.ToString(), parameters);
            return "";
        }
        
        /// <summary>
        /// 修改状态
        /// </summary>
        /// <param name="p_Tran">事务</param>
        /// <param name="p_racesetid">主键</param>
        /// <param name="p_state">状态</param>
        /// <returns></returns>
        public string UpdateState(System.Data.SqlClient.SqlTransaction p_Tran, string p_racesetid, string p_state)
        {
            System.Text.StringBuilder _sb = new System.Text.StringBuilder();
            _sb.Append(TextDecoder.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4AUABfAFIAYQBjAGUAUwBlAHQAIABzAGUAdAAgAHMAdABhAHQAZQBpAGQAPQBzAHQAYQB0AGUAaQBkACsAKAA=")
                       + p_state
                       + TextDecoder.DecodeBase64("KQAgAHcAaABlAHIAZQAgAA=="));
            SqlParameter[] parameters = new SqlParameter[1];
            int yh_State = int.Parse(p_state);
            if (yh_State >= 0)
            {
                _sb.Append(TextDecoder.DecodeBase64("KABzAHQAYQB0AGUAaQBkACAAJgAgAA==") + yh_State + TextDecoder.DecodeBase64("KQA8AD4A") + yh_State);
            }
            else
            {
                _sb.Append(TextDecoder.DecodeBase64("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA") + (-yh_State) + TextDecoder.DecodeBase64("KQA9AA==") + (-yh_State));
            }
            _sb.Append(TextDecoder.DecodeBase64("IABhAG4AZAAgAFIAYQBjAGUAUwBlAHQASQBEAD0AQABSAGEAYwBlAFMAZQB0AEkARAA="));
            parameters[0] = new SqlParameter(TextDecoder.DecodeBase64("QABSAGEAYwBlAFMAZQB0AEkARAA="), p_racesetid);
            int x = App.Data.SqlHelper.ExecuteNonQuery(p_Tran, CommandType.Text, _sb.ToString(), parameters);
            
            return "";
        }

        /// <summary>
        /// 单实体查询
        /// </summary>
        /// <param name="p_racesetid">主键</param>
        /// <returns>返回实体信息</returns>
        public Models2.AccountRecord2 GetRace(string p_racesetid)
        {
            string ch_sql = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABSAGEAYwBlAFMAZQB0AEkARAAsAFMAdQBiAGoAZQBjAHQASQBEACwARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQALABRAHUAZQBzAHQAaQBvAG4AQwBvAHUAbgB0ACwAUABhAHMAcwBDAG8AdQBuAHQALABSAGEAYwBlAFQAaQBtAGUAQwBvAHUAbgB0ACwAUgBhAGMAZQBHAGUAdABTAGMAbwByAGUALABDAGEAbgBSAGEAYwBlAEMAbwB1AG4AdAAsAEMAbwBzAHQATgBlAHQATQBvAG4AZQB5ACAAZgByAG8AbQAgAFMATgBQAF8AUgBhAGMAZQBTAGUAdAAgAHIAcwAgAHcAaABlAHIAZQAgAHIAYQBjAGUAUwBlAHQASQBEAD0AQABSAGEAYwBlAFMAZQB0AEkARAA=");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextDecoder.DecodeBase64("QABSAGEAYwBlAFMAZQB0AEkARAA="), p_racesetid);

            Models2.AccountRecord2 _info = new Models2.AccountRecord2();
            SqlDataReader _reader = null;
            try
            {
                string ch_Type = App.Data.SqlHelper.GetConnectionString();
                _reader = App.Data.SqlHelper.ExecuteReader(ch_Type, CommandType.Text, ch_sql, parameters);
                if (_reader.Read())
                {
                    _info.RaceSetID = _reader[TextDecoder.DecodeBase64("UgBhAGMAZQBTAGUAdABJAEQA")].ToString();
                    _info.SubjectID = _reader[TextDecoder.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQA")].ToString();
                    _info.DifficultyID = _reader[TextDecoder.DecodeBase64("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA")].ToString();
                    _info.QuestionCount = _reader[TextDecoder.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAEMAbwB1AG4AdAA=")].ToString();
                    _info.PassCount = _reader[TextDecoder.DecodeBase64("UABhAHMAcwBDAG8AdQBuAHQA")].ToString();
                    _info.RaceTimeCount = _reader[TextDecoder.DecodeBase64("UgBhAGMAZQBUAGkAbQBlAEMAbwB1AG4AdAA=")].ToString();
                    _info.RaceGetScore = _reader[TextDecoder.DecodeBase64("UgBhAGMAZQBHAGUAdABTAGMAbwByAGUA")].ToString();
                    _info.CanRaceCount = _reader[TextDecoder.DecodeBase64("QwBhAG4AUgBhAGMAZQBDAG8AdQBuAHQA")].ToString();
                    _info.CostNetMoney = _reader[TextDecoder.DecodeBase64("")].ToString();
                }

            }
            finally
            {
                if (_reader != null) _reader.Close();
            }
            return _info;
        }

        /// <summary>
        /// 单实体查询
        /// </summary>
        /// <param name="p_Tran">事务</param>
        /// <param name="p_racesetid">主键</param>
        /// <returns>返回实体信息</returns>
        public Models2.AccountRecord2 GetRace(System.Data.SqlClient.SqlTransaction p_Tran, string p_racesetid)
        {
            string ch_sql = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABSAGEAYwBlAFMAZQB0AEkARAAsAFMAdQBiAGoAZQBjAHQASQBEACwARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQALABRAHUAZQBzAHQAaQBvAG4AQwBvAHUAbgB0ACwAUABhAHMAcwBDAG8AdQBuAHQALABSAGEAYwBlAFQAaQBtAGUAQwBvAHUAbgB0ACwAUgBhAGMAZQBHAGUAdABTAGMAbwByAGUALABDAGEAbgBSAGEAYwBlAEMAbwB1AG4AdAAsAEMAbwBzAHQATgBlAHQATQBvAG4AZQB5ACAAZgByAG8AbQAgAFMATgBQAF8AUgBhAGMAZQBTAGUAdAAgAHIAcwAgAHcAaABlAHIAZQAgAHIAYQBjAGUAUwBlAHQASQBEAD0AQABSAGEAYwBlAFMAZQB0AEkARAA=");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextDecoder.DecodeBase64("QABSAGEAYwBlAFMAZQB0AEkARAA="), p_racesetid);
            SqlDataReader _reader = null;
            Models2.AccountRecord2 _info = new Models2.AccountRecord2();

            try
            {
                _reader = App.Data.SqlHelper.ExecuteReader(p_Tran, CommandType.Text, ch_sql, parameters);
                if (_reader.Read())
                {
                    _info.RaceSetID = _reader[TextDecoder.DecodeBase64("UgBhAGMAZQBTAGUAdABJAEQA")].ToString();
                    _info.SubjectID = _reader[TextDecoder.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQA")].ToString();
                    _info.DifficultyID = _reader[TextDecoder.DecodeBase64("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA")].ToString();
                    _info.QuestionCount = _reader[TextDecoder.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAEMAbwB1AG4AdAA=")].ToString();
                    _info.PassCount = _reader[TextDecoder.DecodeBase64("UABhAHMAcwBDAG8AdQBuAHQA")].ToString();
                    _info.RaceTimeCount = _reader[TextDecoder.DecodeBase64("UgBhAGMAZQBUAGkAbQBlAEMAbwB1AG4AdAA=")].ToString();
                    _info.RaceGetScore = _reader[TextDecoder.DecodeBase64("UgBhAGMAZQBHAGUAdABTAGMAbwByAGUA")].ToString();
                    _info.CanRaceCount = _reader[TextDecoder.DecodeBase64("QwBhAG4AUgBhAGMAZQBDAG8AdQBuAHQA")].ToString();
                    _info.CostNetMoney = _reader[TextDecoder.DecodeBase64("")].ToString();
                }
            }
            finally
            {
                if (_reader != null) _reader.Close();
            }
            return _info;
        }
        /// <summary>
        /// 返回记录总数
        /// </summary>
        /// <param name="pv_Where">条件</param>
        /// <param name="p_Parameters">参数</param>
        /// <returns>返回记录总数</returns>
        public string CountRaces(string pv_Where, System.Data.SqlClient.SqlParameter[] p_Parameters)
        {
            string ch_Type = App.Data.SqlHelper.GetConnectionString();
            string ch_String = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBSAGEAYwBlAFMAZQB0ACAAcgBzAA==");
            ch_String = ch_String + (string.IsNullOrEmpty(pv_Where) ? "" : TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + pv_Where);

            return App.Data.SqlHelper.ExecuteScalar(ch_Type, CommandType.Text, ch_String, p_Parameters).ToString();
        }
        public string CountRaces(System.Data.SqlClient.SqlTransaction p_Tran, string pv_Where, System.Data.SqlClient.SqlParameter[] p_Parameters)
        {
            string ch_String = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBSAGEAYwBlAFMAZQB0ACAAcgBzAA==");
            ch_String = ch_String + (string.IsNullOrEmpty(pv_Where) ? "" : TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + pv_Where);
            return App.Data.SqlHelper.ExecuteScalar(p_Tran, CommandType.Text, ch_String, p_Parameters).ToString();
        }
        /// <summary>
        /// 返回记录总数
        /// </summary>
        /// <param name="pv_Where">条件</param>
        /// <returns>返回记录总数</returns>
        public string CountRaces(string pv_Where)
        {
            string ch_Type = App.Data.SqlHelper.GetConnectionString();
            string ch_String = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBSAGEAYwBlAFMAZQB0ACAAcgBzAA==");
            ch_String = ch_String + (string.IsNullOrEmpty(pv_Where) ? "" : TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + pv_Where);
            return App.Data.SqlHelper.ExecuteScalar(ch_Type, CommandType.Text, ch_String).ToString();
        }
        public string CountRaces(System.Data.SqlClient.SqlTransaction p_Tran, string pv_Where)
        {
            string ch_String = TextDecoder.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBSAGEAYwBlAFMAZQB0ACAAcgBzAA==");
            ch_String = ch_String + (string.IsNullOrEmpty(pv_Where) ? "" : TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + pv_Where);
            return App.Data.SqlHelper.ExecuteScalar(p_Tran, CommandType.Text, ch_String).ToString();
        }
        /// <summary>
        /// 返回满足条件记录集
        /// </summary>
        /// <param name="pv_Fields">返回字段</param>
        /// <param name="pv_Tables">表名</param>
        /// <param name="pv_Where">条件</param>
        /// <param name="p_Parameters">参数</param>
        /// <returns>先Close 返回的SqlDataReader</returns>
        public System.Data.SqlClient.SqlDataReader FindRaces(string pv_Fields, string pv_Tables, string pv_Where, System.Data.SqlClient.SqlParameter[] p_Parameters)
        {
            string ch_Type = App.Data.SqlHelper.GetConnectionString();
            string[] list = new string[5];
            list[0] = TextDecoder.DecodeBase64("");
            list[1] = pv_Fields;
            list[2] = TextDecoder.DecodeBase64("IABmAHIAbwBtACAA");
            list[3] = pv_Tables;
            list[4] = string.IsNullOrEmpty(pv_Where) ? "" : TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + pv_Where;
            return App.Data.SqlHelper.ExecuteReader(ch_Type, CommandType.Text, string.Concat(list), p_Parameters);
        }
        /// <summary>
        /// 返回满足条件记录集
        /// </summary>
        /// <param name="p_sql">SQL语句</param>
        /// <param name="p_Parameters">参数</param>
        /// <returns>先Close返回的SqlDataReader</returns>
        public System.Data.SqlClient.SqlDataReader FindRaces(string p_sql, System.Data.SqlClient.SqlParameter[] p_Parameters)
        {
            string ch_Type = App.Data.SqlHelper.GetConnectionString();
            return App.Data.SqlHelper.ExecuteReader(ch_Type, CommandType.Text, p_sql, p_Parameters);
        }
        /// <summary>
        /// 返回满足条件记录集
        /// </summary>
        /// <param name="p_sql">SQL语句</param>
        /// <returns>先Close返回的SqlDataReader</returns>
        public System.Data.SqlClient.SqlDataReader FindRaces(string p_sql)
        {
            string ch_Type = App.Data.SqlHelper.GetConnectionString();
            return App.Data.SqlHelper.ExecuteReader(ch_Type, CommandType.Text, p_sql);
        }
        /// <summary>
        /// 运行SPE方法
        /// </summary>
        /// <param name="p_sql">SQL语句</param>
        /// <param name="p_Parameters">参数</param>
        /// <returns>返回值</returns>
        public object RunScalar(string p_sql, System.Data.SqlClient.SqlParameter[] p_Parameters)
        {
            string ch_Type = App.Data.SqlHelper.GetConnectionString();
            return App.Data.SqlHelper.ExecuteScalar(ch_Type, CommandType.Text, p_sql, p_Parameters);
        }
        /// <summary>
        /// 运行SPE方法
        /// </summary>
        /// <param name="p_sql">SQL语句</param>
        /// <returns>返回值</returns>
        public object RunScalar(string p_sql)
        {
            string ch_Type = App.Data.SqlHelper.GetConnectionString();
            return App.Data.SqlHelper.ExecuteScalar(ch_Type, CommandType.Text, p_sql);
        }
        /// <summary>
        /// 返回满足条件记录集-分页
        /// </summary>
        /// <param name="pv_Fields">返回字段</param>
        /// <param name="pv_Tables">主表名</param>
        /// <param name="pv_Where">条件</param>
        /// <param name="p_Parameters">参数</param>
        /// <returns>DataSet</returns>
        public System.Data.DataSet FetchRaceDataSet(string pv_Fields, string pv_Tables, string pv_Where, System.Data.SqlClient.SqlParameter[] p_Parameters, int pi_PageIndex, int pi_PageSize, string pv_Order, App.Data.PositionSort p_Sort)
        {
            return FetchRaceDataSet(App.Data.SqlTextBuilder.BuildPagedQuery(pv_Tables, pv_Fields, pv_Where, pi_PageIndex, pi_PageSize, pv_Order, p_Sort), p_Parameters);
        }
        /// <summary>
        /// 返回满足条件记录集-分页
        /// </summary>
        /// <param name="pv_Fields">返回字段</param>
        /// <param name="pv_Tables">主表名</param>
        /// <param name="pv_Where">条件</param>
        /// <param name="p_Parameters">参数</param>
        /// <returns>DataSet</returns>
        public System.Data.DataSet FetchRaceDataSet(string pv_Fields, string pv_Tables, string pv_Where, System.Data.SqlClient.SqlParameter[] p_Parameters, int pi_PageIndex, int pi_PageSize, string pv_Order)
        {
            string ch_Sql = App.Data.SqlTextBuilder.BuildPagedQuery(pv_Tables, pv_Fields, pv_Where, pi_PageIndex, pi_PageSize, pv_Order);

            return FetchRaceDataSet(ch_Sql, p_Parameters);
        }
        /// <summary>
        /// 返回满足条件记录集
        /// </summary>
        /// <param name="pv_Fields">返回字段</param>
        /// <param name="pv_Tables">表名</param>
        /// <param name="pv_Where">条件</param>
        /// <param name="p_Parameters">参数</param>
        /// <returns>DataSet</returns>
        public System.Data.DataSet FetchRaceDataSet(string pv_Fields, string pv_Tables, string pv_Where, System.Data.SqlClient.SqlParameter[] p_Parameters)
        {
            string ch_Type = App.Data.SqlHelper.GetConnectionString();

            bool bol = string.IsNullOrEmpty(pv_Where);

            string[] list = new string[5];
            list[0] = TextDecoder.DecodeBase64("");
            list[1] = pv_Fields;
            list[2] = TextDecoder.DecodeBase64("IABmAHIAbwBtACAA");
            list[3] = pv_Tables;
            list[4] = bol ? "" : TextDecoder.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + pv_Where;
            return App.Data.SqlHelper.ExecuteDataSet(ch_Type, CommandType.Text, string.Concat(list), p_Parameters);
        }
        /// <summary>
        /// 返回满足条件记录集
        /// </summary>
        /// <param name="p_sql">sql语句</param>
        /// <param name="p_Parameters">参数</param>
        /// <returns>成功--DataSet</returns>
        public System.Data.DataSet FetchRaceDataSet(string p_sql, System.Data.SqlClient.SqlParameter[] p_Parameters)
        {
            string ch_Type = App.Data.SqlHelper.GetConnectionString();

            return App.Data.SqlHelper.ExecuteDataSet(ch_Type, CommandType.Text, p_sql, p_Parameters);
        }
        /// <summary>
        /// 返回满足条件记录集
        /// </summary>
        /// <param name="p_Tran">事务</param>
        /// <param name="p_sql">sql语句</param>
        /// <param name="p_Parameters">参数</param>
        /// <returns>成功--DataSet</returns>
        public System.Data.DataSet FetchRaceDataSet(System.Data.SqlClient.SqlTransaction p_Tran, string p_sql, System.Data.SqlClient.SqlParameter[] p_Parameters)
        {
            return App.Data.SqlHelper.ExecuteDataSet(p_Tran, CommandType.Text, p_sql, p_Parameters);
        }
        /// <summary>
        /// 返回满足条件记录集-分页
        /// </summary>
        /// <param name="pv_Fields">返回字段</param>
        /// <param name="pv_Tables">主表名</param>
        /// <param name="pv_Where">条件</param>
        /// <param name="p_Parameters">参数</param>
        /// <returns>DataSet</returns>
        public System.Data.DataSet FetchPagedRaceDataSet(string pv_Fields, string pv_Tables, string pv_Where, System.Data.SqlClient.SqlParameter[] p_Parameters, int pi_PageIndex, int pi_PageSize, string pv_Order)
        {
            string ch_Sql = App.Data.SqlTextBuilder.BuildPagedQueryText(pv_Tables, pv_Fields, pv_Where, pi_PageIndex, pi_PageSize, pv_Order);

            return FetchRaceDataSet(ch_Sql, p_Parameters);
        }

        /// <summary>
        /// 删除前校验
        /// </summary>
        /// <param name="p_Tran">事务</param>
        /// <param name="p_racesetid">主键</param>
        /// <returns>返回--成功:"",失败:失败原因</returns>
        public string CheckInUse(System.Data.SqlClient.SqlTransaction p_Tran, string p_racesetid)
        {
            return "";
        }

        public string ValidateRaceRecord(Models2.AccountRecord2 t_Model)
        {
            return "";
        }

        public string PreviewRaceRecord(Models2.AccountRecord2 t_Model)
        {
            return "";
        }
    }
}
