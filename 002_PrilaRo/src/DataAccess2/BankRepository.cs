using System;
using System.Data;
using System.Data.SqlClient;
using App.Data;

namespace DataAccess2 {

	public class BankRepository
	{
		public BankRepository()
		{

		}

		/// <summary>
		/// 取得下一個SortNum
		/// </summary>
		/// <returns></returns>
		public string NextTypedBankId()
        {
			string sql=TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4AUABfAFQAeQBwAGUAZABCAGEAbgBrACAAdABiAA==");
			object curObject= SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
			return curObject.ToString();
		}
		/// <summary>
		/// 取得最大的TypedBankID
		/// </summary>
		/// <returns></returns>
		public string NextSortNumber()
        {
			string sql=TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAVAB5AHAAZQBkAEIAYQBuAGsASQBEACkALAAwACkAKwAxACAAZgByAG8AbQAgAFMATgBQAF8AVAB5AHAAZQBkAEIAYQBuAGsAIAB0AGIA");
			object curObject= SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
			return curObject.ToString();
		}

		/// <summary>
		/// 新增TypedBank資料
		/// </summary>
		/// <param name="typedBankItem">TypedBank型別物件</param>
		public string SaveRecord(Models2.AddressRecord2 typedBankItem) 
        {
			SqlConnection objConn=SqlHelper.CreateConnection();
			try 
			{
				objConn.Open();				
				return this.SaveRecord(objConn, typedBankItem);
			}
			catch(Exception ex) 
			{
				return TextCodec.DecodeBase64("") + ex.Message;
			}
			finally 
			{
				objConn.Close();
			}
		}
		/// <summary>
		/// 新增TypedBank資料
		/// </summary>
		/// <param name="tmpConn">SqlConnection</param>
		/// <param name="typedBankItem">TypedBank型別物件</param>
		public string SaveRecord(SqlConnection tmpConn, Models2.AddressRecord2 typedBankItem) 
        {
			System.Text.StringBuilder sb1 = new System.Text.StringBuilder();
			System.Text.StringBuilder sb2 = new System.Text.StringBuilder();
			sb1.Append(TextCodec.DecodeBase64("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
			sb1.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFAAXwBUAHkAcABlAGQAQgBhAG4AawAoAA=="));
			sb2.Append(TextCodec.DecodeBase64(""));
			SqlParameter[] parms = new SqlParameter[8];

			int i=0;
			if (! string.IsNullOrEmpty(typedBankItem.UserID)) 
			{
				sb1.Append(TextCodec.DecodeBase64("VQBzAGUAcgBJAEQALAA="));
				sb2.Append(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAAsAA=="));
				parms[i] = new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), typedBankItem.UserID);
				i++;
			}

			if (! string.IsNullOrEmpty(typedBankItem.BankTypeID)) 
			{
				sb1.Append(TextCodec.DecodeBase64(""));
				sb2.Append(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEACwA"));
				parms[i] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), typedBankItem.BankTypeID);
				i++;
			}

			if (! string.IsNullOrEmpty(typedBankItem.Content)) 
			{
				sb1.Append(TextCodec.DecodeBase64(""));
				sb2.Append(TextCodec.DecodeBase64("QABDAG8AbgB0AGUAbgB0ACwA"));
				parms[i] = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AbgB0AGUAbgB0AA=="), typedBankItem.Content);
				i++;
			}

			if (! string.IsNullOrEmpty(typedBankItem.WordCount)) 
			{
				sb1.Append(TextCodec.DecodeBase64("VwBvAHIAZABDAG8AdQBuAHQALAA="));
				sb2.Append(TextCodec.DecodeBase64("QABXAG8AcgBkAEMAbwB1AG4AdAAsAA=="));
				parms[i] = new SqlParameter(TextCodec.DecodeBase64("QABXAG8AcgBkAEMAbwB1AG4AdAA="), typedBankItem.WordCount);
				i++;
			}

			if (! string.IsNullOrEmpty(typedBankItem.TimeCount)) 
			{
				sb1.Append(TextCodec.DecodeBase64("VABpAG0AZQBDAG8AdQBuAHQALAA="));
				sb2.Append(TextCodec.DecodeBase64("QABUAGkAbQBlAEMAbwB1AG4AdAAsAA=="));
				parms[i] = new SqlParameter(TextCodec.DecodeBase64("QABUAGkAbQBlAEMAbwB1AG4AdAA="), typedBankItem.TimeCount);
				i++;
			}

			if (! string.IsNullOrEmpty(typedBankItem.EditTime)) 
			{
				sb1.Append(TextCodec.DecodeBase64(""));
				sb2.Append(TextCodec.DecodeBase64("QABFAGQAaQB0AFQAaQBtAGUALAA="));
				parms[i] = new SqlParameter(TextCodec.DecodeBase64("QABFAGQAaQB0AFQAaQBtAGUA"), typedBankItem.EditTime);
				i++;
			}
			else
			{
				sb1.Append(TextCodec.DecodeBase64(""));
				sb2.Append(TextCodec.DecodeBase64("RwBFAFQARABBAFQARQAoACkALAA="));
			}

			if (! string.IsNullOrEmpty(typedBankItem.InTime)) 
			{
				sb1.Append(TextCodec.DecodeBase64("SQBuAFQAaQBtAGUALAA="));
				sb2.Append(TextCodec.DecodeBase64("QABJAG4AVABpAG0AZQAsAA=="));
				parms[i] = new SqlParameter(TextCodec.DecodeBase64("QABJAG4AVABpAG0AZQA="), typedBankItem.InTime);
				i++;
			}
			else
			{
				sb1.Append(TextCodec.DecodeBase64("SQBuAFQAaQBtAGUALAA="));
				sb2.Append(TextCodec.DecodeBase64("RwBFAFQARABBAFQARQAoACkALAA="));
			}

			sb1.Remove(sb1.Length-1, 1);
			sb2.Remove(sb2.Length-1, 1);
			sb1.Append(TextCodec.DecodeBase64("KQA="));
			sb2.Append(TextCodec.DecodeBase64("KQA="));
			sb2.Append(TextCodec.DecodeBase64("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));
			
			string _return = Convert.ToString(SqlHelper.ExecuteScalar(tmpConn, CommandType.Text, string.Concat(sb1.ToString(), sb2.ToString()), parms));
			if (WebHelpers.IsNumericAtMost(_return, 0)) 
			{
				return TextCodec.DecodeBase64("");
			}
			else 
			{
				return _return;
			}
		}
		/// <summary>
		/// 新增TypedBank資料
		/// </summary>
		/// <param name="tmpSqlTran">SqlTransaction</param>
		/// <param name="typedBankItem">TypedBank型別物件</param>
		public string SaveRecord(SqlTransaction tmpSqlTran, Models2.AddressRecord2 typedBankItem)
		{
			System.Text.StringBuilder sb1 = new System.Text.StringBuilder();
			System.Text.StringBuilder sb2 = new System.Text.StringBuilder();
			sb1.Append(TextCodec.DecodeBase64("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
			sb1.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFAAXwBUAHkAcABlAGQAQgBhAG4AawAoAA=="));
			sb2.Append(TextCodec.DecodeBase64(""));
			SqlParameter[] parms = new SqlParameter[8];

			int i=0;
			if (! string.IsNullOrEmpty(typedBankItem.UserID)) 
			{
				sb1.Append(TextCodec.DecodeBase64("VQBzAGUAcgBJAEQALAA="));
				sb2.Append(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAAsAA=="));
				parms[i] = new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), typedBankItem.UserID);
				i++;
			}

			if (! string.IsNullOrEmpty(typedBankItem.BankTypeID)) 
			{
				sb1.Append(TextCodec.DecodeBase64(""));
				sb2.Append(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEACwA"));
				parms[i] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), typedBankItem.BankTypeID);
				i++;
			}

			if (! string.IsNullOrEmpty(typedBankItem.Content)) 
			{
				sb1.Append(TextCodec.DecodeBase64(""));
				sb2.Append(TextCodec.DecodeBase64("QABDAG8AbgB0AGUAbgB0ACwA"));
				parms[i] = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AbgB0AGUAbgB0AA=="), typedBankItem.Content);
				i++;
			}

			if (! string.IsNullOrEmpty(typedBankItem.WordCount)) 
			{
				sb1.Append(TextCodec.DecodeBase64("VwBvAHIAZABDAG8AdQBuAHQALAA="));
				sb2.Append(TextCodec.DecodeBase64("QABXAG8AcgBkAEMAbwB1AG4AdAAsAA=="));
				parms[i] = new SqlParameter(TextCodec.DecodeBase64("QABXAG8AcgBkAEMAbwB1AG4AdAA="), typedBankItem.WordCount);
				i++;
			} 

			if (! string.IsNullOrEmpty(typedBankItem.TimeCount)) 
			{
				sb1.Append(TextCodec.DecodeBase64("VABpAG0AZQBDAG8AdQBuAHQALAA="));
				sb2.Append(TextCodec.DecodeBase64("QABUAGkAbQBlAEMAbwB1AG4AdAAsAA=="));
				parms[i] = new SqlParameter(TextCodec.DecodeBase64("QABUAGkAbQBlAEMAbwB1AG4AdAA="), typedBankItem.TimeCount);
				i++;
			}

			if (! string.IsNullOrEmpty(typedBankItem.EditTime)) 
			{
				sb1.Append(TextCodec.DecodeBase64(""));
				sb2.Append(TextCodec.DecodeBase64("QABFAGQAaQB0AFQAaQBtAGUALAA="));
				parms[i] = new SqlParameter(TextCodec.DecodeBase64("QABFAGQAaQB0AFQAaQBtAGUA"), typedBankItem.EditTime);
				i++;
			}
			else
			{
				sb1.Append(TextCodec.DecodeBase64(""));
				sb2.Append(TextCodec.DecodeBase64("RwBFAFQARABBAFQARQAoACkALAA="));
			}

			if (! string.IsNullOrEmpty(typedBankItem.InTime)) 
			{
				sb1.Append(TextCodec.DecodeBase64("SQBuAFQAaQBtAGUALAA="));
				sb2.Append(TextCodec.DecodeBase64("QABJAG4AVABpAG0AZQAsAA=="));
				parms[i] = new SqlParameter(TextCodec.DecodeBase64("QABJAG4AVABpAG0AZQA="), typedBankItem.InTime);
				i++;
			}
			else
			{
				sb1.Append(TextCodec.DecodeBase64("SQBuAFQAaQBtAGUALAA="));
				sb2.Append(TextCodec.DecodeBase64("RwBFAFQARABBAFQARQAoACkALAA="));
			}

			sb1.Remove(sb1.Length-1, 1);
			sb2.Remove(sb2.Length-1, 1);
			sb1.Append(TextCodec.DecodeBase64("KQA="));
			sb2.Append(TextCodec.DecodeBase64("KQA="));
			sb2.Append(TextCodec.DecodeBase64("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));

			string _return = Convert.ToString(SqlHelper.ExecuteScalar(tmpSqlTran, CommandType.Text, string.Concat(sb1.ToString() , sb2.ToString()), parms));
			if (!WebHelpers.IsNumericAtMost(_return, 0)) return _return;

			return TextCodec.DecodeBase64("");
		}

		/// <summary>
		/// 修改TypedBank資料
		/// </summary>
		/// <param name="typedBankItem">TypedBank型別物件</param>
		public string UpdateRecord(Models2.AddressRecord2 typedBankItem)
		{
			SqlConnection objConn=SqlHelper.CreateConnection();
			try 
			{
				objConn.Open();
				return this.UpdateRecord(objConn, typedBankItem);
			}
			catch(Exception ex)
			{
				return ex.Message;
			}
			finally
			{
				objConn.Close();
			}
		}
		/// <summary>
		/// 修改TypedBank資料
		/// </summary>
		/// <param name="tmpConn">SqlConnection</param>
		/// <param name="typedBankItem">TypedBank型別物件</param>
		public string UpdateRecord(SqlConnection tmpConn, Models2.AddressRecord2 typedBankItem)
		{
			System.Text.StringBuilder sb2 = new System.Text.StringBuilder();
			SqlParameter[] parms = new SqlParameter[8];
			sb2.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4AUABfAFQAeQBwAGUAZABCAGEAbgBrACAAcwBlAHQAIAA="));
			int i=0;
			if(typedBankItem.UserID!=null) 
			{
				sb2.Append(TextCodec.DecodeBase64("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
				parms[i] = new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), typedBankItem.UserID);
				i++;
			}
			if(typedBankItem.BankTypeID!=null) 
			{
				sb2.Append(TextCodec.DecodeBase64(""));
				parms[i] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), typedBankItem.BankTypeID);
				i++;
			}
			if(typedBankItem.Content!=null) 
			{
				sb2.Append(TextCodec.DecodeBase64(""));
				parms[i] = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AbgB0AGUAbgB0AA=="), typedBankItem.Content);
				i++;
			}
			if(typedBankItem.WordCount!=null) 
			{
				sb2.Append(TextCodec.DecodeBase64("VwBvAHIAZABDAG8AdQBuAHQAPQBAAFcAbwByAGQAQwBvAHUAbgB0ACwA"));
				parms[i] = new SqlParameter(TextCodec.DecodeBase64("QABXAG8AcgBkAEMAbwB1AG4AdAA="), typedBankItem.WordCount);
				i++;
			}
			if(typedBankItem.TimeCount != null) 
			{
				sb2.Append(TextCodec.DecodeBase64("VABpAG0AZQBDAG8AdQBuAHQAPQBAAFQAaQBtAGUAQwBvAHUAbgB0ACwA"));
				parms[i] = new SqlParameter(TextCodec.DecodeBase64("QABUAGkAbQBlAEMAbwB1AG4AdAA="), typedBankItem.TimeCount);
				i++;
			}
			if(typedBankItem.EditTime!=null) 
			{
				sb2.Append(TextCodec.DecodeBase64("RQBkAGkAdABUAGkAbQBlAD0AQABFAGQAaQB0AFQAaQBtAGUALAA="));
				parms[i] = new SqlParameter(TextCodec.DecodeBase64("QABFAGQAaQB0AFQAaQBtAGUA"), typedBankItem.EditTime);
				i++;
			}

			sb2.Remove(sb2.Length-1, 1);
			sb2.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
			sb2.Append(TextCodec.DecodeBase64("IABUAHkAcABlAGQAQgBhAG4AawBJAEQAPQBAAFQAeQBwAGUAZABCAGEAbgBrAEkARABIAGkAZABlAA=="));
			parms[i] = new SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAGQAQgBhAG4AawBJAEQASABpAGQAZQA="), typedBankItem.TypedBankIDHide);
			i++;

			int rowAffected = 
				SqlHelper.ExecuteNonQuery(tmpConn, CommandType.Text,sb2.ToString(), parms);
			
			if (rowAffected == 1) return "";

			return TextCodec.DecodeBase64("");
		}

		/// <summary>
		/// 修改TypedBank資料
		/// </summary>
		/// <param name="tmpSqlTran">SqlTransaction</param>
		/// <param name="typedBankItem">TypedBank型別物件</param>
		public string UpdateRecord(SqlTransaction tmpSqlTran, Models2.AddressRecord2 typedBankItem)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			SqlParameter[] parms = new SqlParameter[8];
			sb.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4AUABfAFQAeQBwAGUAZABCAGEAbgBrACAAcwBlAHQAIAA="));
			int i=0;
			if(typedBankItem.UserID!=null) 
			{
				sb.Append(TextCodec.DecodeBase64("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
				parms[i] = new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), typedBankItem.UserID);
				i++;
			}
			if(typedBankItem.BankTypeID!=null) 
			{
				sb.Append(TextCodec.DecodeBase64(""));
				parms[i] = new SqlParameter(TextCodec.DecodeBase64("QABCAGEAbgBrAFQAeQBwAGUASQBEAA=="), typedBankItem.BankTypeID);
				i++;
			}
			if(typedBankItem.Content!=null) 
			{
				sb.Append(TextCodec.DecodeBase64(""));
				parms[i] = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AbgB0AGUAbgB0AA=="), typedBankItem.Content);
				i++;
			}
			if(typedBankItem.WordCount!=null) 
			{
				sb.Append(TextCodec.DecodeBase64("VwBvAHIAZABDAG8AdQBuAHQAPQBAAFcAbwByAGQAQwBvAHUAbgB0ACwA"));
				parms[i] = new SqlParameter(TextCodec.DecodeBase64("QABXAG8AcgBkAEMAbwB1AG4AdAA="), typedBankItem.WordCount);
				i++;
			}
			if(typedBankItem.TimeCount != null) 
			{
				sb.Append(TextCodec.DecodeBase64("VABpAG0AZQBDAG8AdQBuAHQAPQBAAFQAaQBtAGUAQwBvAHUAbgB0ACwA"));
				parms[i] = new SqlParameter(TextCodec.DecodeBase64("QABUAGkAbQBlAEMAbwB1AG4AdAA="), typedBankItem.TimeCount);
				i++;
			}
			if(typedBankItem.EditTime!=null) 
			{
				sb.Append(TextCodec.DecodeBase64("RQBkAGkAdABUAGkAbQBlAD0AQABFAGQAaQB0AFQAaQBtAGUALAA="));
				parms[i] = new SqlParameter(TextCodec.DecodeBase64("QABFAGQAaQB0AFQAaQBtAGUA"), typedBankItem.EditTime);
				i++;
			}

			sb.Remove(sb.Length-1, 1);
			sb.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
			sb.Append(TextCodec.DecodeBase64("IABUAHkAcABlAGQAQgBhAG4AawBJAEQAPQBAAFQAeQBwAGUAZABCAGEAbgBrAEkARABIAGkAZABlAA=="));
			parms[i] = new SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAGQAQgBhAG4AawBJAEQASABpAGQAZQA="), typedBankItem.TypedBankIDHide);
			i++;

			int rowAffected = SqlHelper.ExecuteNonQuery(tmpSqlTran,CommandType.Text,sb.ToString(),parms);
			
			if (rowAffected == 1) return "";
			return TextCodec.DecodeBase64("");
		}

		/// <summary>
		/// 將試卷使用的TypedBankID由idHide改為id
		/// </summary>
		/// <param name="tmpSqlTran">SqlTransaction</param>
		/// <param name="id">要設定的TypedBankID</param>
		/// <param name="idHide">原本的TypedBankID</param>
		public string UpdateBankIdentifier(SqlTransaction tmpSqlTran, string id, string idHide)
		{
			System.Data.SqlClient.SqlTransaction tmpsqltran = tmpSqlTran;
			string sql = TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBQAF8AVAB5AHAAZQBkAFAAYQBwAGUAcgAgAHMAZQB0ACAAVAB5AHAAZQBkAEIAYQBuAGsASQBEAD0AQABUAHkAcABlAGQAQgBhAG4AawBJAEQAIAB3AGgAZQByAGUAIABUAHkAcABlAGQAQgBhAG4AawBJAEQAPQBAAFQAeQBwAGUAZABCAGEAbgBrAEkARABIAGkAZABlAA==");
			SqlParameter[] tmpparam = new SqlParameter[]{
															new SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAGQAQgBhAG4AawBJAEQA"),id),
															new SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAGQAQgBhAG4AawBJAEQASABpAGQAZQA="), idHide)};
			SqlHelper.ExecuteNonQuery(tmpsqltran, CommandType.Text, sql, tmpparam);
			return "";
		}

		/// <summary>
		/// 依ID刪除TypedBank資料
		/// </summary>		
		/// <param name="id">TypedBank的ID</param>
		public string Delete(string id)
		{
			SqlConnection objConn=SqlHelper.CreateConnection();
			SqlTransaction objtran=null;
			try {
                objConn.Open();
				objtran = objConn.BeginTransaction();
				string result = this.Delete(objtran, id);
				if (string.IsNullOrEmpty(result)) 
				{
					objtran.Commit();
				}
				else
				{
					objtran.Rollback();
				}
				return result;

			}
			catch(Exception ex)
			{
				if (objtran != null)
				{
					objtran.Rollback();
				}
				return ex.Message;
			}
			finally
			{
				objConn.Close();
			}	
		}
		/// <summary>
		/// 依ID刪除TypedBank資料
		/// </summary>
		/// <param name="tmpSqlTran">SqlTransaction</param>
		/// <param name="id">TypedBank的ID</param>
		public string Delete(SqlTransaction tmpSqlTran, string id)
		{
			System.Data.SqlClient.SqlTransaction tmpsqltran = tmpSqlTran;
			string _return=this.CheckInUse(tmpsqltran, id);
			if (!string.IsNullOrEmpty(_return))
			{
				return _return;
			}
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			SqlParameter[] parms = new SqlParameter[1];
			sb.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAFQAeQBwAGUAZABCAGEAbgBrAEkARAA9AEAAVAB5AHAAZQBkAEIAYQBuAGsASQBEACAA"));
			parms[0] = new SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAGQAQgBhAG4AawBJAEQA"),id);
			if (sb.Length>1) 
			{
				sb.Remove(0, 4);	//Remove " and"
			}
			sb.Insert(0, TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4AUABfAFQAeQBwAGUAZABCAGEAbgBrACAAdwBoAGUAcgBlACAA"));
			SqlHelper.ExecuteNonQuery(tmpsqltran, CommandType.Text, sb.ToString(), parms);
			return "";
		}
		/// <summary>
		/// 依數值設定或清除stateid的旗標
		/// </summary>
		/// <param name="tmpSqlTran">SqlTransaction</param>
		/// <param name="id">TypedBank的ID</param>
		/// <param name="stateValue">要加上的數值，負數表示清除</param>
		public string UpdateState(SqlTransaction tmpSqlTran, string id, string stateValue)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append(string.Concat(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4AUABfAFQAeQBwAGUAZABCAGEAbgBrACAAcwBlAHQAIABzAHQAYQB0AGUAaQBkAD0AcwB0AGEAdABlAGkAZAArACgA"), stateValue, TextCodec.DecodeBase64("KQAgAHcAaABlAHIAZQAgAA==")));
			SqlParameter[] parms = new SqlParameter[1];
			int value = int.Parse(stateValue);
			if (value < 0)
			{
				sb.Append(string.Concat(new object[]{TextCodec.DecodeBase64("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA"), -value, TextCodec.DecodeBase64("KQA9AA=="), -value}));
				sb.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAFQAeQBwAGUAZABCAGEAbgBrAEkARAA9AEAAVAB5AHAAZQBkAEIAYQBuAGsASQBEAA=="));
				parms[0] = new SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAGQAQgBhAG4AawBJAEQA"),id);
			}
			else
			{
				sb.Append(string.Concat(new object[]{TextCodec.DecodeBase64("KABzAHQAYQB0AGUAaQBkACAAJgAgAA=="), value, TextCodec.DecodeBase64("KQA8AD4A"), value}));
				sb.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAFQAeQBwAGUAZABCAGEAbgBrAEkARAA9AEAAVAB5AHAAZQBkAEIAYQBuAGsASQBEAA=="));
				parms[0] = new SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAGQAQgBhAG4AawBJAEQA"),id);
			}
			SqlHelper.ExecuteNonQuery(tmpSqlTran, CommandType.Text, sb.ToString(), parms);
			return "";
		}

		/// <summary>
		/// 從SNP_TypedBank中取得一ID的資料
		/// </summary>
		/// <param name="id">TypedBank的ID</param>
		/// <returns>以AddressRecord2型別傳回</returns>
		public Models2.AddressRecord2 GetRecord(string id)
		{		
			string tmpsql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABUAHkAcABlAGQAQgBhAG4AawBJAEQALABVAHMAZQByAEkARAAsAEIAYQBuAGsAVAB5AHAAZQBJAEQALABDAG8AbgB0AGUAbgB0ACwAVwBvAHIAZABDAG8AdQBuAHQALABUAGkAbQBlAEMAbwB1AG4AdAAsAEUAZABpAHQAVABpAG0AZQAsAEkAbgBUAGkAbQBlACAAZgByAG8AbQAgAFMATgBQAF8AVAB5AHAAZQBkAEIAYQBuAGsAIAB0AGIAIAB3AGgAZQByAGUAIAB0AHkAcABlAGQAQgBhAG4AawBJAEQAPQBAAFQAeQBwAGUAZABCAGEAbgBrAEkARAA=");
			SqlParameter[] tmpparam = new SqlParameter[]{new SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAGQAQgBhAG4AawBJAEQA"),id)};
			Models2.AddressRecord2 TypedBankItem = new Models2.AddressRecord2();
			SqlDataReader objdr=null;
			try
			{
				objdr = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, tmpsql, tmpparam);

				if (objdr.Read())
				{
					TypedBankItem.TypedBankID = objdr[TextCodec.DecodeBase64("VAB5AHAAZQBkAEIAYQBuAGsASQBEAA==")].ToString();
					TypedBankItem.UserID = objdr[TextCodec.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString();
					TypedBankItem.BankTypeID = objdr[TextCodec.DecodeBase64("")].ToString();
					TypedBankItem.Content = objdr[TextCodec.DecodeBase64("")].ToString();
					TypedBankItem.WordCount = objdr[TextCodec.DecodeBase64("VwBvAHIAZABDAG8AdQBuAHQA")].ToString();
					TypedBankItem.TimeCount = objdr[TextCodec.DecodeBase64("VABpAG0AZQBDAG8AdQBuAHQA")].ToString();
					string editTime = objdr[TextCodec.DecodeBase64("")].ToString();
					if(!string.IsNullOrEmpty(editTime))
					{
						TypedBankItem.EditTime = DateTime.Parse(editTime).ToString("");
					}
					string inTime = objdr[TextCodec.DecodeBase64("")].ToString();
					if(!string.IsNullOrEmpty(inTime))
					{
						TypedBankItem.InTime = DateTime.Parse(inTime).ToString("");
					}
				}
			}
			finally
			{
				if (objdr != null)
					objdr.Close();
			}

			return TypedBankItem;
		}

		/// <summary>
		/// 從SNP_TypedBank中取得一ID的資料
		/// </summary>
		/// <param name="tmpSqlTran">SqlTransaction</param>
		/// <param name="id">TypedBank的ID</param>
		/// <returns>以AddressRecord2型別傳回</returns>
		public Models2.AddressRecord2 GetRecord(System.Data.SqlClient.SqlTransaction tmpSqlTran, string id)
		{		
			string tmpsql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABUAHkAcABlAGQAQgBhAG4AawBJAEQALABVAHMAZQByAEkARAAsAEIAYQBuAGsAVAB5AHAAZQBJAEQALABDAG8AbgB0AGUAbgB0ACwAVwBvAHIAZABDAG8AdQBuAHQALABUAGkAbQBlAEMAbwB1AG4AdAAsAEUAZABpAHQAVABpAG0AZQAsAEkAbgBUAGkAbQBlACAAZgByAG8AbQAgAFMATgBQAF8AVAB5AHAAZQBkAEIAYQBuAGsAIAB0AGIAIAB3AGgAZQByAGUAIAB0AHkAcABlAGQAQgBhAG4AawBJAEQAPQBAAFQAeQBwAGUAZABCAGEAbgBrAEkARAA=");
			SqlParameter[] tmpparam = new SqlParameter[]{new SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAGQAQgBhAG4AawBJAEQA"),id)};
			Models2.AddressRecord2 TypedBankItem = new Models2.AddressRecord2();
			SqlDataReader objdr=null;
			try
			{
				objdr = SqlHelper.ExecuteReader(tmpSqlTran, CommandType.Text, tmpsql, tmpparam);

				if (objdr.Read())
				{
					TypedBankItem.TypedBankID = objdr[TextCodec.DecodeBase64("VAB5AHAAZQBkAEIAYQBuAGsASQBEAA==")].ToString();
					TypedBankItem.UserID = objdr[TextCodec.DecodeBase64("VQBzAGUAcgBJAEQA")].ToString();
					TypedBankItem.BankTypeID = objdr[TextCodec.DecodeBase64("")].ToString();
					TypedBankItem.Content = objdr[TextCodec.DecodeBase64("")].ToString();
					TypedBankItem.WordCount = objdr[TextCodec.DecodeBase64("VwBvAHIAZABDAG8AdQBuAHQA")].ToString();
					TypedBankItem.TimeCount = objdr[TextCodec.DecodeBase64("VABpAG0AZQBDAG8AdQBuAHQA")].ToString();
					string editTime = objdr[TextCodec.DecodeBase64("")].ToString();
					if(!string.IsNullOrEmpty(editTime))
					{
						TypedBankItem.EditTime = DateTime.Parse(editTime).ToString("");
					}
					string inTime = objdr[TextCodec.DecodeBase64("")].ToString();
					if(!string.IsNullOrEmpty(inTime))
					{
						TypedBankItem.InTime = DateTime.Parse(inTime).ToString("");
					}
				}
			}
			finally
			{
				if (objdr != null)
					objdr.Close();
			}

			return TypedBankItem;
		}

		
		/// <summary>
		/// 執行SQL陳述句
		/// </summary>
		/// <param name="tmpcondition">查詢的條件</param>
		/// <param name="parameter">SqlParameter</param>
		/// <returns>以字串型態傳回符合條件的筆數</returns>
		public string Count(string tmpcondition, SqlParameter[] parameter)
		{
			object count = SqlHelper.ExecuteScalar(
				SqlHelper.GetConnectionString(), 
				CommandType.Text, 
				"select count(*) from " + TextCodec.DecodeBase64("UwBOAFAAXwBUAHkAcABlAGQAQgBhAG4AawAgAHQAYgA=") + 

				((string.IsNullOrEmpty(tmpcondition))?"":TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=")+tmpcondition),parameter);

			return (count ?? 0).ToString();
		}
		/// <summary>
		/// 執行SQL陳述句
		/// </summary>
		/// <param name="tmpSqlTran"></param>
		/// <param name="tmpcondition">查詢的條件</param>
		/// <param name="parameter">SqlParameter</param>
		/// <returns>以字串型態傳回符合條件的筆數</returns>
		public string Count(System.Data.SqlClient.SqlTransaction tmpSqlTran, string tmpcondition, SqlParameter[] parameter)
		{
			object count = SqlHelper.ExecuteScalar(
				tmpSqlTran, 
				CommandType.Text, 
				"select count(*) from " + TextCodec.DecodeBase64("UwBOAFAAXwBUAHkAcABlAGQAQgBhAG4AawAgAHQAYgA=") + 

				((string.IsNullOrEmpty(tmpcondition))?"":TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=")+tmpcondition),
				parameter);

			return (count ?? 0).ToString();
		}

		/// <summary>
		///  執行SQL陳述句
		/// </summary>
		/// <param name="tmpcondition">查詢的條件</param>
		/// <returns>以字串型態傳回符合條件的筆數</returns>
		public string Count(string tmpcondition)
		{
			object count = SqlHelper.ExecuteScalar(
				SqlHelper.GetConnectionString(), CommandType.Text, "select count(*) from " + TextCodec.DecodeBase64("UwBOAFAAXwBUAHkAcABlAGQAQgBhAG4AawAgAHQAYgA=") + 

				((string.IsNullOrEmpty(tmpcondition))?"":TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=")+tmpcondition));

			return (count ?? 0).ToString();
		}

		/// <summary>
		/// 執行SQL陳述句
		/// </summary>
		/// <param name="tmpSqlTran"></param>
		/// <param name="tmpcondition">查詢的條件</param>
		/// <returns>以字串型態傳回符合條件的筆數</returns>
		public string Count(System.Data.SqlClient.SqlTransaction tmpSqlTran, string tmpcondition)
		{
			object count = SqlHelper.ExecuteScalar(tmpSqlTran, CommandType.Text, TextCodec.DecodeBase64("") + 

				((string.IsNullOrEmpty(tmpcondition))?"":TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=")+tmpcondition));

			return count.ToString();
		}
		/// <summary>
		/// 執行sql查詢語句(使用DataReader)
		/// </summary>
		/// <param name="tmpsql">要撈出的資料欄位名稱</param>
		/// <param name="tmptbname">查詢的資料表名稱</param>
		/// <param name="tmpcondition">查詢的條件</param>
		/// <returns>SqlDataReader</returns>
		public SqlDataReader OpenPagedReader(string tmpsql, string tmptbname, string tmpcondition, SqlParameter[] parameter)
		{
			return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, TextCodec.DecodeBase64("") + tmpsql + TextCodec.DecodeBase64("IABmAHIAbwBtACAA") + tmptbname + ((string.IsNullOrEmpty(tmpcondition))?"":TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + tmpcondition), parameter);
		}
		/// <summary>
		/// 執行sql查詢語句(使用DataReader)
		/// </summary>
		/// <param name="tmpsql">要執行的查詢語句</param>
		/// <returns>SqlDataReader</returns>
		public SqlDataReader OpenReader(string tmpsql, SqlParameter[] parameter)
		{
			return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, tmpsql, parameter);
		}
		/// <summary>
		/// 執行sql查詢語句
		/// </summary>
		/// <param name="tmpsql">要執行的查詢語句</param>
		/// <returns>SqlDataReader</returns>
		public SqlDataReader OpenReader(string tmpsql)
		{
			return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, tmpsql);
		}
	
		/// <summary>
		/// 執行sql查詢語句
		/// </summary>
		/// <param name="tmpsql">要執行的查詢語句</param>
		/// <returns>查詢結果的第一欄</returns>
		public object ExecuteScalarQuery(string tmpsql, SqlParameter[] parameter)
		{
			return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, tmpsql, parameter);
		}
		/// <summary>
		/// 執行sql查詢語句
		/// </summary>
		/// <param name="tmpsql">要執行的查詢語句</param>
		/// <returns>查詢結果的第一欄</returns>
		public object ExecuteScalarQuery(string tmpsql)
		{
			return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, tmpsql);
		}
		/// <summary>
		/// 執行SQL查詢字句(使用DataSet)
		/// ex. select * from SNP_TypedBank
		/// </summary>
		/// <param name="tmpsql">要撈出的資料欄位名稱</param>
		/// <param name="tmptbname">查詢的資料表名稱</param>
		/// <param name="tmpcondition">查詢的條件</param>
		/// <returns>DataSet物件</returns>
		public DataSet FillPagedDataSet(string tmpsql, string tmptbname, string tmpcondition, SqlParameter[] parameter, int pageIndex, int pageSize, string orderBy, LevelState levelState)
		{
			return this.FillDataSet(QueryBuilder.BuildPagedQuery(tmptbname, tmpsql, tmpcondition, pageIndex, pageSize, orderBy, levelState), parameter);
		}
		/// <summary>
		/// 執行SQL查詢字句(使用DataSet)
		/// ex. select * from SNP_TypedBank
		/// </summary>
		/// <param name="tmpsql">要撈出的資料欄位名稱</param>
		/// <param name="tmptbname">查詢的資料表名稱</param>
		/// <param name="tmpcondition">查詢的條件</param>
		/// <returns>DataSet物件</returns>
		public DataSet FillPagedDataSet2(string tmpsql, string tmptbname, string tmpcondition, SqlParameter[] parameter, int pageIndex, int pageSize, string orderBy)
		{
			return this.FillDataSet(QueryBuilder.BuildPagedQuery(tmptbname, tmpsql, tmpcondition, pageIndex, pageSize, orderBy), parameter);
		}

		/// <summary>
		/// 執行SQL查詢字句(使用DataSet)
		/// ex. select * from SNP_TypedBank
		/// </summary>
		/// <param name="tmpsql">要撈出的資料欄位名稱</param>
		/// <param name="tmptbname">查詢的資料表名稱</param>
		/// <param name="tmpcondition">查詢的條件</param>
		/// <returns>DataSet物件</returns>
		public DataSet FillDataSet(string tmpsql, string tmptbname, string tmpcondition, SqlParameter[] parameter)
		{
			string sql = TextCodec.DecodeBase64("")
				+ tmpsql
				+ TextCodec.DecodeBase64("IABmAHIAbwBtACAA") 
				+ tmptbname 
				+ ((string.IsNullOrEmpty(tmpcondition))?"":TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=")+tmpcondition);
			return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameter);
		}
		/// <summary>
		/// 執行SQL查詢字句(使用DataSet)
		/// ex. select * from SNP_TypedBank
		/// </summary>
		/// <param name="tmpsql">要執行的查詢語句</param>
		/// <returns>DataSet物件</returns>
		public DataSet FillDataSet(string tmpsql, SqlParameter[] parameter)
		{
			return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text, tmpsql, parameter);
		}
		/// <summary>
		/// 執行SQL查詢字句(使用DataSet)
		/// ex. select * from SNP_TypedBank
		/// </summary>
		/// <param name="tmpSqlTran">SqlTransaction</param>
		/// <param name="tmpsql">要執行的查詢語句</param>
		/// <returns>DataSet物件</returns>
		public DataSet FillDataSet(SqlTransaction tmpSqlTran, string tmpsql, SqlParameter[] parameter)
		{
			return SqlHelper.ExecuteDataSet(tmpSqlTran, CommandType.Text, tmpsql, parameter);
		}


		/// <summary>
		/// 執行SQL查詢字句(使用DataSet)
		/// ex. select * from SNP_TypedBank
		/// </summary>
		/// <param name="tmpsql">要撈出的資料欄位名稱</param>
		/// <param name="tmptbname">查詢的資料表名稱</param>
		/// <param name="tmpcondition">查詢的條件</param>
		/// <returns>DataSet物件</returns>
		public DataSet FillPagedDataSet(string tmpsql, string tmptbname, string tmpcondition, SqlParameter[] parameter, int pageIndex, int pageSize, string orderBy)
		{
			string sql = QueryBuilder.BuildPagedQueryText(tmptbname, tmpsql, tmpcondition, pageIndex, pageSize, orderBy);
			return this.FillDataSet(sql, parameter);

		}

		/// <summary>
		/// 檢查某TypedBankID是否仍被使用
		/// </summary>
		/// <param name="tmpSqlTran">SqlTransaction</param>
		/// <param name="id">TypedBank的ID</param>
		/// <returns>未被使用時傳回""，否則傳回錯誤訊息</returns>
		public string CheckInUse(SqlTransaction tmpSqlTran, string id)
		{
			string result="";
			if ((SqlHelper.ExecuteScalar(tmpSqlTran, CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBUAHkAcABlAGQAUABhAHAAZQByACAAdABwACAAdwBoAGUAcgBlACAAVAB5AHAAZQBkAEIAYQBuAGsASQBEAD0AQABUAHkAcABlAGQAQgBhAG4AawBJAEQA"), new SqlParameter[]{new SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAGQAQgBhAG4AawBJAEQA"), id)}) ?? 0).ToString()!=TextCodec.DecodeBase64("MAA=")) 
			{
				result = TextCodec.DecodeBase64("");
			}
			else 
			{
				result = "";
			}
			return result;
		}	
	
		/// <summary>
		/// 新增TypedBank資料前的檢查
		/// </summary>
		/// <param name="typedBankItem">TypedBankItem</param>
		/// <returns>可新增時傳回""</returns>
		public string ValidateInsert(Models2.AddressRecord2 typedBankItem)
		{
			return "";
		}

		/// <summary>
		/// 修改TypedBank資料前的檢查
		/// </summary>
		/// <param name="typedBankItem">TypedBankItem</param>
		/// <returns>可修改時傳回""</returns>
		public string ValidateUpdate(Models2.AddressRecord2 typedBankItem)
		{
			return "";
		}
	}
}
