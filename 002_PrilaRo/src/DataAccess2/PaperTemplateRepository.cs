using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using App.Data;
using Models2;

namespace DataAccess2 {
	public class PaperTemplateRepository { 
		public PaperTemplateRepository() {}
		static PaperTemplateRepository() {}
		  ///<summary>
		  /// 得到下一个排序号
		  ///</summary>
		  public string GetNextSortOrder(SqlTransaction trans) {
				string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4ARABfAFAAYQBwAGUAcgBUAGUAbQBwAGwAYQB0AGUAIABwAHQA"); 
				object result = (trans == null) ? SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql) : SqlHelper.ExecuteScalar(trans, CommandType.Text, sql);
				return result.ToString(); 
		  }
		  
		  ///<summary>
		  /// 得到最大试卷模板ID 
		  ///</summary>
		  public string GetNextTemplateId(SqlTransaction trans) {
				string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBJAEQAKQAsADAAKQArADEAIABmAHIAbwBtACAAUwBOAEQAXwBQAGEAcABlAHIAVABlAG0AcABsAGEAdABlACAAcAB0AA=="); 
				object result = (trans == null) ? SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql) : SqlHelper.ExecuteScalar(trans, CommandType.Text, sql);
				return result.ToString(); 
		  }
		  
		  ///<summary>
		  /// 添加(试卷基本信息)
		  ///</summary>
		  public string InsertPaperTemplate(SqlTransaction trans, SqlConnection conn, TextRecord template) {	
				System.Text.StringBuilder columns = new System.Text.StringBuilder();
				System.Text.StringBuilder values = new System.Text.StringBuilder();
				columns.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEQAXwBQAGEAcABlAHIAVABlAG0AcABsAGEAdABlACgA")); 
				values.Append(TextCodec.DecodeBase64(""));
				SqlParameter[] parameters = new SqlParameter[15];
				int index = 0;
		
		  	if(!string.IsNullOrEmpty(template.PaperTemplateID)) {
				columns.Append(TextCodec.DecodeBase64("UABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBJAEQALAA="));
				values.Append(TextCodec.DecodeBase64("QABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAEkARAAsAA=="));
				parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAEkARAA="), template.PaperTemplateID);
				index++;
			}
		  	if(!string.IsNullOrEmpty(template.DifficultyID)) {
				columns.Append(TextCodec.DecodeBase64("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQALAA="));
				values.Append(TextCodec.DecodeBase64(""));
				parameters[index] = new SqlParameter(TextCodec.DecodeBase64(""), template.DifficultyID);
				index++;
			}
		  	if(!string.IsNullOrEmpty(template.PaperTemplateName)) {
				columns.Append(TextCodec.DecodeBase64("UABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBOAGEAbQBlACwA"));
				values.Append(TextCodec.DecodeBase64("QABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAE4AYQBtAGUALAA="));
				parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAE4AYQBtAGUA"), template.PaperTemplateName);
				index++;
			}
		  	if(!string.IsNullOrEmpty(template.PaperScore)) {
				columns.Append(TextCodec.DecodeBase64("UABhAHAAZQByAFMAYwBvAHIAZQAsAA=="));
				values.Append(TextCodec.DecodeBase64(""));
				parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABQAGEAcABlAHIAUwBjAG8AcgBlAA=="), template.PaperScore);
				index++;
			}
		  	if(!string.IsNullOrEmpty(template.ExamTimeLength)) {
				columns.Append(TextCodec.DecodeBase64(""));
				values.Append(TextCodec.DecodeBase64(""));
				parameters[index] = new SqlParameter(TextCodec.DecodeBase64(""), template.ExamTimeLength);
				index++;
			}
		  	if(!string.IsNullOrEmpty(template.QuestionTypes)) {
				columns.Append(TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAcwAsAA=="));
				values.Append(TextCodec.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBzACwA"));
				parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBzAA=="), template.QuestionTypes);
				index++;
			}
		  	if(!string.IsNullOrEmpty(template.QuestionNum)) {
				columns.Append(TextCodec.DecodeBase64(""));
				values.Append(TextCodec.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4ATgB1AG0ALAA="));
				parameters[index] = new SqlParameter(TextCodec.DecodeBase64(""), template.QuestionNum);
				index++;
			}
		  	if(!string.IsNullOrEmpty(template.TypeScores)) {
				columns.Append(TextCodec.DecodeBase64("VAB5AHAAZQBTAGMAbwByAGUAcwAsAA=="));
				values.Append(TextCodec.DecodeBase64(""));
				parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAFMAYwBvAHIAZQBzAA=="), template.TypeScores);
				index++;
			}
		  	if(!string.IsNullOrEmpty(template.TypeMemos)) {
				columns.Append(TextCodec.DecodeBase64("VAB5AHAAZQBNAGUAbQBvAHMALAA="));
				values.Append(TextCodec.DecodeBase64("QABUAHkAcABlAE0AZQBtAG8AcwAsAA=="));
				parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAE0AZQBtAG8AcwA="), template.TypeMemos);
				index++;
			}
		  	if(!string.IsNullOrEmpty(template.EnableCustomScores)) {
				columns.Append(TextCodec.DecodeBase64("RQBuAGEAYgBsAGUAQwB1AHMAdABvAG0AUwBjAG8AcgBlAHMALAA="));
				values.Append(TextCodec.DecodeBase64("QABFAG4AYQBiAGwAZQBDAHUAcwB0AG8AbQBTAGMAbwByAGUAcwAsAA=="));
				parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABFAG4AYQBiAGwAZQBDAHUAcwB0AG8AbQBTAGMAbwByAGUAcwA="), template.EnableCustomScores);
				index++;
			}
		  	if(!string.IsNullOrEmpty(template.CustomProperties)) {
				columns.Append(TextCodec.DecodeBase64("QwB1AHMAdABvAG0AUAByAG8AcABlAHIAdABpAGUAcwAsAA=="));
				values.Append(TextCodec.DecodeBase64("QABDAHUAcwB0AG8AbQBQAHIAbwBwAGUAcgB0AGkAZQBzACwA"));
				parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABDAHUAcwB0AG8AbQBQAHIAbwBwAGUAcgB0AGkAZQBzAA=="), template.CustomProperties);
				index++;
			}
		  	if(!string.IsNullOrEmpty(template.WrongScores)) {
				columns.Append(TextCodec.DecodeBase64(""));
				values.Append(TextCodec.DecodeBase64("QABXAHIAbwBuAGcAUwBjAG8AcgBlAHMALAA="));
				parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABXAHIAbwBuAGcAUwBjAG8AcgBlAHMA"), template.WrongScores);
				index++;
			}
		  	if(!string.IsNullOrEmpty(template.EmptyScores)) {
				columns.Append(TextCodec.DecodeBase64(""));
				values.Append(TextCodec.DecodeBase64("QABFAG0AcAB0AHkAUwBjAG8AcgBlAHMALAA="));
				parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABFAG0AcAB0AHkAUwBjAG8AcgBlAHMA"), template.EmptyScores);
				index++;
			}
		  	if(!string.IsNullOrEmpty(template.ComputerMarks)) {
				columns.Append(TextCodec.DecodeBase64("QwBvAG0AcAB1AHQAZQByAE0AYQByAGsAcwAsAA=="));
				values.Append(TextCodec.DecodeBase64(""));
				parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AbQBwAHUAdABlAHIATQBhAHIAawBzAA=="), template.ComputerMarks);
				index++;
			}
		  	if(!string.IsNullOrEmpty(template.ScoreRules)) {
				columns.Append(TextCodec.DecodeBase64("UwBjAG8AcgBlAFIAdQBsAGUAcwAsAA=="));
				values.Append(TextCodec.DecodeBase64(""));
				parameters[index] = new SqlParameter(TextCodec.DecodeBase64("QABTAGMAbwByAGUAUgB1AGwAZQBzAA=="), template.ScoreRules);
				index++;
			}
		  	columns.Remove(columns.Length-1, 1);
		  	values.Remove(values.Length-1, 1);
			columns.Append(TextCodec.DecodeBase64("KQA="));
			values.Append(TextCodec.DecodeBase64("KQA="));
			string result;
		  	if(trans != null) {
				result = SqlHelper.ExecuteNonQuery(trans, CommandType.Text, columns.ToString() + values.ToString(), parameters).ToString();
		 	}
		  	else if(conn != null) {
				result = SqlHelper.ExecuteNonQuery(conn, CommandType.Text, columns.ToString() + values.ToString(), parameters).ToString();
		 	}
		  	else {
				result = SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(), CommandType.Text, columns.ToString() + values.ToString(), parameters).ToString();
		 	}
		  	if(WebHelpers.IsNumericAtMost(result, 0)) {
		  		return TextCodec.DecodeBase64("");
		  	}
		  	return result;
		  }
		  
		  ///<summary>
		  /// 更新(试卷基本信息)
		  ///</summary>
		  public string UpdatePaperTemplate(SqlTransaction trans, SqlConnection conn, TextRecord template) {
		  	System.Text.StringBuilder builder = new System.Text.StringBuilder();
		  	System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[16];
		  	builder.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARABfAFAAYQBwAGUAcgBUAGUAbQBwAGwAYQB0AGUAIABzAGUAdAAgAA=="));
		  	int index = 0;
		  	if(template.PaperTemplateID != null) {
				builder.Append(TextCodec.DecodeBase64("UABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBJAEQAPQBAAFAAYQBwAGUAcgBUAGUAbQBwAGwAYQB0AGUASQBEACwA"));
				parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAEkARAA="), template.PaperTemplateID);
				index++;
		 	}
		 
		  	if(template.DifficultyID != null) {
				builder.Append(TextCodec.DecodeBase64("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQAPQBAAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACwA"));
				parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64(""), template.DifficultyID);
				index++;
		 	}
		 
		  	if(template.PaperTemplateName != null) {
				builder.Append(TextCodec.DecodeBase64("UABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBOAGEAbQBlAD0AQABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAE4AYQBtAGUALAA="));
				parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAE4AYQBtAGUA"), template.PaperTemplateName);
				index++;
		 	}
		 
		  	if(template.PaperScore != null) {
				builder.Append(TextCodec.DecodeBase64("UABhAHAAZQByAFMAYwBvAHIAZQA9AEAAUABhAHAAZQByAFMAYwBvAHIAZQAsAA=="));
				parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABQAGEAcABlAHIAUwBjAG8AcgBlAA=="), template.PaperScore);
				index++;
		 	}
		 
		  	if(template.ExamTimeLength != null) {
				builder.Append(TextCodec.DecodeBase64("RQB4AGEAbQBUAGkAbQBlAEwAZQBuAGcAdABoAD0AQABFAHgAYQBtAFQAaQBtAGUATABlAG4AZwB0AGgALAA="));
				parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABFAHgAYQBtAFQAaQBtAGUATABlAG4AZwB0AGgA"), template.ExamTimeLength);
				index++;
		 	}
		 
		  	if(template.QuestionTypes != null) {
				builder.Append(TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAcwA9AEAAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAcwAsAA=="));
				parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBzAA=="), template.QuestionTypes);
				index++;
		 	}
		 
		  	if(template.QuestionNum != null) {
				builder.Append(TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAE4AdQBtAD0AQABRAHUAZQBzAHQAaQBvAG4ATgB1AG0ALAA="));
				parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64(""), template.QuestionNum);
				index++;
		 	}
		 
		  	if(template.TypeScores != null) {
				builder.Append(TextCodec.DecodeBase64("VAB5AHAAZQBTAGMAbwByAGUAcwA9AEAAVAB5AHAAZQBTAGMAbwByAGUAcwAsAA=="));
				parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAFMAYwBvAHIAZQBzAA=="), template.TypeScores);
				index++;
		 	}
		 
		  	if(template.TypeMemos != null) {
				builder.Append(TextCodec.DecodeBase64("VAB5AHAAZQBNAGUAbQBvAHMAPQBAAFQAeQBwAGUATQBlAG0AbwBzACwA"));
				parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAE0AZQBtAG8AcwA="), template.TypeMemos);
				index++;
		 	}
		 
		  	if(template.EnableCustomScores != null) {
				builder.Append(TextCodec.DecodeBase64("RQBuAGEAYgBsAGUAQwB1AHMAdABvAG0AUwBjAG8AcgBlAHMAPQBAAEUAbgBhAGIAbABlAEMAdQBzAHQAbwBtAFMAYwBvAHIAZQBzACwA"));
				parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABFAG4AYQBiAGwAZQBDAHUAcwB0AG8AbQBTAGMAbwByAGUAcwA="), template.EnableCustomScores);
				index++;
		 	}
		 
		  	if(template.CustomProperties != null) {
				builder.Append(TextCodec.DecodeBase64("QwB1AHMAdABvAG0AUAByAG8AcABlAHIAdABpAGUAcwA9AEAAQwB1AHMAdABvAG0AUAByAG8AcABlAHIAdABpAGUAcwAsAA=="));
				parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABDAHUAcwB0AG8AbQBQAHIAbwBwAGUAcgB0AGkAZQBzAA=="), template.CustomProperties);
				index++;
		 	}
		 
		  	if(template.WrongScores != null) {
				builder.Append(TextCodec.DecodeBase64("VwByAG8AbgBnAFMAYwBvAHIAZQBzAD0AQABXAHIAbwBuAGcAUwBjAG8AcgBlAHMALAA="));
				parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABXAHIAbwBuAGcAUwBjAG8AcgBlAHMA"), template.WrongScores);
				index++;
		 	}
		 
		  	if(template.EmptyScores != null) {
				builder.Append(TextCodec.DecodeBase64("RQBtAHAAdAB5AFMAYwBvAHIAZQBzAD0AQABFAG0AcAB0AHkAUwBjAG8AcgBlAHMALAA="));
				parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABFAG0AcAB0AHkAUwBjAG8AcgBlAHMA"), template.EmptyScores);
				index++;
		 	}
		 
		  	if(template.ComputerMarks != null) {
				builder.Append(TextCodec.DecodeBase64("QwBvAG0AcAB1AHQAZQByAE0AYQByAGsAcwA9AEAAQwBvAG0AcAB1AHQAZQByAE0AYQByAGsAcwAsAA=="));
				parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABDAG8AbQBwAHUAdABlAHIATQBhAHIAawBzAA=="), template.ComputerMarks);
				index++;
		 	}
		 
		  	if(template.ScoreRules != null) {
				builder.Append(TextCodec.DecodeBase64("UwBjAG8AcgBlAFIAdQBsAGUAcwA9AEAAUwBjAG8AcgBlAFIAdQBsAGUAcwAsAA=="));
				parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABTAGMAbwByAGUAUgB1AGwAZQBzAA=="), template.ScoreRules);
				index++;
		 	}
		 
		  	builder.Remove(builder.Length-1, 1);
			builder.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
			builder.Append(TextCodec.DecodeBase64("IABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAEkARAA9AEAAUABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBJAEQASABpAGQAZQA="));
			parameters[index] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAEkARABIAGkAZABlAA=="), template.PaperTemplateIDHide);
		 
			int result;
		  	if(trans != null) {
				result = SqlHelper.ExecuteNonQuery(trans, CommandType.Text, builder.ToString(), parameters);
		 	}
		  	else if(conn != null) {
				result = SqlHelper.ExecuteNonQuery(conn, CommandType.Text, builder.ToString(), parameters);
		 	}
		  	else {
				result = SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(), CommandType.Text, builder.ToString(), parameters);
		 	}
		  	if(result != 1) {
		  		return TextCodec.DecodeBase64(""); 
			}
		  	return "";
		  }
		  
		  public string RequireTransaction(SqlTransaction trans, string paperTemplateId, string state)
		  {
		  	if(trans == null) {
				throw new ArgumentNullException(TextCodec.DecodeBase64("")); 
			}
		  	return ""; 
		  }
		  
		  ///<summary>
		  /// 删除(试卷基本信息)
		  ///</summary>
		  public string DeletePaperTemplate(string paperTemplateId) {
		  	SqlConnection connection = SqlHelper.CreateConnection();
		  	SqlTransaction transaction = null;
			try {
				connection.Open();
				transaction = connection.BeginTransaction();
				string result = DeletePaperTemplate(transaction, paperTemplateId);
				if(string.IsNullOrEmpty(result))  {
					transaction.Commit();
				}
				else {
					transaction.Rollback();
				}
		   		return result;
			} 
			catch(Exception ex) {
				if(transaction != null) transaction.Rollback();
		 	   	return ex.Message;
			}
			finally {
				connection.Close();
			}
		  }

		  ///<summary>
		  /// 删除(试卷基本信息)
		  ///</summary>
		  public string DeletePaperTemplate(SqlTransaction trans, string paperTemplateId) {
			if(!(trans != null)) {
				throw new System.ArgumentNullException(TextCodec.DecodeBase64("")); 
		 	}
		 	
			string result = GetEmptyText(trans, paperTemplateId);
			if(!string.IsNullOrEmpty(result)) {
				return result;
			}
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			int count = 1;
			System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[count];
			builder.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAFAAYQBwAGUAcgBUAGUAbQBwAGwAYQB0AGUASQBEAD0AQABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAEkARAAgAA=="));
			parameters[0] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAEkARAA="), paperTemplateId);
			if(builder.Length > 1) builder.Remove(0, 4);
			builder.Insert(0, TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4ARABfAFAAYQBwAGUAcgBUAGUAbQBwAGwAYQB0AGUAIAB3AGgAZQByAGUAIAA="));
			
			if(trans != null) SqlHelper.ExecuteNonQuery(trans, System.Data.CommandType.Text, builder.ToString(), parameters);
			
			return "";
		  }
		  
		  ///<summary>
		  /// 设置试卷状态
		  ///</summary>
		  public string AdjustTemplateState(SqlTransaction trans, string paperTemplateId, string state) {
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			int stateValue = int.Parse(state);
			builder.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARABfAFAAYQBwAGUAcgBUAGUAbQBwAGwAYQB0AGUAIABzAGUAdAAgAHMAdABhAHQAZQBpAGQAPQBzAHQAYQB0AGUAaQBkACsAKAA=") + stateValue + TextCodec.DecodeBase64("KQAgAHcAaABlAHIAZQAgAA=="));
			System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[1];
			if(stateValue >= 0) {
				builder.Append(TextCodec.DecodeBase64("KABzAHQAYQB0AGUAaQBkACAAJgAgAA==") + stateValue + TextCodec.DecodeBase64("KQA8AD4A") + stateValue);
			}
			else {
				builder.Append(TextCodec.DecodeBase64("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA") + (-stateValue) + TextCodec.DecodeBase64("KQA9AA==") + (-stateValue));
			}
			builder.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAFAAYQBwAGUAcgBUAGUAbQBwAGwAYQB0AGUASQBEAD0AQABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAEkARAA="));
			parameters[0] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAEkARAA="), paperTemplateId);
			if(trans == null) {
				SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(), CommandType.Text, builder.ToString(), parameters);
			}
			else {
				SqlHelper.ExecuteNonQuery(trans, CommandType.Text, builder.ToString(), parameters);
			}
			return "";
		  }
		  
		  /// <summary>
		  /// 获取一个试卷基本信息(pt)实体对象
		  /// </summary>
		  public TextRecord GetPaperTemplate(SqlTransaction trans, string paperTemplateId) {
		  int count = 1;
			string sql=(TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAEkARAAsAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACwAUABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBOAGEAbQBlACwAUABhAHAAZQByAFMAYwBvAHIAZQAsAEUAeABhAG0AVABpAG0AZQBMAGUAbgBnAHQAaAAsAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAHMALABRAHUAZQBzAHQAaQBvAG4ATgB1AG0ALABUAHkAcABlAFMAYwBvAHIAZQBzACwAVAB5AHAAZQBNAGUAbQBvAHMALABFAG4AYQBiAGwAZQBDAHUAcwB0AG8AbQBTAGMAbwByAGUAcwAsAEMAdQBzAHQAbwBtAFAAcgBvAHAAZQByAHQAaQBlAHMALABXAHIAbwBuAGcAUwBjAG8AcgBlAHMALABFAG0AcAB0AHkAUwBjAG8AcgBlAHMALABDAG8AbQBwAHUAdABlAHIATQBhAHIAawBzACwAUwBjAG8AcgBlAFIAdQBsAGUAcwAgAGYAcgBvAG0AIABTAE4ARABfAFAAYQBwAGUAcgBUAGUAbQBwAGwAYQB0AGUAIABwAHQAIAB3AGgAZQByAGUAIABwAGEAcABlAHIAVABlAG0AcABsAGEAdABlAEkARAA9AEAAUABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBJAEQA"));
			System.Data.SqlClient.SqlParameter[] parameters = new System.Data.SqlClient.SqlParameter[count];
			parameters[0] = new System.Data.SqlClient.SqlParameter(TextCodec.DecodeBase64("QABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAEkARAA="), paperTemplateId);
		  	System.Data.SqlClient.SqlDataReader reader = null;
		  	TextRecord template = new TextRecord();
			try {
				reader = (trans == null) ? SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters) : SqlHelper.ExecuteReader(trans, CommandType.Text, sql, parameters);
					if(reader.Read()) {
		                template.CustomProperties = reader[TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAE4AdQBtAA==")].ToString();
		                template.EmptyScores = reader[TextCodec.DecodeBase64("RQBtAHAAdAB5AFMAYwBvAHIAZQBzAA==")].ToString();
		                template.WrongScores = reader[TextCodec.DecodeBase64("VwByAG8AbgBnAFMAYwBvAHIAZQBzAA==")].ToString();
		                template.ComputerMarks = reader[TextCodec.DecodeBase64("QwBvAG0AcAB1AHQAZQByAE0AYQByAGsAcwA=")].ToString();
		                template.QuestionNum = reader[TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAE4AdQBtAA==")].ToString();
		                template.ScoreRules = reader[TextCodec.DecodeBase64("UwBjAG8AcgBlAFIAdQBsAGUAcwA=")].ToString();
		                template.TypeMemos = reader[TextCodec.DecodeBase64("VAB5AHAAZQBNAGUAbQBvAHMA")].ToString();
		                template.TypeScores = reader[TextCodec.DecodeBase64("VAB5AHAAZQBTAGMAbwByAGUAcwA=")].ToString();
		                template.EnableCustomScores = reader[TextCodec.DecodeBase64("RQBuAGEAYgBsAGUAQwB1AHMAdABvAG0AUwBjAG8AcgBlAHMA")].ToString();
		                template.PaperTemplateID = reader[TextCodec.DecodeBase64("UABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBJAEQA")].ToString();
		                template.PaperTemplateName = reader[TextCodec.DecodeBase64("UABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBOAGEAbQBlAA==")].ToString();
		                template.DifficultyID = reader[TextCodec.DecodeBase64("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA")].ToString();
		                template.PaperScore = reader[TextCodec.DecodeBase64("UABhAHAAZQByAFMAYwBvAHIAZQA=")].ToString();
		                template.ExamTimeLength = reader[TextCodec.DecodeBase64("RQB4AGEAbQBUAGkAbQBlAEwAZQBuAGcAdABoAA==")].ToString();
		                template.QuestionTypes = reader[TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAcwA=")].ToString();
					}
		  	}
		  	finally {
		  		if(reader != null) reader.Close();
		  	}
		  	return template;
		  }
		  
		  /// <summary>
		  /// 获取(试卷基本信息)数量
		  /// </summary>
		  public string CountPaperTemplates(SqlTransaction trans, string condition, System.Data.SqlClient.SqlParameter[] parameters) {
		  	
				if(trans == null)
					return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBQAGEAcABlAHIAVABlAG0AcABsAGEAdABlACAAcAB0AA==") + (string.IsNullOrEmpty(condition) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=")+ condition), parameters).ToString();
				else
					return SqlHelper.ExecuteScalar(trans, CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBQAGEAcABlAHIAVABlAG0AcABsAGEAdABlACAAcAB0AA==") + (string.IsNullOrEmpty(condition) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=")+ condition), parameters).ToString();
		  }
		  
		  
		  /// <summary>
		  /// 获取(试卷基本信息)数量
		  /// </summary>		 
		  public string CountPaperTemplates(SqlTransaction trans, string condition) {
		  	if(trans == null)
				return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBQAGEAcABlAHIAVABlAG0AcABsAGEAdABlACAAcAB0AA==") + (string.IsNullOrEmpty(condition) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=")+ condition)).ToString();
			else
				return SqlHelper.ExecuteScalar(trans, CommandType.Text, TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBQAGEAcABlAHIAVABlAG0AcABsAGEAdABlACAAcAB0AA==") + (string.IsNullOrEmpty(condition) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=")+ condition)).ToString();
		  }
		  
		  /// <summary>
		  /// 获取(试卷基本信息)列表
		  /// </summary>		 
		  public System.Data.SqlClient.SqlDataReader QueryPaperTemplates(SqlTransaction trans, string fields, string tableName, string condition, System.Data.SqlClient.SqlParameter[] parameters) {
				if(trans == null)
					return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, TextCodec.DecodeBase64("") + fields + TextCodec.DecodeBase64("IABmAHIAbwBtACAA") + tableName + (string.IsNullOrEmpty(condition) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=")+ condition), parameters);
				else
					return SqlHelper.ExecuteReader(trans, CommandType.Text, TextCodec.DecodeBase64("") + fields + TextCodec.DecodeBase64("IABmAHIAbwBtACAA") + tableName + (string.IsNullOrEmpty(condition) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=")+ condition), parameters);
		  }
		  public System.Data.SqlClient.SqlDataReader QueryPaperTemplates(SqlTransaction trans, string sql, System.Data.SqlClient.SqlParameter[] parameters) {
				if(trans == null)
					return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
				else
					return SqlHelper.ExecuteReader(trans, CommandType.Text, sql, parameters);
		  }
		  public System.Data.SqlClient.SqlDataReader QueryPaperTemplates(SqlTransaction trans, string sql) {
				if(trans == null)
					return SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql);
				else
					return SqlHelper.ExecuteReader(trans, CommandType.Text, sql);
		  }
		 
		 public object ExecuteScalar(SqlTransaction trans, string sql, System.Data.SqlClient.SqlParameter[] parameters) {
				return trans == null ? SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(),CommandType.Text,sql,parameters) : SqlHelper.ExecuteScalar(trans,CommandType.Text,sql,parameters);
		  }
		  public object ExecuteScalar(SqlTransaction trans, string sql) {
				return trans == null ? SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(),CommandType.Text,sql) : SqlHelper.ExecuteScalar(trans,CommandType.Text,sql);
		  }

		  public System.Data.DataSet GetDataSet(SqlTransaction trans, string fields, string tableName, string condition, System.Data.SqlClient.SqlParameter[] parameters,int pageSize,int pageIndex,string orderBy,LevelState levelState )
		  {
		  
		  	return GetDataSet(trans, QueryBuilder.BuildPagedQuery(tableName,  fields,  condition,  pageSize,  pageIndex,  orderBy,  levelState),parameters);
		  }
		  
		
		  public System.Data.DataSet GetDataSet(SqlTransaction trans, string fields, string tableName, string condition, System.Data.SqlClient.SqlParameter[] parameters,int pageSize,int pageIndex,string orderBy )
		  {
			string sql = QueryBuilder.BuildPagedQuery(tableName,  fields,  condition,  pageSize,  pageIndex,  orderBy);
			return GetDataSet(trans, sql, parameters);
		  }
		  
		
		  public System.Data.DataSet GetDataSet(SqlTransaction trans, string fields, string tableName, string condition, System.Data.SqlClient.SqlParameter[] parameters) {			
				if(trans == null)
					return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text, TextCodec.DecodeBase64("") + fields + TextCodec.DecodeBase64("IABmAHIAbwBtACAA") + tableName + (string.IsNullOrEmpty(condition) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=")+ condition), parameters);
				else
					return SqlHelper.ExecuteDataSet(trans, CommandType.Text, TextCodec.DecodeBase64("") + fields + TextCodec.DecodeBase64("IABmAHIAbwBtACAA") + tableName + (string.IsNullOrEmpty(condition) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=")+ condition), parameters);
		  }
		  public System.Data.DataSet GetDataSet(SqlTransaction trans, string sql, System.Data.SqlClient.SqlParameter[] parameters) {
			if(trans == null)
				return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
			else
				return SqlHelper.ExecuteDataSet(trans, CommandType.Text, sql, parameters);
		  }
		  public System.Data.DataSet GetDataSet(SqlTransaction trans, string fields, string tableName, string condition, System.Data.SqlClient.SqlParameter[] parameters,string orderBy ) {			
				if(trans == null)
					return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text, TextCodec.DecodeBase64("") + fields + TextCodec.DecodeBase64("IABmAHIAbwBtACAA") + tableName + (string.IsNullOrEmpty(condition) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=")+ condition) + (string.IsNullOrEmpty(orderBy) ? "" : TextCodec.DecodeBase64("IABvAHIAZABlAHIAIABiAHkAIAA=")+ orderBy), parameters);
				else
					return SqlHelper.ExecuteDataSet(trans, CommandType.Text, TextCodec.DecodeBase64("") + fields + TextCodec.DecodeBase64("IABmAHIAbwBtACAA") + tableName + (string.IsNullOrEmpty(condition) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=")+ condition) + (string.IsNullOrEmpty(orderBy) ? "" : TextCodec.DecodeBase64("IABvAHIAZABlAHIAIABiAHkAIAA=")+ orderBy), parameters);
		  }
		  public System.Data.DataSet GetDataSet(SqlTransaction trans, string sql, System.Data.SqlClient.SqlParameter[] parameters,string orderBy ) {
				if(trans == null)
					return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text, sql + (string.IsNullOrEmpty(orderBy) ? "" : TextCodec.DecodeBase64("IABvAHIAZABlAHIAIABiAHkAIAA=")+ orderBy), parameters);
				else
					return SqlHelper.ExecuteDataSet(trans, CommandType.Text, sql + (string.IsNullOrEmpty(orderBy) ? "" : TextCodec.DecodeBase64("IABvAHIAZABlAHIAIABiAHkAIAA=")+ orderBy), parameters);
		  }
		
		
		  public System.Data.DataSet GetPagedDataSet(SqlTransaction trans, string fields, string tableName, string condition, System.Data.SqlClient.SqlParameter[] parameters,int pageSize,int pageIndex,string orderBy )
		  {
		  
		  	string sql = QueryBuilder.BuildPagedQueryText(tableName,  fields,  condition,  pageSize,  pageIndex, orderBy);
			return GetDataSet(trans, sql, parameters);
		  }
		  
		
		  public string GetEmptyText(SqlTransaction trans, string paperTemplateId) {
		  	return ""; 
		  }
		  
       public string ValidateInsert(SqlTransaction trans, TextRecord template)
        {
            string condition = "PaperTemplateID=@PaperTemplateID";
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter("@PaperTemplateID", System.Data.SqlDbType.Int);
            parameters[0].Value = template.PaperTemplateID;
            if (this.CountPaperTemplates(trans, condition, parameters) != "0")
            {
                return "";
            }
            return "";
        }


        public string ValidateUpdate(SqlTransaction trans, TextRecord template)
        {
            string sql = @"PaperTemplateID=@PaperTemplateID and PaperTemplateID<>@PaperTemplateIDHide";
            if (CountPaperTemplates(trans, sql, new SqlParameter[2]{
                            new SqlParameter("@PaperTemplateID", SqlDbType.Int){Value=template.PaperTemplateID},
                            new SqlParameter("@PaperTemplateIDHide", System.Data.SqlDbType.Int){Value=template.PaperTemplateIDHide}
            }) != "0")
            {
                return "";
            }

            return "";
        }


    }
	
}
