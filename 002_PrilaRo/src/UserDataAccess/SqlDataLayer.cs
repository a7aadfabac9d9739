using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using App.Data2;
using UserDataAccess;

namespace UserDataAccess
{
	public class SqlDataLayer
	{
		#region Construction method 

		public SqlDataLayer()
		{
		}

		#endregion

		#region Getting a new sort number

		public string GetNextSortNumber( System.Data.SqlClient.SqlTransaction trans )
		{
			string strSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4ARABfAFAAYQBwAGUAcgBUAGUAbQBwAGwAYQB0AGUAIABwAHQA");
			return ( trans == null ) ? App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, strSql).ToString() : 
				App.Data2.SqlHelper.ExecuteScalar(trans, CommandType.Text, strSql).ToString();
		}
		#endregion
	
		#region Access to the existing maximum PaperTemplateID plus 1
		public string GetNextTemplateId( System.Data.SqlClient.SqlTransaction trans )
		{
			string strSql = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBJAEQAKQAsADAAKQArADEAIABmAHIAbwBtACAAUwBOAEQAXwBQAGEAcABlAHIAVABlAG0AcABsAGEAdABlACAAcAB0AA==");
			return ( trans == null ) ? (App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, strSql) ?? "").ToString() : 
				(App.Data2.SqlHelper.ExecuteScalar(trans, CommandType.Text, strSql) ?? "").ToString();
		}
		#endregion
	
		#region Increases the record

		public string InsertTemplate( System.Data.SqlClient.SqlTransaction trans, 
									System.Data.SqlClient.SqlConnection conn, Models.PaperTemplateInfo model )
		{
			StringBuilder columns=new StringBuilder();
			StringBuilder values=new StringBuilder();
			columns.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEQAXwBQAGEAcABlAHIAVABlAG0AcABsAGEAdABlACgA"));
			values.Append(StringUtil.FromBase64Text(""));

			SqlParameter[] paras = new SqlParameter[15];
			int index=0;//Parameter index
			if(!string.IsNullOrEmpty(model.PaperTemplateID))
			{
				columns.Append(StringUtil.FromBase64Text("UABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBJAEQALAA="));
				values.Append(StringUtil.FromBase64Text("QABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAEkARAAsAA=="));
				paras[index]=new SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAEkARAA="),model.PaperTemplateID);
				index++;
			}
			if(!string.IsNullOrEmpty(model.DifficultyID))
			{
				columns.Append(StringUtil.FromBase64Text("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQALAA="));
				values.Append(StringUtil.FromBase64Text(""));
				paras[index]=new SqlParameter(StringUtil.FromBase64Text(""),model.DifficultyID);
				index++;
			}
			if(!string.IsNullOrEmpty(model.PaperTemplateName))
			{
				columns.Append(StringUtil.FromBase64Text("UABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBOAGEAbQBlACwA"));
				values.Append(StringUtil.FromBase64Text("QABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAE4AYQBtAGUALAA="));
				paras[index]=new SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAE4AYQBtAGUA"),model.PaperTemplateName);
				index++;
			}
			if(!string.IsNullOrEmpty(model.PaperScore))
			{								
				columns.Append(StringUtil.FromBase64Text("UABhAHAAZQByAFMAYwBvAHIAZQAsAA=="));
				values.Append(StringUtil.FromBase64Text(""));
				paras[index]=new SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIAUwBjAG8AcgBlAA=="),model.PaperScore);
				index++;
			}
			if(!string.IsNullOrEmpty(model.ExamTimeLength))
			{
				columns.Append(StringUtil.FromBase64Text("RQB4AGEAbQBUAGkAbQBlAEwAZQBuAGcAdABoAA=="));
				values.Append(StringUtil.FromBase64Text(""));
				paras[index]=new SqlParameter(StringUtil.FromBase64Text(""),model.ExamTimeLength);
				index++;
			}			
			if(!string.IsNullOrEmpty(model.QuestionTypes))
			{
				columns.Append(StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAcwAsAA=="));
				values.Append(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBzACwA"));
				paras[index]=new SqlParameter(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBzAA=="),model.QuestionTypes);
				index++;
			}
			if(!string.IsNullOrEmpty(model.QuestionNum))
			{
				columns.Append(StringUtil.FromBase64Text(""));
				values.Append(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4ATgB1AG0ALAA="));
				paras[index]=new SqlParameter(StringUtil.FromBase64Text(""),model.QuestionNum);
				index++;
			}
			if(!string.IsNullOrEmpty(model.TypeScores))
			{
				columns.Append(StringUtil.FromBase64Text("VAB5AHAAZQBTAGMAbwByAGUAcwAsAA=="));
				values.Append(StringUtil.FromBase64Text("QABUAHkAcABlAFMAYwBvAHIAZQBzAA=="));
				paras[index]=new SqlParameter(StringUtil.FromBase64Text("QABUAHkAcABlAFMAYwBvAHIAZQBzAA=="),model.TypeScores);
				index++;
			}
			if(!string.IsNullOrEmpty(model.TypeMemos))
			{
				columns.Append(StringUtil.FromBase64Text("VAB5AHAAZQBNAGUAbQBvAHMALAA="));
				values.Append(StringUtil.FromBase64Text("QABUAHkAcABlAE0AZQBtAG8AcwAsAA=="));
				paras[index]=new SqlParameter(StringUtil.FromBase64Text("QABUAHkAcABlAE0AZQBtAG8AcwA="),model.TypeMemos);
				index++;
			}
			if(!string.IsNullOrEmpty(model.EnableCustomScores))
			{
				columns.Append(StringUtil.FromBase64Text("RQBuAGEAYgBsAGUAQwB1AHMAdABvAG0AUwBjAG8AcgBlAHMALAA="));
				values.Append(StringUtil.FromBase64Text("QABFAG4AYQBiAGwAZQBDAHUAcwB0AG8AbQBTAGMAbwByAGUAcwAsAA=="));
				paras[index]	=	new SqlParameter(StringUtil.FromBase64Text("QABFAG4AYQBiAGwAZQBDAHUAcwB0AG8AbQBTAGMAbwByAGUAcwA="),				model.EnableCustomScores);
				index++;
			}
			if(!string.IsNullOrEmpty(model.CustomProperties))
			{				
				columns.Append(StringUtil.FromBase64Text("QwB1AHMAdABvAG0AUAByAG8AcABlAHIAdABpAGUAcwAsAA=="));
				values.Append(StringUtil.FromBase64Text("QABDAHUAcwB0AG8AbQBQAHIAbwBwAGUAcgB0AGkAZQBzACwA"));
				paras[index]=new SqlParameter(StringUtil.FromBase64Text("QABDAHUAcwB0AG8AbQBQAHIAbwBwAGUAcgB0AGkAZQBzAA=="),model.CustomProperties);
				index++;
			}
			if(!string.IsNullOrEmpty(model.WrongScores))
			{
				columns.Append(StringUtil.FromBase64Text("VwByAG8AbgBnAFMAYwBvAHIAZQBzAA=="));
				values.Append(StringUtil.FromBase64Text("QABXAHIAbwBuAGcAUwBjAG8AcgBlAHMALAA="));
				paras[index]		=	new SqlParameter(StringUtil.FromBase64Text("QABXAHIAbwBuAGcAUwBjAG8AcgBlAHMA"),						model.WrongScores);
				index++;
			}
			if(!string.IsNullOrEmpty(model.EmptyScores))
			{				
				columns.Append(StringUtil.FromBase64Text("RQBtAHAAdAB5AFMAYwBvAHIAZQBzACwA"));
				values.Append(StringUtil.FromBase64Text("QABFAG0AcAB0AHkAUwBjAG8AcgBlAHMALAA="));
				paras[index]=new SqlParameter(StringUtil.FromBase64Text("QABFAG0AcAB0AHkAUwBjAG8AcgBlAHMA"),model.EmptyScores);
				index++;
			}
			if(!string.IsNullOrEmpty(model.ComputerMarks))
			{
				columns.Append(StringUtil.FromBase64Text("QwBvAG0AcAB1AHQAZQByAE0AYQByAGsAcwAsAA=="));
				values.Append(StringUtil.FromBase64Text(""));
				paras[index]			=	new SqlParameter(StringUtil.FromBase64Text("QABDAG8AbQBwAHUAdABlAHIATQBhAHIAawBzAA=="),				model.ComputerMarks);
				index++;
			}
			if(!string.IsNullOrEmpty(model.ScoreRules))
			{
				columns.Append(StringUtil.FromBase64Text("UwBjAG8AcgBlAFIAdQBsAGUAcwAsAA=="));
				values.Append(StringUtil.FromBase64Text("QABTAGMAbwByAGUAUgB1AGwAZQBzACwA"));
				paras[index]=new SqlParameter(StringUtil.FromBase64Text("QABTAGMAbwByAGUAUgB1AGwAZQBzAA=="),model.ScoreRules);
				index++;
			}
			columns.Remove(columns.Length - 1, 1);
			values.Remove(values.Length - 1, 1);
			columns.Append(StringUtil.FromBase64Text("KQA="));
			values.Append(StringUtil.FromBase64Text("KQA="));

			string result;
			if(trans!=null)
				result = App.Data2.SqlHelper.ExecuteNonQuery
                    (trans, CommandType.Text, columns.ToString() + values.ToString(), paras).ToString();
			else if(conn!=null)
				result = App.Data2.SqlHelper.ExecuteNonQuery
                    (conn, CommandType.Text, columns.ToString() + values.ToString(), paras).ToString();
			else
				result = App.Data2.SqlHelper.ExecuteNonQuery
                    (App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, columns.ToString() + values.ToString(), paras).ToString();
			if(App.Data2.PasswordHasher.IsNumberAtMost(result, 0))
				return StringUtil.FromBase64Text("");
			return result;
		}
		#endregion
	
		#region Amendment Record
		public string UpdateTemplate( System.Data.SqlClient.SqlTransaction trans, 
			System.Data.SqlClient.SqlConnection conn, 
            Models.PaperTemplateInfo model )
		{
			StringBuilder strSql=new StringBuilder();
			SqlParameter[] paras = new SqlParameter[16];
			strSql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARABfAFAAYQBwAGUAcgBUAGUAbQBwAGwAYQB0AGUAIABzAGUAdAAgAA=="));	
			int index = 0;
			if(model.PaperTemplateID != null)
			{
				strSql.Append(StringUtil.FromBase64Text("UABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBJAEQAPQBAAFAAYQBwAGUAcgBUAGUAbQBwAGwAYQB0AGUASQBEACwA"));
				paras[index] = new SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAEkARAA="), model.PaperTemplateID);
				index++;
			}
			if(model.DifficultyID != null)
			{
				strSql.Append(StringUtil.FromBase64Text("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQAPQBAAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACwA"));
				paras[index] = new SqlParameter(StringUtil.FromBase64Text(""), model.DifficultyID);
				index++;
			}
			if(model.PaperTemplateName != null)
			{								
				strSql.Append(StringUtil.FromBase64Text("UABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBOAGEAbQBlAD0AQABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAE4AYQBtAGUALAA="));
				paras[index] = new SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAE4AYQBtAGUA"), model.PaperTemplateName);
				index++;
			}
			if(model.PaperScore != null)
			{
				strSql.Append(StringUtil.FromBase64Text("UABhAHAAZQByAFMAYwBvAHIAZQA9AEAAUABhAHAAZQByAFMAYwBvAHIAZQAsAA=="));
				paras[index] = new SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIAUwBjAG8AcgBlAA=="), model.PaperScore);
				index++;
			}
			if(model.ExamTimeLength != null)
			{
				strSql.Append(StringUtil.FromBase64Text("RQB4AGEAbQBUAGkAbQBlAEwAZQBuAGcAdABoAD0AQABFAHgAYQBtAFQAaQBtAGUATABlAG4AZwB0AGgA"));
				paras[index] = new SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFQAaQBtAGUATABlAG4AZwB0AGgA"), model.ExamTimeLength);
				index++;
			}
			if(model.QuestionTypes != null)
			{
				strSql.Append(StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAcwA9AEAAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAcwAsAA=="));
				paras[index] = new SqlParameter(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBzAA=="), model.QuestionTypes);
				index++;
			}
			if(model.QuestionNum != null)
			{
				strSql.Append(StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAE4AdQBtAD0AQABRAHUAZQBzAHQAaQBvAG4ATgB1AG0ALAA="));
				paras[index] = new SqlParameter(StringUtil.FromBase64Text("QABRAHUAZQBzAHQAaQBvAG4ATgB1AG0A"), model.QuestionNum);
				index++;
			}
			if(model.TypeScores != null)
			{
				strSql.Append(StringUtil.FromBase64Text("VAB5AHAAZQBTAGMAbwByAGUAcwA9AEAAVAB5AHAAZQBTAGMAbwByAGUAcwAsAA=="));
				paras[index] = new SqlParameter(StringUtil.FromBase64Text("QABUAHkAcABlAFMAYwBvAHIAZQBzAA=="), model.TypeScores);
				index++;
			}
			if(model.TypeMemos != null)
			{
				strSql.Append(StringUtil.FromBase64Text("VAB5AHAAZQBNAGUAbQBvAHMAPQBAAFQAeQBwAGUATQBlAG0AbwBzACwA"));
				paras[index] = new SqlParameter(StringUtil.FromBase64Text("QABUAHkAcABlAE0AZQBtAG8AcwA="), model.TypeMemos);
				index++;
			}
			if(model.EnableCustomScores != null)
			{
				strSql.Append(StringUtil.FromBase64Text("RQBuAGEAYgBsAGUAQwB1AHMAdABvAG0AUwBjAG8AcgBlAHMAPQBAAEUAbgBhAGIAbABlAEMAdQBzAHQAbwBtAFMAYwBvAHIAZQBzACwA"));
				paras[index] = new SqlParameter(StringUtil.FromBase64Text("QABFAG4AYQBiAGwAZQBDAHUAcwB0AG8AbQBTAGMAbwByAGUAcwA="), model.EnableCustomScores);
				index++;
			}
			if(model.CustomProperties != null)
			{
				strSql.Append(StringUtil.FromBase64Text("QwB1AHMAdABvAG0AUAByAG8AcABlAHIAdABpAGUAcwA9AEAAQwB1AHMAdABvAG0AUAByAG8AcABlAHIAdABpAGUAcwAsAA=="));
				paras[index] = new SqlParameter(StringUtil.FromBase64Text("QABDAHUAcwB0AG8AbQBQAHIAbwBwAGUAcgB0AGkAZQBzAA=="), model.CustomProperties);
				index++;
			}
			if(model.WrongScores != null)
			{
				strSql.Append(StringUtil.FromBase64Text("VwByAG8AbgBnAFMAYwBvAHIAZQBzAD0AQABXAHIAbwBuAGcAUwBjAG8AcgBlAHMALAA="));
				paras[index] = new SqlParameter(StringUtil.FromBase64Text("QABXAHIAbwBuAGcAUwBjAG8AcgBlAHMA"), model.WrongScores);
				index++;
			}
			if(model.EmptyScores != null)
			{
				strSql.Append(StringUtil.FromBase64Text("RQBtAHAAdAB5AFMAYwBvAHIAZQBzAD0AQABFAG0AcAB0AHkAUwBjAG8AcgBlAHMALAA="));
				paras[index] = new SqlParameter(StringUtil.FromBase64Text("QABFAG0AcAB0AHkAUwBjAG8AcgBlAHMA"), model.EmptyScores);
				index++;
			}
			if(model.ComputerMarks != null)
			{
				strSql.Append(StringUtil.FromBase64Text("QwBvAG0AcAB1AHQAZQByAE0AYQByAGsAcwA9AEAAQwBvAG0AcAB1AHQAZQByAE0AYQByAGsAcwAsAA=="));
				paras[index] = new SqlParameter(StringUtil.FromBase64Text("QABDAG8AbQBwAHUAdABlAHIATQBhAHIAawBzAA=="), model.ComputerMarks);
				index++;
			}
			if(model.ScoreRules != null)
			{
				strSql.Append(StringUtil.FromBase64Text("UwBjAG8AcgBlAFIAdQBsAGUAcwA9AEAAUwBjAG8AcgBlAFIAdQBsAGUAcwAsAA=="));
				paras[index] = new SqlParameter(StringUtil.FromBase64Text("QABTAGMAbwByAGUAUgB1AGwAZQBzAA=="), model.ScoreRules);
				index++;
			}
			strSql.Remove(strSql.Length - 1, 1);
			strSql.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
			strSql.Append(StringUtil.FromBase64Text("IABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAEkARAA9AEAAUABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBJAEQASABpAGQAZQA="));
			paras[index] = new SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAEkARABIAGkAZABlAA=="), model.PaperTemplateIDHide);
			index++;

			int result;
			if(trans != null)
				result = App.Data2.SqlHelper.ExecuteNonQuery( trans, CommandType.Text, strSql.ToString(), paras );
			else if(conn != null)
				result = App.Data2.SqlHelper.ExecuteNonQuery( conn, CommandType.Text, strSql.ToString(), paras );
			else
				result = App.Data2.SqlHelper.ExecuteNonQuery( App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, strSql.ToString(), paras );
			if(result != 1)
				return StringUtil.FromBase64Text("");
			return "";
		}
		#endregion

		#region Transaction check
		public string RequireTransaction( System.Data.SqlClient.SqlTransaction trans, string paperTemplateID, string value )
		{
			if( trans == null ) throw new ArgumentNullException(StringUtil.FromBase64Text(""));
			return "";
		}

		#endregion

		#region Delete record

		/// <summary>Delete a PaperTemplateID Records for matching</summary>
		public string DeleteTemplate( string paperTemplateID )
		{
			System.Data.SqlClient.SqlConnection conn = App.Data2.SqlHelper.CreateConnection();
			System.Data.SqlClient.SqlTransaction trans = null;
			
			try
		    {
		        conn.Open();
				trans = conn.BeginTransaction();
				string strret = DeleteTemplate(trans,paperTemplateID);
				if( String.IsNullOrEmpty( strret ))
					trans.Commit();
				else
					trans.Rollback();
				return strret;
		    }
		    catch (Exception ex)
		    {
				if( trans != null )
					trans.Rollback();
				return ex.Message;
		    }
		    finally
		    {
		        conn.Close();
		    }			
		}
 
		public string DeleteTemplate( System.Data.SqlClient.SqlTransaction trans, string paperTemplateID )
		{
			if( trans == null ) throw new ArgumentNullException(StringUtil.FromBase64Text("")); 
			
			string strret = EmptyCommand(trans,paperTemplateID);
			if( !String.IsNullOrEmpty( strret ))
				return strret;

			StringBuilder whereSql = new StringBuilder();
			SqlParameter[] paras = new SqlParameter[1];
			whereSql.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAFAAYQBwAGUAcgBUAGUAbQBwAGwAYQB0AGUASQBEAD0AQABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAEkARAAgAA=="));
			paras[0]=new SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAEkARAA="),paperTemplateID);
			if( whereSql.Length>1 )
				whereSql.Remove(0,4);
			whereSql.Insert(0,StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4ARABfAFAAYQBwAGUAcgBUAGUAbQBwAGwAYQB0AGUAIAB3AGgAZQByAGUAIAA="));
			App.Data2.SqlHelper.ExecuteNonQuery(trans, CommandType.Text, whereSql.ToString(), paras);
			return "";
		}

		#endregion

		#region Update the state of the record

		/// <summary> Sets or clears the state flag of the record matching the PaperTemplateID</summary>
		public string UpdateTemplateState( System.Data.SqlClient.SqlTransaction trans, string paperTemplateID,	string stateId )
		{
			StringBuilder strSql=new StringBuilder();
			int state = int.Parse( stateId );
			strSql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARABfAFAAYQBwAGUAcgBUAGUAbQBwAGwAYQB0AGUAIABzAGUAdAAgAHMAdABhAHQAZQBpAGQAPQBzAHQAYQB0AGUAaQBkACsAKAA=") + state + StringUtil.FromBase64Text("KQAgAHcAaABlAHIAZQAgAA=="));
			SqlParameter[] paras = new SqlParameter[1];
			if( state < 0 )
			{
				strSql.Append(StringUtil.FromBase64Text("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA") + (-state) + StringUtil.FromBase64Text("KQA9AA==") + (-state));
			}
			else
			{
				strSql.Append(StringUtil.FromBase64Text("KABzAHQAYQB0AGUAaQBkACAAJgAgAA==") + state + StringUtil.FromBase64Text("KQA8AD4A") + state);
			}
			strSql.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAFAAYQBwAGUAcgBUAGUAbQBwAGwAYQB0AGUASQBEAD0AQABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAEkARAA="));
			paras[0] = new SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAEkARAA="),paperTemplateID);
			if( trans == null )
				App.Data2.SqlHelper.ExecuteNonQuery(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, strSql.ToString(), paras);
			else
				App.Data2.SqlHelper.ExecuteNonQuery(trans, CommandType.Text, strSql.ToString(), paras);
			return "";
		}

		#endregion	
 
		#region Acquire the model object 

		/// <summary>
		/// Accordingto the PaperTemplateID of the matching access to model object
		/// </summary>
		public Models.PaperTemplateInfo GetTemplate( System.Data.SqlClient.SqlTransaction trans, string paperTemplateID )
		{
			string strSql=StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAEkARAAsAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACwAUABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBOAGEAbQBlACwAUABhAHAAZQByAFMAYwBvAHIAZQAsAEUAeABhAG0AVABpAG0AZQBMAGUAbgBnAHQAaAAsAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAHMALABRAHUAZQBzAHQAaQBvAG4ATgB1AG0ALABUAHkAcABlAFMAYwBvAHIAZQBzACwAVAB5AHAAZQBNAGUAbQBvAHMALABFAG4AYQBiAGwAZQBDAHUAcwB0AG8AbQBTAGMAbwByAGUAcwAsAEMAdQBzAHQAbwBtAFAAcgBvAHAAZQByAHQAaQBlAHMALABXAHIAbwBuAGcAUwBjAG8AcgBlAHMALABFAG0AcAB0AHkAUwBjAG8AcgBlAHMALABDAG8AbQBwAHUAdABlAHIATQBhAHIAawBzACwAUwBjAG8AcgBlAFIAdQBsAGUAcwAgAGYAcgBvAG0AIABTAE4ARABfAFAAYQBwAGUAcgBUAGUAbQBwAGwAYQB0AGUAIABwAHQAIAB3AGgAZQByAGUAIABwAGEAcABlAHIAVABlAG0AcABsAGEAdABlAEkARAA9AEAAUABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBJAEQA");
			SqlParameter[] paras = new SqlParameter[1];
			paras[0]=new SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAEkARAA="),paperTemplateID);
			System.Data.SqlClient.SqlDataReader objDataReader=null;
			Models.PaperTemplateInfo model=new Models.PaperTemplateInfo();
			try
			{
				objDataReader = ( trans == null ) ? 
					App.Data2.SqlHelper.ExecuteReader(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, strSql, paras) :
					App.Data2.SqlHelper.ExecuteReader(trans, CommandType.Text, strSql, paras);
				if(objDataReader.Read() )
				{
					model.PaperTemplateID=objDataReader[StringUtil.FromBase64Text("UABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBJAEQA")].ToString();
					model.DifficultyID=objDataReader[StringUtil.FromBase64Text("RABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA")].ToString();
					model.PaperTemplateName=objDataReader[StringUtil.FromBase64Text("UABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBOAGEAbQBlAA==")].ToString();
					model.PaperScore=objDataReader[StringUtil.FromBase64Text("UABhAHAAZQByAFMAYwBvAHIAZQA=")].ToString();
					model.ExamTimeLength=objDataReader[StringUtil.FromBase64Text("RQB4AGEAbQBUAGkAbQBlAEwAZQBuAGcAdABoAA==")].ToString();
					model.QuestionTypes=objDataReader[StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAcwA=")].ToString();
					model.QuestionNum=objDataReader[StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAE4AdQBtAA==")].ToString();
					model.TypeScores=objDataReader[StringUtil.FromBase64Text("VAB5AHAAZQBTAGMAbwByAGUAcwA=")].ToString();
					model.TypeMemos=objDataReader[StringUtil.FromBase64Text("VAB5AHAAZQBNAGUAbQBvAHMA")].ToString();
					model.EnableCustomScores=objDataReader[StringUtil.FromBase64Text("RQBuAGEAYgBsAGUAQwB1AHMAdABvAG0AUwBjAG8AcgBlAHMA")].ToString();
					model.CustomProperties=objDataReader[StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAE4AdQBtAA==")].ToString();
					model.WrongScores=objDataReader[StringUtil.FromBase64Text("VwByAG8AbgBnAFMAYwBvAHIAZQBzAA==")].ToString();
					model.EmptyScores=objDataReader[StringUtil.FromBase64Text("RQBtAHAAdAB5AFMAYwBvAHIAZQBzAA==")].ToString();
					model.ComputerMarks=objDataReader[StringUtil.FromBase64Text("QwBvAG0AcAB1AHQAZQByAE0AYQByAGsAcwA=")].ToString();
					model.ScoreRules=objDataReader[StringUtil.FromBase64Text("UwBjAG8AcgBlAFIAdQBsAGUAcwA=")].ToString();
				}
			} 
			finally {if(objDataReader!=null)objDataReader.Close();}
			return model;
		}
		#endregion

			
		#region Calculate the total number of matching recording the 
		/// <summary>
		/// According to specified conditioning counts the total number of records
		/// </summary>
		/// <param name="whereSql">The filter conditions</param>
		/// <param name="paras">SqlParameter array of parameter object</param>
		/// <returns>A numerical value</returns>
		public string CountTemplates( System.Data.SqlClient.SqlTransaction trans, string whereSql, System.Data.SqlClient.SqlParameter[] paras )
		{
			return ( trans == null ) ? (App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBQAGEAcABlAHIAVABlAG0AcABsAGEAdABlACAAcAB0AA==") 
					+ (String.IsNullOrEmpty(whereSql) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereSql), paras) ?? 0).ToString() : 
				(App.Data2.SqlHelper.ExecuteScalar(trans, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBQAGEAcABlAHIAVABlAG0AcABsAGEAdABlACAAcAB0AA==") 
					+ (String.IsNullOrEmpty(whereSql) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereSql), paras) ?? 0).ToString();
		}
 
		/// <summary>
		/// According to specified conditioning counts the total number of records
		/// </summary>
		/// <param name="whereSql">The filter conditions</param>
		/// <returns>A numerical value</returns>
		public string CountTemplates( System.Data.SqlClient.SqlTransaction trans, string whereSql )
		{
			return ( trans == null ) ? (App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBQAGEAcABlAHIAVABlAG0AcABsAGEAdABlACAAcAB0AA==") 
					+ (String.IsNullOrEmpty(whereSql) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereSql)) ?? 0).ToString() : 
				(App.Data2.SqlHelper.ExecuteScalar(trans, CommandType.Text, StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAEQAXwBQAGEAcABlAHIAVABlAG0AcABsAGEAdABlACAAcAB0AA==") 
					+ (String.IsNullOrEmpty(whereSql) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereSql)) ?? 0).ToString();
		}
		#endregion
		
		#region According to the filter conditions in the order of the list data returns DataReader
		/// <summary>
		/// According to the filter conditions in the order of the list data returns DataReader
		/// </summary>
		public SqlDataReader QueryTemplates( System.Data.SqlClient.SqlTransaction trans, 
				string fldName, string tblName, 
				string whereSql, System.Data.SqlClient.SqlParameter[] paras )
		{
			return ( trans == null ) ? 
				App.Data2.SqlHelper.ExecuteReader(App.Data2.SqlHelper.GetConnectionString(),CommandType.Text,StringUtil.FromBase64Text("")
				+ fldName+StringUtil.FromBase64Text("IABmAHIAbwBtACAA")+tblName+ 
				(String.IsNullOrEmpty(whereSql) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereSql) ,paras) : 
				App.Data2.SqlHelper.ExecuteReader(trans,CommandType.Text,StringUtil.FromBase64Text("")+ fldName+StringUtil.FromBase64Text("IABmAHIAbwBtACAA")	+tblName+ (String.IsNullOrEmpty(whereSql) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereSql) ,paras);
		}
		/// <summary>
		/// Executes the query and returns a DataReader
		/// </summary>
		public SqlDataReader QueryTemplates( System.Data.SqlClient.SqlTransaction trans, string strSql, 
			System.Data.SqlClient.SqlParameter[] paras )
		{
			return ( trans == null ) ?
				App.Data2.SqlHelper.ExecuteReader
					(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, strSql, paras ) 
				:
				App.Data2.SqlHelper.ExecuteReader
					(trans,CommandType.Text, strSql, paras );
		} 
		
		/// <summary>
		/// Executes the query and returns a DataReader
		/// </summary>
		public SqlDataReader QueryTemplates( System.Data.SqlClient.SqlTransaction trans, string strSql )
		{
			return ( trans == null ) ?
				App.Data2.SqlHelper.ExecuteReader(App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, strSql ):
				App.Data2.SqlHelper.ExecuteReader(trans,CommandType.Text, strSql );
		} 
		
		#endregion
 
		#region Executes the query and returns the first value
		/// <summary>
		/// Executes the query and returns the first value
		/// </summary>
		public Object ExecuteScalarQuery( System.Data.SqlClient.SqlTransaction trans, string strSql, 
			System.Data.SqlClient.SqlParameter[] paras ) 
		{
			return  (trans == null) ?
				App.Data2.SqlHelper.ExecuteScalar
				( App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, strSql, paras ) : 
				App.Data2.SqlHelper.ExecuteScalar
				( trans, CommandType.Text, strSql, paras );
		}
		#endregion
 
		#region Executes the query and returns the first value
		/// <summary>
		/// Executes the query and returns the first value
		/// </summary>
		public Object ExecuteScalarQuery( System.Data.SqlClient.SqlTransaction trans, string strSql )
		{
			return  (trans == null) ?
				App.Data2.SqlHelper.ExecuteScalar
				( App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, strSql ) : 
				App.Data2.SqlHelper.ExecuteScalar
				( trans, CommandType.Text, strSql );
		}
		#endregion
 
		#region According to the filter conditions in the order of the list data returns DataSet
		/// <summary>
		/// According to the filter conditions in the order of the list data returns DataSet
		/// </summary>
		
		public DataSet FillTemplates( System.Data.SqlClient.SqlTransaction trans, 
				string fldName, string tblName, 
				string whereSql, System.Data.SqlClient.SqlParameter[] paras, 
				int pageIndex, int pageSize, string orderby, App.Data2.Level level )
		{
			string newString = App.Data2.QueryScripts.BuildSortedPagedQuery(tblName,fldName,
				whereSql,pageIndex,pageSize,orderby,level); 
			return this.FillTemplates( trans, newString, paras ); 
		}

		public DataSet FillTemplates( System.Data.SqlClient.SqlTransaction trans, 
				string fldName, string tblName, 
				string whereSql, System.Data.SqlClient.SqlParameter[] paras, 
				int pageIndex, int pageSize, string orderby )
		{
			string newString = App.Data2.QueryScripts.BuildPagedQuery(tblName,fldName,
				whereSql,pageIndex,pageSize,orderby); 
			return this.FillTemplates( trans, newString, paras ); 
		}
 
		public DataSet FillTemplates( System.Data.SqlClient.SqlTransaction trans, 
				string fldName, string tblName, 
				string whereSql, System.Data.SqlClient.SqlParameter[] paras )
		{
			return  (trans == null) ?
				App.Data2.SqlHelper.ExecuteDataset
				( App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, StringUtil.FromBase64Text("")
				+ fldName+StringUtil.FromBase64Text("IABmAHIAbwBtACAA")+tblName+ 
				(String.IsNullOrEmpty(whereSql) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereSql) ,paras ) : 
				App.Data2.SqlHelper.ExecuteDataset
				( trans, CommandType.Text, StringUtil.FromBase64Text("")+ fldName+StringUtil.FromBase64Text("IABmAHIAbwBtACAA")	+tblName+ (String.IsNullOrEmpty(whereSql) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereSql) ,paras);
		}

		#endregion
 
		#region According to the filter conditions in the order of the list data returns DataSet
		/// <summary>
		/// According to the filter conditions in the order of the list data returns DataSet
		/// </summary>
		
		public DataSet FillTemplates( System.Data.SqlClient.SqlTransaction trans, string strSql, 
			System.Data.SqlClient.SqlParameter[] paras )
		{	
			return  (trans == null) ?
				App.Data2.SqlHelper.ExecuteDataset
				( App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, strSql, paras ) : 
				App.Data2.SqlHelper.ExecuteDataset
				( trans, CommandType.Text, strSql, paras );
	
		}

		#endregion
 
		#region According to the filter conditions in the order of the list data returns DataSet
		/// <summary>
		/// According to the filter conditions in the order of the list data returns DataSet
		/// </summary>
		
		public DataSet FillTemplates( System.Data.SqlClient.SqlTransaction trans, 
				string fldName, string tblName, 
				string whereSql, System.Data.SqlClient.SqlParameter[] paras,
				string orderby  )
		{
			return  (trans == null) ?
				App.Data2.SqlHelper.ExecuteDataset
				( App.Data2.SqlHelper.GetConnectionString(), CommandType.Text, StringUtil.FromBase64Text("")
				+ fldName+StringUtil.FromBase64Text("IABmAHIAbwBtACAA")+tblName+ 
				(String.IsNullOrEmpty(whereSql) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereSql) + 
				(String.IsNullOrEmpty(orderby) ? "" : StringUtil.FromBase64Text("IABvAHIAZABlAHIAIABiAHkAIAA=") + orderby),paras ) : 
				App.Data2.SqlHelper.ExecuteDataset
				( trans, CommandType.Text, StringUtil.FromBase64Text("")+ fldName+StringUtil.FromBase64Text("IABmAHIAbwBtACAA")	+tblName+ (String.IsNullOrEmpty(whereSql) ? "" : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + whereSql) + 
					(String.IsNullOrEmpty(orderby) ? "" : StringUtil.FromBase64Text("IABvAHIAZABlAHIAIABiAHkAIAA=") + orderby),paras);
		}

		#endregion
 
		#region According to the filter conditions in the order of the list data returns DataSet
		/// <summary>
		/// According to the filter conditions in the order of the list data returns DataSet
		/// </summary>
		
		public DataSet FillTemplates( System.Data.SqlClient.SqlTransaction trans, string strSql, 
			System.Data.SqlClient.SqlParameter[] paras, string orderby )
		{	
			return  (trans == null) ?
			App.Data2.SqlHelper.ExecuteDataset
				( App.Data2.SqlHelper.GetConnectionString(), CommandType.Text,	strSql 
				+ (String.IsNullOrEmpty(orderby) ? "" : StringUtil.FromBase64Text("IABvAHIAZABlAHIAIABiAHkAIAA=") + orderby), paras ) : 
				App.Data2.SqlHelper.ExecuteDataset
				( trans, CommandType.Text, strSql + (String.IsNullOrEmpty(orderby) ? "" : StringUtil.FromBase64Text("IABvAHIAZABlAHIAIABiAHkAIAA=") + orderby),paras);
	
		}

		#endregion

		#region List data presented in accordance with the filter conditions in DataSet form
		/// <summary>
		/// List data presented in accordance with the filter conditions in DataSet form
		/// </summary>
		
		public DataSet FillTemplatesPage( System.Data.SqlClient.SqlTransaction trans, 
				string fldName, string tblName, 
				string whereSql, System.Data.SqlClient.SqlParameter[] paras, 
				int pageIndex, int pageSize, string searchText )
		{
			string newString = App.Data2.QueryScripts.BuildSearchQuery(tblName,fldName,
				whereSql,pageIndex,pageSize,searchText);
			return this.FillTemplates( trans, newString , paras );
		}
		
		#endregion 
		
		#region Single query
		/// <summary>
		/// Single query method
		/// </summary>
		/// <param name="keyValue">The query keywords</param>
		/// <returns>An empty string</returns>
		public string EmptyCommand( System.Data.SqlClient.SqlTransaction trans, string keyValue )
		{
			return "";
		}
		#endregion			

		#region Uniqueness of the test
		/// <summary>
		/// Uniqueness of the test
		/// </summary>
		/// <returns>A message when a matching record exists, otherwise an empty string</returns>
		public string CheckTemplateAvailable( System.Data.SqlClient.SqlTransaction trans, Models.PaperTemplateInfo model )
		{
			string strSql=StringUtil.FromBase64Text("UABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBJAEQAPQBAAFAAYQBwAGUAcgBUAGUAbQBwAGwAYQB0AGUASQBEAA==");
			SqlParameter[] paras = new SqlParameter[1];
			paras[0] = new SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAEkARAA="),SqlDbType.Int);
			paras[0].Value = model.PaperTemplateID;
			if(CountTemplates( trans, strSql ,paras )!=StringUtil.FromBase64Text("MAA="))
				return StringUtil.FromBase64Text("");
			else 
				return "";
		}

		/// <summary>
		/// Uniqueness of the test
		/// </summary>
		/// <returns>A message when another record has the same PaperTemplateID, otherwise an empty string</returns>
		public string ValidateTemplateId( System.Data.SqlClient.SqlTransaction trans, Models.PaperTemplateInfo model )
		{
			string strSql=StringUtil.FromBase64Text("UABhAHAAZQByAFQAZQBtAHAAbABhAHQAZQBJAEQAPQBAAFAAYQBwAGUAcgBUAGUAbQBwAGwAYQB0AGUASQBEACAAYQBuAGQAIABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAEkARAA8AD4AQABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAEkARABIAGkAZABlAA==");
			SqlParameter[] paras = new SqlParameter[2];
			paras[0] = new SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAEkARAA="),SqlDbType.Int);
			paras[0].Value = model.PaperTemplateID;
			paras[1] = new SqlParameter(StringUtil.FromBase64Text("QABQAGEAcABlAHIAVABlAG0AcABsAGEAdABlAEkARABIAGkAZABlAA=="),SqlDbType.Int);
			paras[1].Value = model.PaperTemplateIDHide;
			if(CountTemplates( trans, strSql , paras )!=StringUtil.FromBase64Text("MAA="))
				return StringUtil.FromBase64Text("");
			else 
				return "";
		}
		#endregion   

		#region The names ExamMarking.TemplateDataAccess calls these members by
		public string GetNewId( System.Data.SqlClient.SqlTransaction trans ) { return GetNextTemplateId( trans ); }
		public string ValidateInsert( System.Data.SqlClient.SqlTransaction trans, Models.PaperTemplateInfo model ) { return CheckTemplateAvailable( trans, model ); }
		public string Insert( System.Data.SqlClient.SqlTransaction trans, System.Data.SqlClient.SqlConnection conn, Models.PaperTemplateInfo model ) { return InsertTemplate( trans, conn, model ); }
		public string ValidateUpdate( System.Data.SqlClient.SqlTransaction trans, Models.PaperTemplateInfo model ) { return ValidateTemplateId( trans, model ); }
		public string Update( System.Data.SqlClient.SqlTransaction trans, System.Data.SqlClient.SqlConnection conn, Models.PaperTemplateInfo model ) { return UpdateTemplate( trans, conn, model ); }
		public string ChangeId( System.Data.SqlClient.SqlTransaction trans, string paperTemplateID, string value ) { return RequireTransaction( trans, paperTemplateID, value ); }
		public string Delete( string paperTemplateID ) { return DeleteTemplate( paperTemplateID ); }
		public Models.PaperTemplateInfo Load( System.Data.SqlClient.SqlTransaction trans, string paperTemplateID ) { return GetTemplate( trans, paperTemplateID ); }
		public string Count( System.Data.SqlClient.SqlTransaction trans, string whereSql, System.Data.SqlClient.SqlParameter[] paras ) { return CountTemplates( trans, whereSql, paras ); }
		public DataSet Query( System.Data.SqlClient.SqlTransaction trans, string fldName, string tblName, string whereSql, System.Data.SqlClient.SqlParameter[] paras, int pageIndex, int pageSize, string orderby, App.Data2.Level level ) { return FillTemplates( trans, fldName, tblName, whereSql, paras, pageIndex, pageSize, orderby, level ); }
		public DataSet Query( System.Data.SqlClient.SqlTransaction trans, string fldName, string tblName, string whereSql, System.Data.SqlClient.SqlParameter[] paras ) { return FillTemplates( trans, fldName, tblName, whereSql, paras ); }
		public DataSet Query( System.Data.SqlClient.SqlTransaction trans, string fldName, string tblName, string whereSql, System.Data.SqlClient.SqlParameter[] paras, string orderby ) { return FillTemplates( trans, fldName, tblName, whereSql, paras, orderby ); }
		public DataSet Query( System.Data.SqlClient.SqlTransaction trans, string strSql, System.Data.SqlClient.SqlParameter[] paras ) { return FillTemplates( trans, strSql, paras ); }
		public DataSet QueryPaged( System.Data.SqlClient.SqlTransaction trans, string fldName, string tblName, string whereSql, System.Data.SqlClient.SqlParameter[] paras, int pageIndex, int pageSize, string searchText ) { return FillTemplatesPage( trans, fldName, tblName, whereSql, paras, pageIndex, pageSize, searchText ); }
		#endregion
	}
}
