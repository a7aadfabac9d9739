using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using System.Web;
using Models2;
using App.Data;
using System.Web.Configuration;

///<summary>
///新闻管理类
///</summary>
namespace DataAccess2
{
	public class NewsService
	{
		#region automake method
		/////<summary>
		/////获得下一个排序号
		/////</summary>
		public string GetNextSortNum()
		{
			string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4ASQBfAE4AZQB3AHMAIABuAHMA");
			object result=SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
			return result.ToString();

		}

		public string ExecuteBlankQuery()
		{
			string sql = TextCodec.DecodeBase64("");
			object result=SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, sql);
			return result.ToString();

		}

		/////<summary>
		/////新增一条数据
		/////</summary>
		public string SaveNews(Shipment news)
		{
        	SqlConnection connection = SqlHelper.CreateConnection();
        	try
        	{
            	connection.Open();
           	 return SaveNews(connection, news);
        	}
        		catch (Exception ex)
        		{
            		return TextCodec.DecodeBase64("") + ex.Message;
        		}
        	finally
        	{
            	connection.Close();
 
        	} 
		}

		/////<summary>
		/////新增一条数据
		/////</summary>
		public string SaveNews(SqlConnection connection, Shipment news)
		{
			StringBuilder columns = new StringBuilder();
			StringBuilder values=new StringBuilder();
			columns.Append(TextCodec.DecodeBase64("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
			columns.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEkAXwBOAGUAdwBzACgA"));
			values.Append(TextCodec.DecodeBase64(""));
			SqlParameter[] parameters=new SqlParameter[13];
			int index=0;
			if (!string.IsNullOrEmpty(news.NewsTitle))
			{
				columns.Append(TextCodec.DecodeBase64(""));
				values.Append(TextCodec.DecodeBase64("QABOAGUAdwBzAFQAaQB0AGwAZQAsAA=="));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABOAGUAdwBzAFQAaQB0AGwAZQA="), news.NewsTitle);
			}
			if (!string.IsNullOrEmpty(news.AllowComments))
			{
				columns.Append(TextCodec.DecodeBase64("QQBsAGwAbwB3AEMAbwBtAG0AZQBuAHQAcwAsAA=="));
				values.Append(TextCodec.DecodeBase64(""));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64(""), news.AllowComments);
			}
			if (!string.IsNullOrEmpty(news.NeedCheck))
			{
				columns.Append(TextCodec.DecodeBase64(""));
				values.Append(TextCodec.DecodeBase64("QABOAGUAZQBkAEMAaABlAGMAawAsAA=="));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABOAGUAZQBkAEMAaABlAGMAawA="), news.NeedCheck);
			}
			if (!string.IsNullOrEmpty(news.ViewUsers))
			{
				columns.Append(TextCodec.DecodeBase64("VgBpAGUAdwBVAHMAZQByAHMALAA="));
				values.Append(TextCodec.DecodeBase64("QABWAGkAZQB3AFUAcwBlAHIAcwAsAA=="));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABWAGkAZQB3AFUAcwBlAHIAcwA="), news.ViewUsers);
			}
			if (!string.IsNullOrEmpty(news.NewsContent))
			{
				columns.Append(TextCodec.DecodeBase64(""));
				values.Append(TextCodec.DecodeBase64("QABOAGUAdwBzAEMAbwBuAHQAZQBuAHQALAA="));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABOAGUAdwBzAEMAbwBuAHQAZQBuAHQA"), news.NewsContent);
			}
			if (!string.IsNullOrEmpty(news.Attachment))
			{
				columns.Append(TextCodec.DecodeBase64("QQB0AHQAYQBjAGgAbQBlAG4AdAAsAA=="));
				values.Append(TextCodec.DecodeBase64(""));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABBAHQAdABhAGMAaABtAGUAbgB0AA=="), news.Attachment);
			}
			if (!string.IsNullOrEmpty(news.CheckUserId))
			{
				columns.Append(TextCodec.DecodeBase64("QwBoAGUAYwBrAFUAcwBlAHIASQBEACwA"));
				values.Append(TextCodec.DecodeBase64("QABDAGgAZQBjAGsAVQBzAGUAcgBJAEQALAA="));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABDAGgAZQBjAGsAVQBzAGUAcgBJAEQA"), news.CheckUserId);
			}
			if (!string.IsNullOrEmpty(news.IsCheck))
			{
				columns.Append(TextCodec.DecodeBase64("SQBzAEMAaABlAGMAawAsAA=="));
				values.Append(TextCodec.DecodeBase64(""));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABJAHMAQwBoAGUAYwBrAA=="), news.IsCheck);
			}
			if (!string.IsNullOrEmpty(news.SortNum))
			{
				columns.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQAsAA=="));
				values.Append(TextCodec.DecodeBase64(""));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), news.SortNum);
			}
			if (!string.IsNullOrEmpty(news.IsTop))
			{
				columns.Append(TextCodec.DecodeBase64(""));
				values.Append(TextCodec.DecodeBase64("QABJAHMAVABvAHAALAA="));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABJAHMAVABvAHAA"), news.IsTop);
			}
			if (!string.IsNullOrEmpty(news.AddUserId))
			{
				columns.Append(TextCodec.DecodeBase64("QQBkAGQAVQBzAGUAcgBJAEQALAA="));
				values.Append(TextCodec.DecodeBase64("QABBAGQAZABVAHMAZQByAEkARAAsAA=="));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABBAGQAZABVAHMAZQByAEkARAA="), news.AddUserId);
			}
			if (!string.IsNullOrEmpty(news.InTime))
			{
				columns.Append(TextCodec.DecodeBase64("SQBuAFQAaQBtAGUALAA="));
				values.Append(TextCodec.DecodeBase64("QABJAG4AVABpAG0AZQAsAA=="));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABJAG4AVABpAG0AZQA="), news.InTime);
			}
			else
			{
				columns.Append(TextCodec.DecodeBase64("SQBuAFQAaQBtAGUALAA="));
				values.Append(TextCodec.DecodeBase64("RwBFAFQARABBAFQARQAoACkALAA="));
			}
			columns.Remove(columns.Length-1,1);
			values.Remove(values.Length-1,1);
			columns.Append(TextCodec.DecodeBase64("KQA="));
			values.Append(TextCodec.DecodeBase64("KQA="));
			values.Append(TextCodec.DecodeBase64("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));
			string sql = string.Concat(columns.ToString(), values.ToString());
		object result = SqlHelper.ExecuteScalar(connection, CommandType.Text, sql, parameters);
		string newsId = result.ToString();
		if(WebHelpers.IsNumericAtMost(newsId,0))
			return TextCodec.DecodeBase64("");
		else
			return newsId;
	}
		
		/////<summary>
		/////使用事务新增一条数据
		/////</summary>
		public string SaveNews(SqlTransaction transaction, Shipment news)
		{
			StringBuilder columns = new StringBuilder();
			StringBuilder values=new StringBuilder();
			columns.Append(TextCodec.DecodeBase64("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
			columns.Append(TextCodec.DecodeBase64("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAEkAXwBOAGUAdwBzACgA"));
			values.Append(TextCodec.DecodeBase64(""));
			SqlParameter[] parameters=new SqlParameter[13];
			int index=0;
			if(!string.IsNullOrEmpty(news.NewsTitle))
			{
				columns.Append(TextCodec.DecodeBase64(""));
				values.Append(TextCodec.DecodeBase64("QABOAGUAdwBzAFQAaQB0AGwAZQAsAA=="));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABOAGUAdwBzAFQAaQB0AGwAZQA="), news.NewsTitle);
			}
			if(!string.IsNullOrEmpty(news.AllowComments))
			{
				columns.Append(TextCodec.DecodeBase64("QQBsAGwAbwB3AEMAbwBtAG0AZQBuAHQAcwAsAA=="));
				values.Append(TextCodec.DecodeBase64(""));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64(""), news.AllowComments);
			}
			if(!string.IsNullOrEmpty(news.NeedCheck))
			{
				columns.Append(TextCodec.DecodeBase64(""));
				values.Append(TextCodec.DecodeBase64("QABOAGUAZQBkAEMAaABlAGMAawAsAA=="));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABOAGUAZQBkAEMAaABlAGMAawA="), news.NeedCheck);
			}
			if(!string.IsNullOrEmpty(news.ViewUsers))
			{
				columns.Append(TextCodec.DecodeBase64("VgBpAGUAdwBVAHMAZQByAHMALAA="));
				values.Append(TextCodec.DecodeBase64("QABWAGkAZQB3AFUAcwBlAHIAcwAsAA=="));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABWAGkAZQB3AFUAcwBlAHIAcwA="), news.ViewUsers);
			}
			if(!string.IsNullOrEmpty(news.NewsContent))
			{
				columns.Append(TextCodec.DecodeBase64(""));
				values.Append(TextCodec.DecodeBase64("QABOAGUAdwBzAEMAbwBuAHQAZQBuAHQALAA="));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABOAGUAdwBzAEMAbwBuAHQAZQBuAHQA"), news.NewsContent);
			}
			if(!string.IsNullOrEmpty(news.Attachment))
			{
				columns.Append(TextCodec.DecodeBase64("QQB0AHQAYQBjAGgAbQBlAG4AdAAsAA=="));
				values.Append(TextCodec.DecodeBase64(""));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABBAHQAdABhAGMAaABtAGUAbgB0AA=="), news.Attachment);
			}
			if(!string.IsNullOrEmpty(news.CheckUserId))
			{
				columns.Append(TextCodec.DecodeBase64("QwBoAGUAYwBrAFUAcwBlAHIASQBEACwA"));
				values.Append(TextCodec.DecodeBase64("QABDAGgAZQBjAGsAVQBzAGUAcgBJAEQALAA="));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABDAGgAZQBjAGsAVQBzAGUAcgBJAEQA"), news.CheckUserId);
			}
			if(!string.IsNullOrEmpty(news.IsCheck))
			{
				columns.Append(TextCodec.DecodeBase64("SQBzAEMAaABlAGMAawAsAA=="));
				values.Append(TextCodec.DecodeBase64(""));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABJAHMAQwBoAGUAYwBrAA=="), news.IsCheck);
			}
			if(!string.IsNullOrEmpty(news.SortNum))
			{
				columns.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQAsAA=="));
				values.Append(TextCodec.DecodeBase64(""));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), news.SortNum);
			}
			if(!string.IsNullOrEmpty(news.IsTop))
			{
				columns.Append(TextCodec.DecodeBase64(""));
				values.Append(TextCodec.DecodeBase64("QABJAHMAVABvAHAALAA="));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABJAHMAVABvAHAA"), news.IsTop);
			}
			if(!string.IsNullOrEmpty(news.AddUserId))
			{
				columns.Append(TextCodec.DecodeBase64("QQBkAGQAVQBzAGUAcgBJAEQALAA="));
				values.Append(TextCodec.DecodeBase64("QABBAGQAZABVAHMAZQByAEkARAAsAA=="));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABBAGQAZABVAHMAZQByAEkARAA="), news.AddUserId);
			}
			if(!string.IsNullOrEmpty(news.InTime))
			{
				columns.Append(TextCodec.DecodeBase64("SQBuAFQAaQBtAGUALAA="));
				values.Append(TextCodec.DecodeBase64("QABJAG4AVABpAG0AZQAsAA=="));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABJAG4AVABpAG0AZQA="), news.InTime);
			}
			else
			{
				columns.Append(TextCodec.DecodeBase64("SQBuAFQAaQBtAGUALAA="));
				values.Append(TextCodec.DecodeBase64("RwBFAFQARABBAFQARQAoACkALAA="));
			}
			columns.Remove(columns.Length-1,1);
			values.Remove(values.Length-1,1);
			columns.Append(TextCodec.DecodeBase64("KQA="));
			values.Append(TextCodec.DecodeBase64("KQA="));
			values.Append(TextCodec.DecodeBase64("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));
			string sql = string.Concat(columns.ToString(), values.ToString());
		string newsId = SqlHelper.ExecuteScalar(transaction, CommandType.Text, sql, parameters).ToString();
		if (WebHelpers.IsNumericAtMost(newsId, 0))
			return TextCodec.DecodeBase64("");
		else
			return newsId;
	}
		/////<summary>
		/////更新一条数据
		/////</summary>
		public string UpdateNews(Shipment news)
		{
		SqlConnection connection=SqlHelper.CreateConnection();
		try
		{
 			connection.Open();
			return UpdateNews(connection, news);
			}
			catch(Exception ex)
			{
				return ex.Message;
			}
			finally
			{
			connection.Close();
		}
	}
		/////<summary>
		/////更新一条数据
		/////</summary>
		public string UpdateNews(SqlConnection connection, Shipment news)
		{
			StringBuilder sql=new StringBuilder();
			int parameterCount=13;
			SqlParameter[] parameters=new SqlParameter[parameterCount];
			int index=0;
			sql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ASQBfAE4AZQB3AHMAIABzAGUAdAAgAA=="));
			if (!string.IsNullOrEmpty(news.NewsTitle))
			{
				sql.Append(TextCodec.DecodeBase64("TgBlAHcAcwBUAGkAdABsAGUAPQBAAE4AZQB3AHMAVABpAHQAbABlACwA"));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABOAGUAdwBzAFQAaQB0AGwAZQA="), news.NewsTitle);
			}
			if (!string.IsNullOrEmpty(news.AllowComments))
			{
				sql.Append(TextCodec.DecodeBase64("QQBsAGwAbwB3AEMAbwBtAG0AZQBuAHQAcwA9AEAAQQBsAGwAbwB3AEMAbwBtAG0AZQBuAHQAcwAsAA=="));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64(""), news.AllowComments);
			}
			if (!string.IsNullOrEmpty(news.NeedCheck))
			{
				sql.Append(TextCodec.DecodeBase64("TgBlAGUAZABDAGgAZQBjAGsAPQBAAE4AZQBlAGQAQwBoAGUAYwBrACwA"));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABOAGUAZQBkAEMAaABlAGMAawA="), news.NeedCheck);
			}
			if (!string.IsNullOrEmpty(news.ViewUsers))
			{
				sql.Append(TextCodec.DecodeBase64("VgBpAGUAdwBVAHMAZQByAHMAPQBAAFYAaQBlAHcAVQBzAGUAcgBzACwA"));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABWAGkAZQB3AFUAcwBlAHIAcwA="), news.ViewUsers);
			}
			if (!string.IsNullOrEmpty(news.NewsContent))
			{
				sql.Append(TextCodec.DecodeBase64("TgBlAHcAcwBDAG8AbgB0AGUAbgB0AD0AQABOAGUAdwBzAEMAbwBuAHQAZQBuAHQALAA="));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABOAGUAdwBzAEMAbwBuAHQAZQBuAHQA"), news.NewsContent);
			}
			if (!string.IsNullOrEmpty(news.Attachment))
			{
				sql.Append(TextCodec.DecodeBase64("QQB0AHQAYQBjAGgAbQBlAG4AdAA9AEAAQQB0AHQAYQBjAGgAbQBlAG4AdAAsAA=="));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABBAHQAdABhAGMAaABtAGUAbgB0AA=="), news.Attachment);
			}
			if (!string.IsNullOrEmpty(news.CheckUserId))
			{
				sql.Append(TextCodec.DecodeBase64("QwBoAGUAYwBrAFUAcwBlAHIASQBEAD0AQABDAGgAZQBjAGsAVQBzAGUAcgBJAEQALAA="));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABDAGgAZQBjAGsAVQBzAGUAcgBJAEQA"), news.CheckUserId);
			}
			if (!string.IsNullOrEmpty(news.IsCheck))
			{
				sql.Append(TextCodec.DecodeBase64("SQBzAEMAaABlAGMAawA9AEAASQBzAEMAaABlAGMAawAsAA=="));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABJAHMAQwBoAGUAYwBrAA=="), news.IsCheck);
			}
			if (!string.IsNullOrEmpty(news.SortNum))
			{
				sql.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA=="));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), news.SortNum);
			}
			if (!string.IsNullOrEmpty(news.IsTop))
			{
				sql.Append(TextCodec.DecodeBase64("SQBzAFQAbwBwAD0AQABJAHMAVABvAHAALAA="));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABJAHMAVABvAHAA"), news.IsTop);
			}
			if (!string.IsNullOrEmpty(news.AddUserId))
			{
				sql.Append(TextCodec.DecodeBase64("QQBkAGQAVQBzAGUAcgBJAEQAPQBAAEEAZABkAFUAcwBlAHIASQBEACwA"));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABBAGQAZABVAHMAZQByAEkARAA="), news.AddUserId);
			}
			sql.Remove(sql.Length-1,1);
			sql.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
			sql.Append(TextCodec.DecodeBase64("IABOAGUAdwBzAEkARAA9AEAATgBlAHcAcwBJAEQASABpAGQAZQA="));
			parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABOAGUAdwBzAEkARABIAGkAZABlAA=="), news.NewsIdHide);
		
		int i = SqlHelper.ExecuteNonQuery(connection, CommandType.Text, sql.ToString(), parameters);
		
			if ((i == 1))
			{
				return ""; 
			}
			else
			{
				return TextCodec.DecodeBase64("");
			}
		}

		/////<summary>
		/////使用事务更新一条数据
		/////</summary>
		public string UpdateNews(SqlTransaction transaction, Shipment news)
		{	
			StringBuilder sql=new StringBuilder();
			
			int parameterCount=13;
			SqlParameter[] parameters=new SqlParameter[parameterCount];
			int index=0;
			sql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ASQBfAE4AZQB3AHMAIABzAGUAdAAgAA=="));
			if (!string.IsNullOrEmpty(news.NewsTitle))
			{
				sql.Append(TextCodec.DecodeBase64("TgBlAHcAcwBUAGkAdABsAGUAPQBAAE4AZQB3AHMAVABpAHQAbABlACwA"));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABOAGUAdwBzAFQAaQB0AGwAZQA="), news.NewsTitle);
			}
			if (!string.IsNullOrEmpty(news.AllowComments))
			{
				sql.Append(TextCodec.DecodeBase64("QQBsAGwAbwB3AEMAbwBtAG0AZQBuAHQAcwA9AEAAQQBsAGwAbwB3AEMAbwBtAG0AZQBuAHQAcwAsAA=="));				
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64(""), news.AllowComments);
			}
			if (!string.IsNullOrEmpty(news.NeedCheck))
			{
				sql.Append(TextCodec.DecodeBase64("TgBlAGUAZABDAGgAZQBjAGsAPQBAAE4AZQBlAGQAQwBoAGUAYwBrACwA"));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABOAGUAZQBkAEMAaABlAGMAawA="), news.NeedCheck);
			}
			if (!string.IsNullOrEmpty(news.ViewUsers))
			{
				sql.Append(TextCodec.DecodeBase64("VgBpAGUAdwBVAHMAZQByAHMAPQBAAFYAaQBlAHcAVQBzAGUAcgBzACwA"));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABWAGkAZQB3AFUAcwBlAHIAcwA="), news.ViewUsers);
			}
			if (!string.IsNullOrEmpty(news.NewsContent))
			{
				sql.Append(TextCodec.DecodeBase64("TgBlAHcAcwBDAG8AbgB0AGUAbgB0AD0AQABOAGUAdwBzAEMAbwBuAHQAZQBuAHQALAA="));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABOAGUAdwBzAEMAbwBuAHQAZQBuAHQA"), news.NewsContent);
			}
			if (!string.IsNullOrEmpty(news.Attachment))
			{
				sql.Append(TextCodec.DecodeBase64("QQB0AHQAYQBjAGgAbQBlAG4AdAA9AEAAQQB0AHQAYQBjAGgAbQBlAG4AdAAsAA=="));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABBAHQAdABhAGMAaABtAGUAbgB0AA=="), news.Attachment);
			}
			if (!string.IsNullOrEmpty(news.CheckUserId))
			{
				sql.Append(TextCodec.DecodeBase64("QwBoAGUAYwBrAFUAcwBlAHIASQBEAD0AQABDAGgAZQBjAGsAVQBzAGUAcgBJAEQALAA="));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABDAGgAZQBjAGsAVQBzAGUAcgBJAEQA"), news.CheckUserId);
			}
			if (!string.IsNullOrEmpty(news.IsCheck))
			{
				sql.Append(TextCodec.DecodeBase64("SQBzAEMAaABlAGMAawA9AEAASQBzAEMAaABlAGMAawAsAA=="));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABJAHMAQwBoAGUAYwBrAA=="), news.IsCheck);
			}
			if (!string.IsNullOrEmpty(news.SortNum))
			{
				sql.Append(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAsAA=="));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="), news.SortNum);
			}
			if (!string.IsNullOrEmpty(news.IsTop))
			{
				sql.Append(TextCodec.DecodeBase64("SQBzAFQAbwBwAD0AQABJAHMAVABvAHAALAA="));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABJAHMAVABvAHAA"), news.IsTop);
			}
			if (!string.IsNullOrEmpty(news.AddUserId))
			{
				sql.Append(TextCodec.DecodeBase64("QQBkAGQAVQBzAGUAcgBJAEQAPQBAAEEAZABkAFUAcwBlAHIASQBEACwA"));
				parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABBAGQAZABVAHMAZQByAEkARAA="), news.AddUserId);
			}
			sql.Remove(sql.Length-1,1);
			sql.Append(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="));
			sql.Append(TextCodec.DecodeBase64("IABOAGUAdwBzAEkARAA9AEAATgBlAHcAcwBJAEQASABpAGQAZQA="));
			parameters[index++] = new SqlParameter(TextCodec.DecodeBase64("QABOAGUAdwBzAEkARABIAGkAZABlAA=="), news.NewsIdHide);
			
			int i = SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
			if ((i == 1))
			{
				return ""; 
			}
			else
			{
				return TextCodec.DecodeBase64("");
			}		
			
		}
		
		
		/////<summary>
		/////转移新闻回复
		/////</summary>
		public string MoveReplies(SqlTransaction transaction, string newsId, string newsIdHide)
		{
				SqlParameter[] parameters={
		new SqlParameter(TextCodec.DecodeBase64("QABOAGUAdwBzAEkARAA="),newsId),
		new SqlParameter(TextCodec.DecodeBase64("QABOAGUAdwBzAEkARABIAGkAZABlAA=="),newsIdHide) };
		SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, TextCodec.DecodeBase64("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBJAF8ATgBlAHcAcwBSAGUAcABsAHkAIABzAGUAdAAgAE4AZQB3AHMASQBEAD0AQABOAGUAdwBzAEkARAAgAHcAaABlAHIAZQAgAE4AZQB3AHMASQBEAD0AQABOAGUAdwBzAEkARABIAGkAZABlAA=="), parameters);
				return "";
		}
		
		/////<summary>
		/////设置置顶新闻
		/////</summary>
		public string SetTopNews(SqlTransaction transaction, string newsId)
		{
		
			
			System.Text.StringBuilder sql=new System.Text.StringBuilder();
			sql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ASQBfAE4AZQB3AHMAIABzAGUAdAAgAGkAcwB0AG8AcAA9ADEAIAB3AGgAZQByAGUAIABpAHMAdABvAHAAPAA+ADEAIABhAG4AZAAgAE4AZQB3AHMASQBEAD0AQABOAGUAdwBzAEkARAAgAA=="));
				SqlParameter[] parameters={
		new SqlParameter(TextCodec.DecodeBase64("QABOAGUAdwBzAEkARAA="),newsId)};
		SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
				return "";
		
		}
		
		/////<summary>
		/////取消置顶新闻
		/////</summary>
		public string ClearTopNews(SqlTransaction transaction, string newsId)
		{
		
			
			System.Text.StringBuilder sql=new System.Text.StringBuilder();
			sql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ASQBfAE4AZQB3AHMAIABzAGUAdAAgAGkAcwB0AG8AcAA9ADAAIAB3AGgAZQByAGUAIABpAHMAdABvAHAAPAA+ADAAIABhAG4AZAAgAE4AZQB3AHMASQBEAD0AQABOAGUAdwBzAEkARAAgAA=="));
				SqlParameter[] parameters={
		new SqlParameter(TextCodec.DecodeBase64("QABOAGUAdwBzAEkARAA="),newsId)};
		SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
				return "";
		
		}

		/////<summary>
		/////审核新闻
		/////</summary>
		public string ApproveNews(SqlTransaction transaction, string newsId)
		{
		
			
			System.Text.StringBuilder sql=new System.Text.StringBuilder();
			sql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ASQBfAE4AZQB3AHMAIABzAGUAdAAgAEkAcwBDAGgAZQBjAGsAPQAxACAAdwBoAGUAcgBlACAASQBzAEMAaABlAGMAawA8AD4AMQAgAGEAbgBkACAATgBlAHcAcwBJAEQAPQBAAE4AZQB3AHMASQBEACAA"));
				SqlParameter[] parameters={
		new SqlParameter(TextCodec.DecodeBase64("QABOAGUAdwBzAEkARAA="),newsId)};
		SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
				return "";
		
		}
		
		/////<summary>
		/////取消审核新闻
		/////</summary>
		public string UnapproveNews(SqlTransaction transaction, string newsId)
		{
		
			
			System.Text.StringBuilder sql=new System.Text.StringBuilder();
			sql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ASQBfAE4AZQB3AHMAIABzAGUAdAAgAEkAcwBDAGgAZQBjAGsAPQAwACAAdwBoAGUAcgBlACAASQBzAEMAaABlAGMAawA8AD4AMAAgAGEAbgBkACAATgBlAHcAcwBJAEQAPQBAAE4AZQB3AHMASQBEACAA"));
				SqlParameter[] parameters={
		new SqlParameter(TextCodec.DecodeBase64("QABOAGUAdwBzAEkARAA="),newsId)};
		SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
				return "";
		
		}
		
		/////<summary>
		/////删除新闻
		/////</summary>
		public string DeleteNews(String newsId)
		{
			SqlConnection connection=SqlHelper.CreateConnection();
			SqlTransaction transaction=null;
			try
			{
				connection.Open();
				transaction=connection.BeginTransaction();
				string result=DeleteNews(transaction, newsId);
				if(string.IsNullOrEmpty(result))
				{
					transaction.Commit();
				}
				else
				{
					transaction.Rollback();
				}
				return result;
			}
			catch(Exception ex)
			{
				if (transaction != null)
					transaction.Rollback();
				return ex.Message;
			}
			finally
			{
				connection.Close();
			}
				
			
		}
		
		/////<summary>
		/////删除新闻
		/////</summary>
		public string DeleteNews(SqlTransaction transaction, string newsId)
		{
			
			string result=DeleteReplies(transaction, newsId);
			if(!string.IsNullOrEmpty(result))return result;
			System.Text.StringBuilder sql=new System.Text.StringBuilder();
			SqlParameter[] parameters=new SqlParameter[1];
			sql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAE4AZQB3AHMASQBEAD0AQABOAGUAdwBzAEkARAAgAA=="));
			parameters[0]=new SqlParameter(TextCodec.DecodeBase64("QABOAGUAdwBzAEkARAA="),newsId);
			if (sql.Length>1)
			{
				sql.Remove(0,4);
			}
			sql.Insert(0,TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4ASQBfAE4AZQB3AHMAIAB3AGgAZQByAGUAIAA="));
		SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
				return "";
		}
		/////<summary>
		/////设置新闻状态
		/////</summary>
		public string SetNewsState(SqlTransaction transaction, string newsId, string stateId)
		{
			
			System.Text.StringBuilder sql=new System.Text.StringBuilder();
			sql.Append(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ASQBfAE4AZQB3AHMAIABzAGUAdAAgAHMAdABhAHQAZQBpAGQAPQBzAHQAYQB0AGUAaQBkACsAKAA=")+System.Int32.Parse(stateId)+TextCodec.DecodeBase64("KQAgAHcAaABlAHIAZQAgAA=="));
			SqlParameter[] parameters=new SqlParameter[1];
			int stateValue=System.Int32.Parse(stateId);
			if (stateValue>=0)
			{
				sql.Append(TextCodec.DecodeBase64("KABzAHQAYQB0AGUAaQBkACAAJgAgAA==")+stateValue+TextCodec.DecodeBase64("KQA8AD4A")+stateValue);
			}
			else
			{
				sql.Append(TextCodec.DecodeBase64("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA")+(-stateValue)+TextCodec.DecodeBase64("KQA9AA==")+(-stateValue));
			}
			sql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAE4AZQB3AHMASQBEAD0AQABOAGUAdwBzAEkARAA="));
			parameters[0]=new SqlParameter(TextCodec.DecodeBase64("QABOAGUAdwBzAEkARAA="),newsId);
			SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, sql.ToString(), parameters);
			return "";
				
		}
		/////<summary>
		/////通过主键得到一条新闻
		/////</summary>
		public Shipment GetNews(string newsId)
		{
		string sql=TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABOAGUAdwBzAEkARAAsAE4AZQB3AHMAVABpAHQAbABlACwAQQBsAGwAbwB3AEMAbwBtAG0AZQBuAHQAcwAsAE4AZQBlAGQAQwBoAGUAYwBrACwAVgBpAGUAdwBVAHMAZQByAHMALABOAGUAdwBzAEMAbwBuAHQAZQBuAHQALABBAHQAdABhAGMAaABtAGUAbgB0ACwAQwBoAGUAYwBrAFUAcwBlAHIASQBEACwASQBzAEMAaABlAGMAawAsAFMAbwByAHQATgB1AG0ALABJAHMAVABvAHAALABBAGQAZABVAHMAZQByAEkARAAsAEkAbgBUAGkAbQBlACAAZgByAG8AbQAgAFMATgBJAF8ATgBlAHcAcwAgAG4AcwAgAHcAaABlAHIAZQAgAG4AZQB3AHMASQBEAD0AQABOAGUAdwBzAEkARAA=");
			SqlParameter[] parameters={
			new SqlParameter(TextCodec.DecodeBase64("QABOAGUAdwBzAEkARAA="),newsId)};
			Shipment news=new Shipment();
			
			SqlDataReader reader =null;
			try
			{
			 	reader =SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, parameters);
				if(reader.Read())
				{
					news.NewsId=reader[TextCodec.DecodeBase64("")].ToString();
					news.NewsTitle=reader[TextCodec.DecodeBase64("")].ToString();
					news.AllowComments=reader[TextCodec.DecodeBase64("QQBsAGwAbwB3AEMAbwBtAG0AZQBuAHQAcwA=")].ToString();
					news.NeedCheck=reader[TextCodec.DecodeBase64("TgBlAGUAZABDAGgAZQBjAGsA")].ToString();
					news.ViewUsers=reader[TextCodec.DecodeBase64("VgBpAGUAdwBVAHMAZQByAHMA")].ToString();
					news.NewsContent=reader[TextCodec.DecodeBase64("TgBlAHcAcwBDAG8AbgB0AGUAbgB0AA==")].ToString();
					news.Attachment=reader[TextCodec.DecodeBase64("QQB0AHQAYQBjAGgAbQBlAG4AdAA=")].ToString();
					news.CheckUserId=reader[TextCodec.DecodeBase64("QwBoAGUAYwBrAFUAcwBlAHIASQBEAA==")].ToString();
					news.IsCheck=reader[TextCodec.DecodeBase64("")].ToString();
					news.SortNum=reader[TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA=")].ToString();
					news.IsTop=reader[TextCodec.DecodeBase64("SQBzAFQAbwBwAA==")].ToString();
					news.AddUserId=reader[TextCodec.DecodeBase64("QQBkAGQAVQBzAGUAcgBJAEQA")].ToString();
					string time=reader[TextCodec.DecodeBase64("")].ToString();
					if (!string.IsNullOrEmpty(time))
					{
						news.InTime=DateTime.Parse(time).ToString("");
					}

				}
			}
			finally
			{
			      if (reader != null) 
				reader.Close();
			}
			return news;
			}
		
		/////<summary>
		/////通过主键得到一条新闻
		/////</summary>
		public Shipment GetNews(System.Data.SqlClient.SqlTransaction transaction, string newsId)
		{
			string sql=TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABOAGUAdwBzAEkARAAsAE4AZQB3AHMAVABpAHQAbABlACwAQQBsAGwAbwB3AEMAbwBtAG0AZQBuAHQAcwAsAE4AZQBlAGQAQwBoAGUAYwBrACwAVgBpAGUAdwBVAHMAZQByAHMALABOAGUAdwBzAEMAbwBuAHQAZQBuAHQALABBAHQAdABhAGMAaABtAGUAbgB0ACwAQwBoAGUAYwBrAFUAcwBlAHIASQBEACwASQBzAEMAaABlAGMAawAsAFMAbwByAHQATgB1AG0ALABJAHMAVABvAHAALABBAGQAZABVAHMAZQByAEkARAAsAEkAbgBUAGkAbQBlACAAZgByAG8AbQAgAFMATgBJAF8ATgBlAHcAcwAgAG4AcwAgAHcAaABlAHIAZQAgAG4AZQB3AHMASQBEAD0AQABOAGUAdwBzAEkARAA=");
			SqlParameter[] parameters={
			new SqlParameter(TextCodec.DecodeBase64("QABOAGUAdwBzAEkARAA="),newsId)};
			Shipment news=new Shipment();
			
			SqlDataReader reader =null;
			try
			{
			 	reader =SqlHelper.ExecuteReader(transaction, CommandType.Text, sql, parameters);
				if(reader.Read())
				{
					news.NewsId=reader[TextCodec.DecodeBase64("")].ToString();
					news.NewsTitle=reader[TextCodec.DecodeBase64("")].ToString();
					news.AllowComments=reader[TextCodec.DecodeBase64("QQBsAGwAbwB3AEMAbwBtAG0AZQBuAHQAcwA=")].ToString();
					news.NeedCheck=reader[TextCodec.DecodeBase64("TgBlAGUAZABDAGgAZQBjAGsA")].ToString();
					news.ViewUsers=reader[TextCodec.DecodeBase64("VgBpAGUAdwBVAHMAZQByAHMA")].ToString();
					news.NewsContent=reader[TextCodec.DecodeBase64("TgBlAHcAcwBDAG8AbgB0AGUAbgB0AA==")].ToString();
					news.Attachment=reader[TextCodec.DecodeBase64("QQB0AHQAYQBjAGgAbQBlAG4AdAA=")].ToString();
					news.CheckUserId=reader[TextCodec.DecodeBase64("QwBoAGUAYwBrAFUAcwBlAHIASQBEAA==")].ToString();
					news.IsCheck=reader[TextCodec.DecodeBase64("")].ToString();
					news.SortNum=reader[TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA=")].ToString();
					news.IsTop=reader[TextCodec.DecodeBase64("SQBzAFQAbwBwAA==")].ToString();
					news.AddUserId=reader[TextCodec.DecodeBase64("QQBkAGQAVQBzAGUAcgBJAEQA")].ToString();
					string time=reader[TextCodec.DecodeBase64("")].ToString();
					if (!string.IsNullOrEmpty(time))
					{
						news.InTime=DateTime.Parse(time).ToString("");
					}
					
				}
			}
			finally
			{
				if (!(reader == null)) reader.Close();
			}
			return news;
		}
		#endregion




		#region 辅助方法

		//结果只有一个的执行方法
		public string Count(string condition, SqlParameter[] commandParameters)
		{
			string connectionString=SqlHelper.GetConnectionString();
			CommandType commandType=CommandType.Text;
			string selectText=TextCodec.DecodeBase64("");
			string whereText;
			if(!string.IsNullOrEmpty(condition))
			{whereText= TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=")+condition;
			}
			else
			{whereText= "";}   
			return SqlHelper.ExecuteScalar(connectionString, commandType, selectText+whereText, commandParameters).ToString();
			}

		//事务只有一个的查询方法
			public string Count(SqlTransaction transaction, string condition,  SqlParameter[] commandParameters)
			{	
				return SqlHelper.ExecuteScalar(transaction, CommandType.Text, TextCodec.DecodeBase64("")+(string.IsNullOrEmpty(condition)?"":TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=")+condition), commandParameters).ToString();
			}

			//无参只有一个的查询方法
			public string Count(string condition)
			{	
		
				return SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, TextCodec.DecodeBase64("")+(string.IsNullOrEmpty(condition)?"":TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=")+condition)).ToString();
			}

			//事务无参只有一个的查询方法
			public string Count(SqlTransaction transaction, string condition)
			{	
				return SqlHelper.ExecuteScalar(transaction, CommandType.Text, TextCodec.DecodeBase64("")+(string.IsNullOrEmpty(condition)?"":TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=")+condition)).ToString();
			}

		/////<summary>
		/////返回只读DataReader
		/////</summary>
		public SqlDataReader ReadNews(string fields, string tableName, string condition, SqlParameter[] commandParameters)
		{
			string connectionString=SqlHelper.GetConnectionString();
			CommandType commandType=CommandType.Text;
			string sql = TextCodec.DecodeBase64("") + fields + TextCodec.DecodeBase64("IABmAHIAbwBtACAA") + tableName + (string.IsNullOrEmpty(condition) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition);
			return SqlHelper.ExecuteReader(connectionString, commandType, sql, commandParameters);
		}
		
			/////<summary>
			/////返回只读DataReader
			/////</summary>
			public SqlDataReader ReadNews(string sql)
			{
			string connectionString=SqlHelper.GetConnectionString();
			CommandType commandType=CommandType.Text;
			return SqlHelper.ExecuteReader(connectionString, commandType, sql);
			}
			
			/////<summary>
			/////返回只读DataReader
			/////</summary>
			public SqlDataReader ReadNews(string sql, SqlParameter[] commandParameters)
			{
			string connectionString=SqlHelper.GetConnectionString();
			CommandType commandType=CommandType.Text;
			return SqlHelper.ExecuteReader(connectionString, commandType, sql, commandParameters);
			}


		/////<summary>
		/////分页显示
		/////</summary>
		public System.Data.DataSet FillNewsDataSet(string fields, string tableName, string condition, SqlParameter[] commandParameters, int startRecord, int endRecord, string keyField, LevelState levelState)
		{
			string sql = QueryBuilder.BuildPagedQuery(tableName, fields, condition, startRecord, endRecord, keyField, levelState);
			return FillNewsDataSet(sql, commandParameters);
		}
			
		/////<summary>
		/////分页显示
		/////</summary>
		public System.Data.DataSet FillNewsDataSet(string fields, string tableName, string condition, SqlParameter[] commandParameters, int startRecord, int endRecord, string keyField)
		{			
			string sql = QueryBuilder.BuildPagedQuery(tableName, fields, condition, startRecord, endRecord, keyField);
			return FillNewsDataSet(sql, commandParameters);
		}

			
			/////<summary>
			/////返回DataSet
			/////</summary>
		public System.Data.DataSet FillNewsDataSet(string fields, string tableName, string condition, SqlParameter[] commandParameters)
		{
			string connectionString=SqlHelper.GetConnectionString();
			CommandType commandType=CommandType.Text;
			string sql = TextCodec.DecodeBase64("") + fields + TextCodec.DecodeBase64("IABmAHIAbwBtACAA") + tableName + (string.IsNullOrEmpty(condition) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + condition);
			return SqlHelper.ExecuteDataSet(connectionString, commandType, sql, commandParameters);
		}
			/////<summary>
			/////返回DataSet
			/////</summary>
		public System.Data.DataSet FillNewsDataSet(string sql, SqlParameter[] commandParameters)
		{
			return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text, sql, commandParameters);
		}

		/////<summary>
		/////使用事务返回DataSet
		/////</summary>
		public System.Data.DataSet FillNewsDataSet(System.Data.SqlClient.SqlTransaction transaction, string sql, SqlParameter[] commandParameters)
		{
			return SqlHelper.ExecuteDataSet(transaction, CommandType.Text, sql, commandParameters);
		}

		public DataSet GetReplyUsers(string newsId)
		{
			string sql=TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABuAHIALgBOAGUAdwBzAFIAZQBwAGwAeQBJAEQALABuAHIALgBOAGUAdwBzAEkARAAsAG4AcgAuAFIAZQBwAGwAeQBUAGkAdABsAGUALABuAHIALgBSAGUAcABsAHkAQwBvAG4AdABlAG4AdAAsAG4AcgAuAFIAZQBwAGwAeQBVAHMAZQByACwAbgByAC4AUgBlAHAAbAB5AFQAaQBtAGUALAB1AHMALgBVAHMAZQByAE4AYQBtAGUAIABmAHIAbwBtACAAUwBOAEkAXwBOAGUAdwBzAFIAZQBwAGwAeQAgAG4AcgANAAoAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgAGwAZQBmAHQAIABqAG8AaQBuACAAcwBuAHMAXwB1AHMAZQByACAAdQBzACAAbwBuACAAbgByAC4AcgBlAHAAbAB5AFUAcwBlAHIAPQB1AHMALgB1AHMAZQByAGkAZAAgAHcAaABlAHIAZQAgAG4AZQB3AHMASQBEAD0AQABOAGUAdwBzAEkARAA=");
			SqlParameter[] parameters={
				new SqlParameter(TextCodec.DecodeBase64("QABOAGUAdwBzAEkARAA="),SqlDbType.VarChar,32)};
			parameters[0].Value=newsId;
			SqlConnection connection=SqlHelper.CreateConnection();
			CommandType commandType=CommandType.Text;
			string str=sql;
			SqlParameter[] commandParameters=parameters;
			return SqlHelper.ExecuteDataSet(connection, commandType, str, commandParameters);
		}

		/////<summary>
		/////分页显示
		/////</summary>
		public System.Data.DataSet FillPagedNews(string fields, string tableName, string condition, SqlParameter[] commandParameters, int startRecord, int endRecord, string orderBy)
		{
			string cmdText=tableName;

			string sql = QueryBuilder.BuildPagedQueryText(cmdText, fields, condition, startRecord, endRecord, orderBy);
			return FillNewsDataSet(sql, commandParameters);
		}

		#endregion
		public string DeleteReplies(SqlTransaction transaction, string newsId)
		{
				SqlTransaction myTrans=transaction;
				CommandType commandType=CommandType.Text;
				string str= TextCodec.DecodeBase64("ZABlAGwAZQB0AGUAIABTAE4ASQBfAE4AZQB3AHMAUgBlAHAAbAB5ACAAdwBoAGUAcgBlACAATgBlAHcAcwBJAEQAPQBAAE4AZQB3AHMASQBEAA==");
				SqlParameter[] commandParameters=new SqlParameter[] {
					new SqlParameter(TextCodec.DecodeBase64("QABOAGUAdwBzAEkARAA="),newsId)};
				SqlHelper.ExecuteNonQuery(myTrans, commandType, str, commandParameters);
			return "";
		}
		
		/////<summary>
		/////检测排序号是否已被使用
		/////</summary>
		public string ValidateInsert(Shipment news)
		{
			bool hasSortNum=!string.IsNullOrEmpty(news.SortNum);
			if (hasSortNum)
			{
				SqlParameter [] para=new SqlParameter[1];
				para[0]=new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="),SqlDbType.Int,32);
				para[0].Value=news.SortNum;
				bool exists=(TextCodec.DecodeBase64("MAA=")!=Count(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQA="),para));
				return exists ? TextCodec.DecodeBase64("") :"";
			}		
			return "";
		}
		
		/////<summary>
		/////检测排序号是否已被其他新闻使用
		/////</summary>
		public string ValidateUpdate(Shipment news)
		{
			bool hasSortNum=!string.IsNullOrEmpty(news.SortNum);
			if (hasSortNum)
			{
				SqlParameter [] para=new SqlParameter[2];

				para[0]=new SqlParameter(TextCodec.DecodeBase64("QABTAG8AcgB0AE4AdQBtAA=="),SqlDbType.Int,32);
				para[0].Value=news.SortNum;		
				para[1]=new SqlParameter(TextCodec.DecodeBase64("QABOAGUAdwBzAEkARABIAGkAZABlAA=="),SqlDbType.BigInt,32);
				para[1].Value=news.NewsIdHide;
				bool exists=(TextCodec.DecodeBase64("MAA=")!=Count(TextCodec.DecodeBase64("UwBvAHIAdABOAHUAbQA9AEAAUwBvAHIAdABOAHUAbQAgAGEAbgBkACAATgBlAHcAcwBJAEQAPAA+AEAATgBlAHcAcwBJAEQASABpAGQAZQA="),para));
				return exists? TextCodec.DecodeBase64("") : "";
			}		
			return "";
		}
	}
}
