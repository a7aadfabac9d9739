using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
namespace UserDataAccess
{
	public partial class SqlDataLayer2
	{
		public SqlDataLayer2()
		{}

		#region 数据处理


		/// <summary>
		/// 生成EXAM_批阅序号
		/// </summary>
		/// <returns></returns>
		public	string GetNextTaskNumber()
		{
			#region SQL 语句
			string sSQL = 
				StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABpAHMAbgB1AGwAbAAoAG0AYQB4ACgAUwBvAHIAdABOAHUAbQApACwAMAApACsAMQAgAGYAcgBvAG0AIABTAE4AUABfAEwAZQBhAHIAbgBUAGEAcwBrACAAbAB0AA==");
			#endregion

			object objRet = App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(),CommandType.Text, sSQL);

			return objRet.ToString();
		}


		public	string RunEmptyCommand()
		{
			#region SQL 语句
			string sSQL = 
				""
				+"";
			#endregion

			object objRet = App.Data2.SqlHelper.ExecuteScalar(App.Data2.SqlHelper.GetConnectionString(),CommandType.Text, sSQL);

			return objRet.ToString();
		}




		/// <summary>
		/// 插入一条记录,使用换行不要使用空格
		/// 注意是SqlParameter不要使用OleDbparameter
		/// </summary>
		public	string SaveLearnTask(Models2.LearnTaskInfo taskInfo)
		{
			SqlConnection conn = App.Data2.SqlHelper.CreateConnection();
			try
			{
				conn.Open();
				return SaveLearnTask(conn,taskInfo);
			}
			catch(Exception te)
			{
				return StringUtil.FromBase64Text("") + te.Message;
			}
			finally
			{
				conn.Close();
			}
		}	



		#region add


		/// <summary>
		/// 插入一条记录,使用换行不要使用空格
		/// 如果插入成功返回唯一号
		/// 注意是SqlParameter不要使用OleDbparameter
		/// </summary>
		public	string SaveLearnTask(SqlConnection conn,Models2.LearnTaskInfo taskInfo)
		{
			//初始化参数集合
			StringBuilder oTeXt = new StringBuilder();
			StringBuilder oPara = new StringBuilder();

			#region //生成SQL脚本
			oTeXt.Append(StringUtil.FromBase64Text("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
			oTeXt.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawAoAA=="));
			oPara.Append(StringUtil.FromBase64Text(""));
			#endregion

			#region //生成参数数组
			//定义参数个数
			int nParaCunt=0;
			//创建参数数组
			SqlParameter[] oParams=new SqlParameter[15];

			//操作员
			if( !string.IsNullOrEmpty(taskInfo.UserID) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQALAA="));
				oPara.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAAsAA=="));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="),taskInfo.UserID);
				nParaCunt++;
			} 

			if( !string.IsNullOrEmpty(taskInfo.LearnTaskName) )
			{
				oTeXt.Append(StringUtil.FromBase64Text(""));
				oPara.Append(StringUtil.FromBase64Text("QABMAGUAYQByAG4AVABhAHMAawBOAGEAbQBlACwA"));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABMAGUAYQByAG4AVABhAHMAawBOAGEAbQBlAA=="),taskInfo.LearnTaskName);
				nParaCunt++;
			}

			if( !string.IsNullOrEmpty(taskInfo.Memo) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("TQBlAG0AbwAsAA=="));
				oPara.Append(StringUtil.FromBase64Text(""));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABNAGUAbQBvAA=="),taskInfo.Memo);
				nParaCunt++;
			} 

			if( !string.IsNullOrEmpty(taskInfo.LearnTaskType) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("TABlAGEAcgBuAFQAYQBzAGsAVAB5AHAAZQAsAA=="));
				oPara.Append(StringUtil.FromBase64Text("QABMAGUAYQByAG4AVABhAHMAawBUAHkAcABlACwA"));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABMAGUAYQByAG4AVABhAHMAawBUAHkAcABlAA=="),taskInfo.LearnTaskType);
				nParaCunt++;
			} 

			if( !string.IsNullOrEmpty(taskInfo.TaskID) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("VABhAHMAawBJAEQALAA="));
				oPara.Append(StringUtil.FromBase64Text("QABUAGEAcwBrAEkARAAsAA=="));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABUAGEAcwBrAEkARAA="),taskInfo.TaskID);
				nParaCunt++;
			} 

			if( !string.IsNullOrEmpty(taskInfo.TimeLength) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("VABpAG0AZQBMAGUAbgBnAHQAaAAsAA=="));
				oPara.Append(StringUtil.FromBase64Text(""));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text(""),taskInfo.TimeLength);
				nParaCunt++;
			}

			//起始日期
			if( !string.IsNullOrEmpty(taskInfo.PeriodStart) )
			{
				oTeXt.Append(StringUtil.FromBase64Text(""));
				oPara.Append(StringUtil.FromBase64Text("QABQAGUAcgBpAG8AZABTAHQAYQByAHQALAA="));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABQAGUAcgBpAG8AZABTAHQAYQByAHQA"),taskInfo.PeriodStart);
				nParaCunt++;
			} 

			//截止日期
			if( !string.IsNullOrEmpty(taskInfo.PeriodEnd) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("UABlAHIAaQBvAGQARQBuAGQALAA="));
				oPara.Append(StringUtil.FromBase64Text("QABQAGUAcgBpAG8AZABFAG4AZAAsAA=="));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABQAGUAcgBpAG8AZABFAG4AZAA="),taskInfo.PeriodEnd);
				nParaCunt++;
			} 

			if( !string.IsNullOrEmpty(taskInfo.MinUpdateTime) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("TQBpAG4AVQBwAGEAdABlAFQAaQBtAGUALAA="));
				oPara.Append(StringUtil.FromBase64Text("QABNAGkAbgBVAHAAYQB0AGUAVABpAG0AZQAsAA=="));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABNAGkAbgBVAHAAYQB0AGUAVABpAG0AZQA="),taskInfo.MinUpdateTime);
				nParaCunt++;
			}

			if( !string.IsNullOrEmpty(taskInfo.EditTime) )
			{
				oTeXt.Append(StringUtil.FromBase64Text(""));
				oPara.Append(StringUtil.FromBase64Text("QABFAGQAaQB0AFQAaQBtAGUALAA="));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABFAGQAaQB0AFQAaQBtAGUA"),taskInfo.EditTime);
				nParaCunt++;
			}
			else
			{
				oTeXt.Append(StringUtil.FromBase64Text(""));
				oPara.Append(StringUtil.FromBase64Text("RwBFAFQARABBAFQARQAoACkALAA="));
			}

			if( !string.IsNullOrEmpty(taskInfo.InTime) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("SQBuAFQAaQBtAGUALAA="));
				oPara.Append(StringUtil.FromBase64Text("QABJAG4AVABpAG0AZQAsAA=="));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABJAG4AVABpAG0AZQA="),taskInfo.InTime);
				nParaCunt++;
			}
			else
			{
				oTeXt.Append(StringUtil.FromBase64Text("SQBuAFQAaQBtAGUALAA="));
				oPara.Append(StringUtil.FromBase64Text("RwBFAFQARABBAFQARQAoACkALAA="));
			}

			if( !string.IsNullOrEmpty(taskInfo.CostNetMoney) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("QwBvAHMAdABOAGUAdABNAG8AbgBlAHkALAA="));
				oPara.Append(StringUtil.FromBase64Text("QABDAG8AcwB0AE4AZQB0AE0AbwBuAGUAeQAsAA=="));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABDAG8AcwB0AE4AZQB0AE0AbwBuAGUAeQA="),taskInfo.CostNetMoney);
				nParaCunt++;
			}

			if( !string.IsNullOrEmpty(taskInfo.CreditGet) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("QwByAGUAZABpAHQARwBlAHQALAA="));
				oPara.Append(StringUtil.FromBase64Text("QABDAHIAZQBkAGkAdABHAGUAdAAsAA=="));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABDAHIAZQBkAGkAdABHAGUAdAA="),taskInfo.CreditGet);
				nParaCunt++;
			}
			#endregion

			oTeXt.Remove(oTeXt.Length-1,1);
			oPara.Remove(oPara.Length-1,1);
			oTeXt.Append(StringUtil.FromBase64Text("KQA="));
			oPara.Append(StringUtil.FromBase64Text("KQA="));
			oPara.Append(StringUtil.FromBase64Text("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));

			//组装SQL语句
			string sSQL = oTeXt.ToString() + oPara.ToString();

			//执行插入
			string sRet = App.Data2.SqlHelper.ExecuteScalar(conn,CommandType.Text, sSQL,oParams).ToString();

			if(App.Data2.PasswordHasher.IsNumberAtMost(sRet,0))
				return StringUtil.FromBase64Text("");
			return sRet;
		}

		#endregion

		/// <summary>
		/// 插入一条记录,使用换行不要使用空格
		/// 如果插入成功返回唯一号
		/// 注意是SqlParameter不要使用OleDbparameter
		/// </summary>
		public	string SaveLearnTask(SqlTransaction trans,Models2.LearnTaskInfo taskInfo)
		{
			//初始化参数集合
			StringBuilder oTeXt = new StringBuilder();
			StringBuilder oPara = new StringBuilder();

			#region //生成SQL脚本
			oTeXt.Append(StringUtil.FromBase64Text("UwBFAFQAIABOAE8AQwBPAFUATgBUACAATwBOADsA"));
			oTeXt.Append(StringUtil.FromBase64Text("aQBuAHMAZQByAHQAIABpAG4AdABvACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawAoAA=="));
			oPara.Append(StringUtil.FromBase64Text(""));
			#endregion

			#region //生成参数数组
			//定义参数个数
			int nParaCunt=0;
			//创建参数数组
			SqlParameter[] oParams=new SqlParameter[15];

			if( !string.IsNullOrEmpty(taskInfo.UserID) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQALAA="));
				oPara.Append(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAAsAA=="));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="),taskInfo.UserID);
				nParaCunt++;
			}

			if( !string.IsNullOrEmpty(taskInfo.LearnTaskName) )
			{
				oTeXt.Append(StringUtil.FromBase64Text(""));
				oPara.Append(StringUtil.FromBase64Text("QABMAGUAYQByAG4AVABhAHMAawBOAGEAbQBlACwA"));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABMAGUAYQByAG4AVABhAHMAawBOAGEAbQBlAA=="),taskInfo.LearnTaskName);
				nParaCunt++;
			}

			if( !string.IsNullOrEmpty(taskInfo.Memo) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("TQBlAG0AbwAsAA=="));
				oPara.Append(StringUtil.FromBase64Text(""));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABNAGUAbQBvAA=="),taskInfo.Memo);
				nParaCunt++;
			}

			if( !string.IsNullOrEmpty(taskInfo.LearnTaskType) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("TABlAGEAcgBuAFQAYQBzAGsAVAB5AHAAZQAsAA=="));
				oPara.Append(StringUtil.FromBase64Text("QABMAGUAYQByAG4AVABhAHMAawBUAHkAcABlACwA"));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABMAGUAYQByAG4AVABhAHMAawBUAHkAcABlAA=="),taskInfo.LearnTaskType);
				nParaCunt++;
			}

			if( !string.IsNullOrEmpty(taskInfo.TaskID) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("VABhAHMAawBJAEQALAA="));
				oPara.Append(StringUtil.FromBase64Text("QABUAGEAcwBrAEkARAAsAA=="));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABUAGEAcwBrAEkARAA="),taskInfo.TaskID);
				nParaCunt++;
			}

			if( !string.IsNullOrEmpty(taskInfo.TimeLength) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("VABpAG0AZQBMAGUAbgBnAHQAaAAsAA=="));
				oPara.Append(StringUtil.FromBase64Text(""));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text(""),taskInfo.TimeLength);
				nParaCunt++;
			}

			//起始日期
			if( !string.IsNullOrEmpty(taskInfo.PeriodStart) )
			{
				oTeXt.Append(StringUtil.FromBase64Text(""));
				oPara.Append(StringUtil.FromBase64Text("QABQAGUAcgBpAG8AZABTAHQAYQByAHQALAA="));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABQAGUAcgBpAG8AZABTAHQAYQByAHQA"),taskInfo.PeriodStart);
				nParaCunt++;
			} 

			//截止日期
			if( !string.IsNullOrEmpty(taskInfo.PeriodEnd) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("UABlAHIAaQBvAGQARQBuAGQALAA="));
				oPara.Append(StringUtil.FromBase64Text("QABQAGUAcgBpAG8AZABFAG4AZAAsAA=="));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABQAGUAcgBpAG8AZABFAG4AZAA="),taskInfo.PeriodEnd);
				nParaCunt++;
			}

			if( !string.IsNullOrEmpty(taskInfo.MinUpdateTime) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("TQBpAG4AVQBwAGEAdABlAFQAaQBtAGUALAA="));
				oPara.Append(StringUtil.FromBase64Text("QABNAGkAbgBVAHAAYQB0AGUAVABpAG0AZQAsAA=="));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABNAGkAbgBVAHAAYQB0AGUAVABpAG0AZQA="),taskInfo.MinUpdateTime);
				nParaCunt++;
			}

			if( !string.IsNullOrEmpty(taskInfo.EditTime) )
			{
				oTeXt.Append(StringUtil.FromBase64Text(""));
				oPara.Append(StringUtil.FromBase64Text("QABFAGQAaQB0AFQAaQBtAGUALAA="));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABFAGQAaQB0AFQAaQBtAGUA"),taskInfo.EditTime);
				nParaCunt++;
			}
			else
			{
				oTeXt.Append(StringUtil.FromBase64Text(""));
				oPara.Append(StringUtil.FromBase64Text("RwBFAFQARABBAFQARQAoACkALAA="));
			}

			if( !string.IsNullOrEmpty(taskInfo.InTime) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("SQBuAFQAaQBtAGUALAA="));
				oPara.Append(StringUtil.FromBase64Text("QABJAG4AVABpAG0AZQAsAA=="));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABJAG4AVABpAG0AZQA="),taskInfo.InTime);
				nParaCunt++;
			}
			else
			{
				oTeXt.Append(StringUtil.FromBase64Text("SQBuAFQAaQBtAGUALAA="));
				oPara.Append(StringUtil.FromBase64Text("RwBFAFQARABBAFQARQAoACkALAA="));
			}

			if( !string.IsNullOrEmpty(taskInfo.CostNetMoney) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("QwBvAHMAdABOAGUAdABNAG8AbgBlAHkALAA="));
				oPara.Append(StringUtil.FromBase64Text("QABDAG8AcwB0AE4AZQB0AE0AbwBuAGUAeQAsAA=="));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABDAG8AcwB0AE4AZQB0AE0AbwBuAGUAeQA="),taskInfo.CostNetMoney);
				nParaCunt++;
			}

			if( !string.IsNullOrEmpty(taskInfo.CreditGet) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("QwByAGUAZABpAHQARwBlAHQALAA="));
				oPara.Append(StringUtil.FromBase64Text("QABDAHIAZQBkAGkAdABHAGUAdAAsAA=="));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABDAHIAZQBkAGkAdABHAGUAdAA="),taskInfo.CreditGet);
				nParaCunt++;
			}
			#endregion

			oTeXt.Remove(oTeXt.Length-1,1);
			oPara.Remove(oPara.Length-1,1);
			oTeXt.Append(StringUtil.FromBase64Text("KQA="));
			oPara.Append(StringUtil.FromBase64Text("KQA="));
			oPara.Append(StringUtil.FromBase64Text("OwBTAEUATABFAEMAVAAgAFMAQwBPAFAARQBfAEkARABFAE4AVABJAFQAWQAoACkAOwA="));

			//组装SQL语句
			string sSQL = oTeXt.ToString() + oPara.ToString();

			//执行插入
			string sRet = App.Data2.SqlHelper.ExecuteScalar(trans,CommandType.Text, sSQL,oParams).ToString();

			if(App.Data2.PasswordHasher.IsNumberAtMost(sRet,0))
				return StringUtil.FromBase64Text("");
			return sRet;
		}

		/// <summary>
		/// 修改一条记录,使用换行不要使用空格
		/// 注意是SqlParameter不要使用OleDbparameter
		/// </summary>
		public	string UpdateLearnTask(Models2.LearnTaskInfo taskInfo)
		{
			SqlConnection conn = App.Data2.SqlHelper.CreateConnection();
			try
			{
				conn.Open();
				return UpdateLearnTask(conn,taskInfo);
			}
			catch(Exception te)
			{
				return te.Message;
			}
			finally
			{
				conn.Close();
			}
		}	

		#region update
		/// <summary>
		/// 修改一条记录,使用换行不要使用空格
		/// 修改成功返回"".
		/// 注意是SqlParameter不要使用OleDbparameter
		/// </summary>
		public	string UpdateLearnTask(SqlConnection conn,Models2.LearnTaskInfo taskInfo)
		{
			//初始化参数集合
			StringBuilder oTeXt = new StringBuilder();
			SqlParameter[] oParams=new SqlParameter[15];

			#region //生成SQL脚本
			oTeXt.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUABfAEwAZQBhAHIAbgBUAGEAcwBrACAAcwBlAHQAIAA="));

			int nParaCunt=0;

			//操作员
			if( !string.IsNullOrEmpty(taskInfo.UserID) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="),taskInfo.UserID);
				nParaCunt++;
			} 

			if( !string.IsNullOrEmpty(taskInfo.LearnTaskName) )
			{
				oTeXt.Append(StringUtil.FromBase64Text(""));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABMAGUAYQByAG4AVABhAHMAawBOAGEAbQBlAA=="),taskInfo.LearnTaskName);
				nParaCunt++;
			}

			if( !string.IsNullOrEmpty(taskInfo.Memo) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("TQBlAG0AbwA9AEAATQBlAG0AbwAsAA=="));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABNAGUAbQBvAA=="),taskInfo.Memo);
				nParaCunt++;
			} 

			if( !string.IsNullOrEmpty(taskInfo.LearnTaskType) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("TABlAGEAcgBuAFQAYQBzAGsAVAB5AHAAZQA9AEAATABlAGEAcgBuAFQAYQBzAGsAVAB5AHAAZQAsAA=="));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABMAGUAYQByAG4AVABhAHMAawBUAHkAcABlAA=="),taskInfo.LearnTaskType);
				nParaCunt++;
			} 

			if( !string.IsNullOrEmpty(taskInfo.TaskID) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("VABhAHMAawBJAEQAPQBAAFQAYQBzAGsASQBEACwA"));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABUAGEAcwBrAEkARAA="),taskInfo.TaskID);
				nParaCunt++;
			} 

			if( !string.IsNullOrEmpty(taskInfo.TimeLength) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("VABpAG0AZQBMAGUAbgBnAHQAaAA9AEAAVABpAG0AZQBMAGUAbgBnAHQAaAAsAA=="));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text(""),taskInfo.TimeLength);
				nParaCunt++;
			}

			//起始日期
			if( !string.IsNullOrEmpty(taskInfo.PeriodStart) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("UABlAHIAaQBvAGQAUwB0AGEAcgB0AD0AQABQAGUAcgBpAG8AZABTAHQAYQByAHQALAA="));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABQAGUAcgBpAG8AZABTAHQAYQByAHQA"),taskInfo.PeriodStart);
				nParaCunt++;
			} 

			//截止日期
			if( !string.IsNullOrEmpty(taskInfo.PeriodEnd) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("UABlAHIAaQBvAGQARQBuAGQAPQBAAFAAZQByAGkAbwBkAEUAbgBkACwA"));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABQAGUAcgBpAG8AZABFAG4AZAA="),taskInfo.PeriodEnd);
				nParaCunt++;
			}

			if( !string.IsNullOrEmpty(taskInfo.MinUpdateTime) )
			{
				oTeXt.Append(StringUtil.FromBase64Text(""));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABNAGkAbgBVAHAAYQB0AGUAVABpAG0AZQA="),taskInfo.MinUpdateTime);
				nParaCunt++;
			}

			if( !string.IsNullOrEmpty(taskInfo.EditTime) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("RQBkAGkAdABUAGkAbQBlAD0AQABFAGQAaQB0AFQAaQBtAGUALAA="));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABFAGQAaQB0AFQAaQBtAGUA"),taskInfo.EditTime);
				nParaCunt++;
			}

			if( !string.IsNullOrEmpty(taskInfo.CostNetMoney) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("QwBvAHMAdABOAGUAdABNAG8AbgBlAHkAPQBAAEMAbwBzAHQATgBlAHQATQBvAG4AZQB5ACwA"));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABDAG8AcwB0AE4AZQB0AE0AbwBuAGUAeQA="),taskInfo.CostNetMoney);
				nParaCunt++;
			}

			if( !string.IsNullOrEmpty(taskInfo.CreditGet) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("QwByAGUAZABpAHQARwBlAHQAPQBAAEMAcgBlAGQAaQB0AEcAZQB0ACwA"));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABDAHIAZQBkAGkAdABHAGUAdAA="),taskInfo.CreditGet);
				nParaCunt++;
			}

			oTeXt.Remove(oTeXt.Length-1,1);
			oTeXt.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
			oTeXt.Append(StringUtil.FromBase64Text("IABMAGUAYQByAG4AVABhAHMAawBJAEQAPQBAAEwAZQBhAHIAbgBUAGEAcwBrAEkARABIAGkAZABlAA=="));
			oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABMAGUAYQByAG4AVABhAHMAawBJAEQASABpAGQAZQA="),taskInfo.LearnTaskIDHide);
			nParaCunt++;
			#endregion

			//执行修改
			int nRet = App.Data2.SqlHelper.ExecuteNonQuery(conn,CommandType.Text, oTeXt.ToString(),oParams);
			if(nRet==1)
				return "";
			else
				return StringUtil.FromBase64Text("");
		}
		#endregion

		public	string UpdateLearnTask(SqlTransaction trans,Models2.LearnTaskInfo taskInfo)
		{
			//初始化参数集合
			StringBuilder oTeXt = new StringBuilder();
			SqlParameter[] oParams=new SqlParameter[15];

			#region //生成SQL脚本
			oTeXt.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUABfAEwAZQBhAHIAbgBUAGEAcwBrACAAcwBlAHQAIAA="));

			int nParaCunt=0;

			//操作员
			if( !string.IsNullOrEmpty(taskInfo.UserID) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("VQBzAGUAcgBJAEQAPQBAAFUAcwBlAHIASQBEACwA"));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="),taskInfo.UserID);
				nParaCunt++;
			} 

			if( !string.IsNullOrEmpty(taskInfo.LearnTaskName) )
			{
				oTeXt.Append(StringUtil.FromBase64Text(""));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABMAGUAYQByAG4AVABhAHMAawBOAGEAbQBlAA=="),taskInfo.LearnTaskName);
				nParaCunt++;
			}

			if( !string.IsNullOrEmpty(taskInfo.Memo) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("TQBlAG0AbwA9AEAATQBlAG0AbwAsAA=="));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABNAGUAbQBvAA=="),taskInfo.Memo);
				nParaCunt++;
			}

			if( !string.IsNullOrEmpty(taskInfo.LearnTaskType) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("TABlAGEAcgBuAFQAYQBzAGsAVAB5AHAAZQA9AEAATABlAGEAcgBuAFQAYQBzAGsAVAB5AHAAZQAsAA=="));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABMAGUAYQByAG4AVABhAHMAawBUAHkAcABlAA=="),taskInfo.LearnTaskType);
				nParaCunt++;
			} 

			if( !string.IsNullOrEmpty(taskInfo.TaskID) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("VABhAHMAawBJAEQAPQBAAFQAYQBzAGsASQBEACwA"));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABUAGEAcwBrAEkARAA="),taskInfo.TaskID);
				nParaCunt++;
			} 

			if( !string.IsNullOrEmpty(taskInfo.TimeLength) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("VABpAG0AZQBMAGUAbgBnAHQAaAA9AEAAVABpAG0AZQBMAGUAbgBnAHQAaAAsAA=="));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text(""),taskInfo.TimeLength);
				nParaCunt++;
			}

			//起始日期
			if( !string.IsNullOrEmpty(taskInfo.PeriodStart) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("UABlAHIAaQBvAGQAUwB0AGEAcgB0AD0AQABQAGUAcgBpAG8AZABTAHQAYQByAHQALAA="));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABQAGUAcgBpAG8AZABTAHQAYQByAHQA"),taskInfo.PeriodStart);
				nParaCunt++;
			} 

			//截止日期
			if( !string.IsNullOrEmpty(taskInfo.PeriodEnd) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("UABlAHIAaQBvAGQARQBuAGQAPQBAAFAAZQByAGkAbwBkAEUAbgBkACwA"));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABQAGUAcgBpAG8AZABFAG4AZAA="),taskInfo.PeriodEnd);
				nParaCunt++;
			}

			if( !string.IsNullOrEmpty(taskInfo.MinUpdateTime) )
			{
				oTeXt.Append(StringUtil.FromBase64Text(""));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABNAGkAbgBVAHAAYQB0AGUAVABpAG0AZQA="),taskInfo.MinUpdateTime);
				nParaCunt++;
			}

			if( !string.IsNullOrEmpty(taskInfo.EditTime) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("RQBkAGkAdABUAGkAbQBlAD0AQABFAGQAaQB0AFQAaQBtAGUALAA="));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABFAGQAaQB0AFQAaQBtAGUA"),taskInfo.EditTime);
				nParaCunt++;
			}

			if( !string.IsNullOrEmpty(taskInfo.CostNetMoney) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("QwBvAHMAdABOAGUAdABNAG8AbgBlAHkAPQBAAEMAbwBzAHQATgBlAHQATQBvAG4AZQB5ACwA"));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABDAG8AcwB0AE4AZQB0AE0AbwBuAGUAeQA="),taskInfo.CostNetMoney);
				nParaCunt++;
			}

			if( !string.IsNullOrEmpty(taskInfo.CreditGet) )
			{
				oTeXt.Append(StringUtil.FromBase64Text("QwByAGUAZABpAHQARwBlAHQAPQBAAEMAcgBlAGQAaQB0AEcAZQB0ACwA"));
				oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABDAHIAZQBkAGkAdABHAGUAdAA="),taskInfo.CreditGet);
				nParaCunt++;
			}

			oTeXt.Remove(oTeXt.Length-1,1);
			oTeXt.Append(StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="));
			oTeXt.Append(StringUtil.FromBase64Text("IABMAGUAYQByAG4AVABhAHMAawBJAEQAPQBAAEwAZQBhAHIAbgBUAGEAcwBrAEkARABIAGkAZABlAA=="));
			oParams[nParaCunt]=new SqlParameter(StringUtil.FromBase64Text("QABMAGUAYQByAG4AVABhAHMAawBJAEQASABpAGQAZQA="),taskInfo.LearnTaskIDHide);
			nParaCunt++;
			#endregion

			//执行修改
			int nRet = App.Data2.SqlHelper.ExecuteNonQuery(trans,CommandType.Text, oTeXt.ToString(),oParams);

			if(nRet==1)
				return "";
			else
				return StringUtil.FromBase64Text("");
		}

		public	string UpdateLearnTaskUser(SqlTransaction trans,string learnTaskId,string learnTaskIdHide)
		{
			SqlTransaction oSqlTransaction=trans;
			string strSql=StringUtil.FromBase64Text("IAAgACAAIAAgACAAIAAgACAAIAAgACAAIAAgACAAIAB1AHAAZABhAHQAZQAgAFMATgBQAF8ATABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgAgAHMAZQB0ACAATABlAGEAcgBuAFQAYQBzAGsASQBEAD0AQABMAGUAYQByAG4AVABhAHMAawBJAEQAIAB3AGgAZQByAGUAIABMAGUAYQByAG4AVABhAHMAawBJAEQAPQBAAEwAZQBhAHIAbgBUAGEAcwBrAEkARABIAGkAZABlAA=="); 

			SqlParameter[] param = new SqlParameter[2];
			param[0]=new SqlParameter(
				StringUtil.FromBase64Text("QABMAGUAYQByAG4AVABhAHMAawBJAEQA"), 
				learnTaskId);
			param[1]=new SqlParameter(
				StringUtil.FromBase64Text("QABMAGUAYQByAG4AVABhAHMAawBJAEQASABpAGQAZQA="), 
				learnTaskIdHide);

			App.Data2.SqlHelper.ExecuteNonQuery(
				oSqlTransaction,
				CommandType.Text, 
				strSql, 
				param);

			return "";
		}


		/// <summary>
		/// 删除一条记录
		/// </summary>
		public  string DeleteLearnTask(string learnTaskId)
		{
			using(SqlConnection conn = App.Data2.SqlHelper.CreateConnection()  )
			{
				SqlTransaction tran = null;
				try
				{
					conn.Open();
					tran = conn.BeginTransaction();

					string errorMsg=DeleteLearnTask(tran,learnTaskId);

					if(string.IsNullOrEmpty(errorMsg)) 
						tran.Commit();
					else
						tran.Rollback();

					return errorMsg;
				}
				catch(Exception te)
				{
					if(tran != null)
						tran.Rollback();
					return te.Message;
				}
				finally
				{
					conn.Close();
				} 
			}
		}



		public	string DeleteLearnTask(SqlTransaction trans,string learnTaskId)
		{
			string ret = CheckTaskUsage(trans,learnTaskId);

			if(!string.IsNullOrEmpty(ret))
				return ret;

			StringBuilder oSQL = new StringBuilder();
			SqlParameter[] oParams = new SqlParameter[1];
			oSQL.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEwAZQBhAHIAbgBUAGEAcwBrAEkARAA9AEAATABlAGEAcgBuAFQAYQBzAGsASQBEACAA"));
			oParams[0]=new SqlParameter(StringUtil.FromBase64Text("QABMAGUAYQByAG4AVABhAHMAawBJAEQA"),learnTaskId);

			if(oSQL.Length > 1)
				oSQL.Remove(0,4);

			oSQL.Insert(0,StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4AUABfAEwAZQBhAHIAbgBUAGEAcwBrACAAdwBoAGUAcgBlACAA"));
			int nRet = App.Data2.SqlHelper.ExecuteNonQuery(trans,CommandType.Text, oSQL.ToString() ,oParams);

			return "";
		}
	      

		public	string SetTaskUsers(string learnTaskId,string data)
		{
			using( SqlConnection conn = App.Data2.SqlHelper.CreateConnection()  )
			{
				conn.Open();
				SqlTransaction oSqlTransaction = null;
				oSqlTransaction = conn.BeginTransaction();
				try
				{
					Models2.LearnTaskInfo oLearnTask = LoadLearnTask(learnTaskId);

					string err = SetTaskUsers(oSqlTransaction,learnTaskId,data,learnTaskId,oLearnTask);

					if(string.IsNullOrEmpty(err))
						oSqlTransaction.Commit();
					else
						oSqlTransaction.Rollback();

					return err;

				}
				catch(Exception te)
				{
					oSqlTransaction.Rollback();
					return StringUtil.FromBase64Text("") + te.Message;
				}
				finally
				{
					conn.Close();
				}
			}
		}	

		/// <summary>
		/// Gives the task learnTaskId the comma separated users of userIds, in the caller's transaction: the
		/// users of previousId that have not started (RemoveUnstartedTaskUsers) go first, and a user the task
		/// holds already is not added twice.
		/// </summary>
		public	string SetTaskUsers(SqlTransaction trans,string learnTaskId,string userIds,string previousId,Models2.LearnTaskInfo task)
		{
			string ret = RemoveUnstartedTaskUsers(trans,previousId);
			if(!string.IsNullOrEmpty(ret))
				return ret;
			if(string.IsNullOrEmpty(userIds))
				return "";
			string sql = "insert into SNP_LearnTaskUser(LearnTaskID,UserID,TimeCost) select @LearnTaskID,@UserID,0 where not exists(select 1 from SNP_LearnTaskUser where LearnTaskID=@LearnTaskID and UserID=@UserID)";
			foreach(string userId in userIds.Split(','))
			{
				if(userId.Length==0)
					continue;
				SqlParameter[] oParams = new SqlParameter[2];
				oParams[0]=new SqlParameter("@LearnTaskID",learnTaskId);
				oParams[1]=new SqlParameter("@UserID",userId);
				App.Data2.SqlHelper.ExecuteNonQuery(trans,CommandType.Text,sql,oParams);
			}
			return "";
		}

		//批次删除
		public	string RemoveUnstartedTaskUsers(SqlTransaction trans,string learnTaskId)
		{
			SqlParameter[] oParams = new SqlParameter[1];
			oParams[0]=new SqlParameter(
				StringUtil.FromBase64Text("QABMAGUAYQByAG4AVABhAHMAawBJAEQA"),
				learnTaskId);
			string selAllSQL =StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4AUABfAEwAZQBhAHIAbgBUAGEAcwBrAFUAcwBlAHIAIAB3AGgAZQByAGUAIAB0AGkAbQBlAGMAbwBzAHQAPQAwACAAYQBuAGQAIABMAGUAYQByAG4AVABhAHMAawBJAEQAPQA=") + "@LearnTaskID";

			App.Data2.SqlHelper.ExecuteNonQuery(
				trans,
				CommandType.Text, 
				selAllSQL,
				oParams);

			return "";
		}

		public	string SetTaskState(SqlTransaction trans,string learnTaskId,string stateValue)
		{
			#region //生成SQL脚本
			StringBuilder strSql = new StringBuilder();
			int nState = int.Parse(stateValue);

			strSql.Append(StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4AUABfAEwAZQBhAHIAbgBUAGEAcwBrACAAcwBlAHQAIABzAHQAYQB0AGUAaQBkAD0AcwB0AGEAdABlAGkAZAArACgA") + nState + StringUtil.FromBase64Text("KQAgAHcAaABlAHIAZQAgAA=="));

			SqlParameter[] oParams = new SqlParameter[1];

			if(nState<0)
			{
				strSql.Append(StringUtil.FromBase64Text("IAAoAHMAdABhAHQAZQBpAGQAIAAmACAA") + (-nState) + StringUtil.FromBase64Text("KQA9AA==") + (-nState));
			}
			else
			{
				strSql.Append(StringUtil.FromBase64Text("KABzAHQAYQB0AGUAaQBkACAAJgAgAA==") + nState + StringUtil.FromBase64Text("KQA8AD4A") + nState);
			}
			strSql.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAEwAZQBhAHIAbgBUAGEAcwBrAEkARAA9AEAATABlAGEAcgBuAFQAYQBzAGsASQBEAA=="));
			oParams[0]=new SqlParameter(
				StringUtil.FromBase64Text("QABMAGUAYQByAG4AVABhAHMAawBJAEQA"),
				learnTaskId);
			#endregion

			App.Data2.SqlHelper.ExecuteNonQuery(
				trans,
				CommandType.Text, 
				strSql.ToString(), 
				oParams);
			return "";
		}



		public Models.LearnTaskInfo LoadLearnTask(string learnTaskId)
		{
			string strSql= StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABMAGUAYQByAG4AVABhAHMAawBJAEQALABVAHMAZQByAEkARAAsAEwAZQBhAHIAbgBUAGEAcwBrAE4AYQBtAGUALABNAGUAbQBvACwATABlAGEAcgBuAFQAYQBzAGsAVAB5AHAAZQAsAFQAYQBzAGsASQBEACwAVABpAG0AZQBMAGUAbgBnAHQAaAAsAFAAZQByAGkAbwBkAFMAdABhAHIAdAAsAFAAZQByAGkAbwBkAEUAbgBkACwATQBpAG4AVQBwAGEAdABlAFQAaQBtAGUALABFAGQAaQB0AFQAaQBtAGUALABJAG4AVABpAG0AZQAsAEMAbwBzAHQATgBlAHQATQBvAG4AZQB5ACwAQwByAGUAZABpAHQARwBlAHQAIABmAHIAbwBtACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawAgAGwAdAAgAHcAaABlAHIAZQAgAGwAZQBhAHIAbgBUAGEAcwBrAEkARAA9AEAATABlAGEAcgBuAFQAYQBzAGsASQBEAA==");
				
			SqlParameter[] oParams = new SqlParameter[1];
			oParams[0]=new SqlParameter(
				StringUtil.FromBase64Text("QABMAGUAYQByAG4AVABhAHMAawBJAEQA"),
				learnTaskId);

			Models.LearnTaskInfo oLearnTask = new Models.LearnTaskInfo();
			SqlDataReader oSqlDataReader = null;
			try
			{
		        oSqlDataReader =
					App.Data2.SqlHelper.ExecuteReader(
					App.Data2.SqlHelper.GetConnectionString(),
					CommandType.Text, 
					strSql, 
					oParams);

				if (oSqlDataReader.Read())
				{
					oLearnTask.LearnTaskID =
						oSqlDataReader[StringUtil.FromBase64Text("TABlAGEAcgBuAFQAYQBzAGsASQBEAA==")].ToString();
					oLearnTask.UserID =
						oSqlDataReader[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString();
					oLearnTask.LearnTaskName =
						oSqlDataReader[StringUtil.FromBase64Text("")].ToString();
					oLearnTask.Memo =
						oSqlDataReader[StringUtil.FromBase64Text("TQBlAG0AbwA=")].ToString(); 
					oLearnTask.LearnTaskType =
						oSqlDataReader[StringUtil.FromBase64Text("TABlAGEAcgBuAFQAYQBzAGsAVAB5AHAAZQA=")].ToString();	
					oLearnTask.TaskID =
						oSqlDataReader[StringUtil.FromBase64Text("VABhAHMAawBJAEQA")].ToString(); 
					oLearnTask.TimeLength =
						oSqlDataReader[StringUtil.FromBase64Text("VABpAG0AZQBMAGUAbgBnAHQAaAA=")].ToString();

					//起始日期
					string stm = oSqlDataReader[StringUtil.FromBase64Text("cABlAHIAaQBvAGQAUwB0AGEAcgB0AA==")].ToString();
					if(!string.IsNullOrEmpty(stm))
						oLearnTask.PeriodStart =
							System.DateTime.Parse(stm).ToString(StringUtil.FromBase64Text("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA="));

					//截止日期
					string etm = oSqlDataReader[StringUtil.FromBase64Text("cABlAHIAaQBvAGQARQBuAGQA")].ToString();
					if(!string.IsNullOrEmpty(etm))
						oLearnTask.PeriodEnd =
							System.DateTime.Parse(etm).ToString(StringUtil.FromBase64Text("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA="));

					oLearnTask.MinUpdateTime =
						oSqlDataReader[StringUtil.FromBase64Text("TQBpAG4AVQBwAGEAdABlAFQAaQBtAGUA")].ToString();

					string ctm = oSqlDataReader[StringUtil.FromBase64Text("")].ToString();
					if(!string.IsNullOrEmpty(ctm))
						oLearnTask.EditTime =
							System.DateTime.Parse(ctm).ToString(StringUtil.FromBase64Text("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA="));

					string itm = oSqlDataReader[StringUtil.FromBase64Text("SQBuAFQAaQBtAGUA")].ToString();
					if(!string.IsNullOrEmpty(itm))	
						oLearnTask.InTime =
							System.DateTime.Parse(itm).ToString(StringUtil.FromBase64Text("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA="));

					oLearnTask.CostNetMoney =
						oSqlDataReader[StringUtil.FromBase64Text("")].ToString();
					oLearnTask.CreditGet =
						oSqlDataReader[StringUtil.FromBase64Text("")].ToString();
				}
			} 
			finally 
			{
				if(oSqlDataReader!=null) oSqlDataReader.Close();  
			}
			return oLearnTask;
		}

		/// <summary>The task (LoadLearnTask), under the name ExamMarking calls it by.</summary>
		public Models.LearnTaskInfo LoadTask(string learnTaskId)
		{
			return LoadLearnTask(learnTaskId);
		}

		public	Models2.LearnTaskInfo LoadLearnTask(SqlTransaction trans,string learnTaskId)
		{
			string strSql= StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABMAGUAYQByAG4AVABhAHMAawBJAEQALABVAHMAZQByAEkARAAsAEwAZQBhAHIAbgBUAGEAcwBrAE4AYQBtAGUALABNAGUAbQBvACwATABlAGEAcgBuAFQAYQBzAGsAVAB5AHAAZQAsAFQAYQBzAGsASQBEACwAVABpAG0AZQBMAGUAbgBnAHQAaAAsAFAAZQByAGkAbwBkAFMAdABhAHIAdAAsAFAAZQByAGkAbwBkAEUAbgBkACwATQBpAG4AVQBwAGEAdABlAFQAaQBtAGUALABFAGQAaQB0AFQAaQBtAGUALABJAG4AVABpAG0AZQAsAEMAbwBzAHQATgBlAHQATQBvAG4AZQB5ACwAQwByAGUAZABpAHQARwBlAHQAIABmAHIAbwBtACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawAgAGwAdAAgAHcAaABlAHIAZQAgAGwAZQBhAHIAbgBUAGEAcwBrAEkARAA9AEAATABlAGEAcgBuAFQAYQBzAGsASQBEAA==");
			
			SqlParameter[] oParams = new SqlParameter[1];
			oParams[0]=new SqlParameter(
				StringUtil.FromBase64Text("QABMAGUAYQByAG4AVABhAHMAawBJAEQA"),
				learnTaskId);


			SqlDataReader oSqlDataReader = null;
			Models2.LearnTaskInfo oLearnTask = new Models2.LearnTaskInfo();
			try
			{
		        oSqlDataReader =
					App.Data2.SqlHelper.ExecuteReader(
					trans,
					CommandType.Text, 
					strSql, 
					oParams);

				if (oSqlDataReader.Read())
				{
					oLearnTask.LearnTaskID =
						oSqlDataReader[StringUtil.FromBase64Text("TABlAGEAcgBuAFQAYQBzAGsASQBEAA==")].ToString();
					oLearnTask.UserID =
						oSqlDataReader[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString();
					oLearnTask.LearnTaskName =
						oSqlDataReader[StringUtil.FromBase64Text("")].ToString();
					oLearnTask.Memo =
						oSqlDataReader[StringUtil.FromBase64Text("TQBlAG0AbwA=")].ToString();
					oLearnTask.LearnTaskType =
						oSqlDataReader[StringUtil.FromBase64Text("TABlAGEAcgBuAFQAYQBzAGsAVAB5AHAAZQA=")].ToString();
					oLearnTask.TaskID =
						oSqlDataReader[StringUtil.FromBase64Text("VABhAHMAawBJAEQA")].ToString();
					oLearnTask.TimeLength =
						oSqlDataReader[StringUtil.FromBase64Text("VABpAG0AZQBMAGUAbgBnAHQAaAA=")].ToString();

					//起始日期
					string stm = oSqlDataReader[StringUtil.FromBase64Text("cABlAHIAaQBvAGQAUwB0AGEAcgB0AA==")].ToString();
					if(!string.IsNullOrEmpty(stm))
						oLearnTask.PeriodStart =
							System.DateTime.Parse(stm).ToString(StringUtil.FromBase64Text("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA="));

					//截止日期
					string etm = oSqlDataReader[StringUtil.FromBase64Text("cABlAHIAaQBvAGQARQBuAGQA")].ToString();
					if(!string.IsNullOrEmpty(etm))
						oLearnTask.PeriodEnd =
							System.DateTime.Parse(etm).ToString(StringUtil.FromBase64Text("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA="));

					oLearnTask.MinUpdateTime =
						oSqlDataReader[StringUtil.FromBase64Text("TQBpAG4AVQBwAGEAdABlAFQAaQBtAGUA")].ToString();

					string ctm = oSqlDataReader[StringUtil.FromBase64Text("")].ToString();
					if(!string.IsNullOrEmpty(ctm))
						oLearnTask.EditTime =
							System.DateTime.Parse(ctm).ToString("");

					string itm = oSqlDataReader[StringUtil.FromBase64Text("SQBuAFQAaQBtAGUA")].ToString();
					if(!string.IsNullOrEmpty(itm))
						oLearnTask.InTime =
							System.DateTime.Parse(itm).ToString("");

					oLearnTask.CostNetMoney =
						oSqlDataReader[StringUtil.FromBase64Text("")].ToString();
					oLearnTask.CreditGet =
						oSqlDataReader[StringUtil.FromBase64Text("")].ToString();
				}

			} 
			finally 
			{
				if(oSqlDataReader!=null) oSqlDataReader.Close();  
			}
			return oLearnTask;
		}





		public	string CountTasks(string where,SqlParameter[] parameters)
		{
				if(string.IsNullOrEmpty(where))
					return App.Data2.SqlHelper.ExecuteScalar(
					App.Data2.SqlHelper.GetConnectionString(),
					CommandType.Text, 
					StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawAgAGwAdAA=") + 
					"", 
					parameters).ToString();
				else
				return App.Data2.SqlHelper.ExecuteScalar(
					App.Data2.SqlHelper.GetConnectionString(),
					CommandType.Text, 
					StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawAgAGwAdAA=") + 
					StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where
					, 
					parameters).ToString();
		}

		public	string CountTasks(SqlTransaction trans,string where,SqlParameter[] parameters)
		{
			if(string.IsNullOrEmpty(where))
				return	App.Data2.SqlHelper.ExecuteScalar(
				trans,
				CommandType.Text, 
				StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawAgAGwAdAA=") + 
				"", 
				parameters).ToString();
			else
			return	App.Data2.SqlHelper.ExecuteScalar(
				trans,
				CommandType.Text, 
				StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawAgAGwAdAA=") + 
				StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where
				, 
				parameters).ToString();

		}


		public	string CountTasks(string where)
		{
				if(string.IsNullOrEmpty(where))
					return App.Data2.SqlHelper.ExecuteScalar(
					App.Data2.SqlHelper.GetConnectionString(),
					CommandType.Text, 
					StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawAgAGwAdAA=") + 
					"").ToString();
				else
		return App.Data2.SqlHelper.ExecuteScalar(
					App.Data2.SqlHelper.GetConnectionString(),
					CommandType.Text, 
					StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawAgAGwAdAA=") + 
					StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where
					).ToString();
		}

		public	string CountTasks(SqlTransaction trans,string where)
		{
			if(string.IsNullOrEmpty(where))
				return	App.Data2.SqlHelper.ExecuteScalar(
					trans,
					CommandType.Text, 
					StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawAgAGwAdAA=") + 
					"").ToString();
			else
			return	App.Data2.SqlHelper.ExecuteScalar(
					trans,
					CommandType.Text, 
					StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawAgAGwAdAA=") + 
					StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where
					).ToString();
			
		}

		public	SqlDataReader OpenTaskReader(string columns,string tableName,string where,SqlParameter[] parameters)
		{
			return		
				App.Data2.SqlHelper.ExecuteReader(
				App.Data2.SqlHelper.GetConnectionString(),
				CommandType.Text, 
				StringUtil.FromBase64Text("") + columns + StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + tableName + (string.IsNullOrEmpty(where)?"":
					StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where) 
				, 
				parameters);
		}

		public	SqlDataReader OpenTaskReader(string sql,SqlParameter[] parameters)
		{
			return		
				App.Data2.SqlHelper.ExecuteReader(
				App.Data2.SqlHelper.GetConnectionString(),
				CommandType.Text, 
				sql
				, 
				parameters);
		}

		public	SqlDataReader OpenTaskReader(string sql)
		{
			return		
				App.Data2.SqlHelper.ExecuteReader(
				App.Data2.SqlHelper.GetConnectionString(),
				CommandType.Text, 
				sql
				);
		}

		public	DataSet FillTaskDataSet(string columns,string tableName,string where,SqlParameter[] parameters,int pageIndex,int pageSize,string orderBy,App.Data2.Level level)
		{
			string sSQL = App.Data2.QueryScripts.BuildSortedPagedQuery(tableName,columns,where,pageIndex,pageSize,orderBy,level);
			return FillTaskDataSet(sSQL,parameters);
		}

		public	DataSet FillTaskDataSet(string columns,string tableName,string where,SqlParameter[] parameters,int pageIndex,int pageSize,string orderBy)
		{
			string sSQL = App.Data2.QueryScripts.BuildPagedQuery(tableName,columns,where,pageIndex,pageSize,orderBy);
			return FillTaskDataSet(sSQL,parameters);
		}

		public	DataSet FillTaskDataSet(string columns,string tableName,string where,SqlParameter[] parameters)
		{
			return App.Data2.SqlHelper.ExecuteDataset(
				App.Data2.SqlHelper.GetConnectionString(),
				CommandType.Text, 
				StringUtil.FromBase64Text("") + columns 
				+ StringUtil.FromBase64Text("IABmAHIAbwBtACAA") + tableName 
				+ (string.IsNullOrEmpty(where)?
				"":
				StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + where ), 
				parameters);
		}

		public	DataSet FillTaskDataSet(string sql,SqlParameter[] parameters)
		{
			return		
				App.Data2.SqlHelper.ExecuteDataset(
				App.Data2.SqlHelper.GetConnectionString(),
				CommandType.Text, 
				sql
				, 
				parameters);
		}


		public	DataSet FillTaskDataSet(SqlTransaction trans,string sql,SqlParameter[] parameters)
		{
			return		
				App.Data2.SqlHelper.ExecuteDataset(
				trans,
				CommandType.Text, 
				sql
				, 
				parameters);
		}

		public	DataSet BuildTaskDataSet(string columns,string tableName,string where,SqlParameter[] parameters,int pageIndex,int pageSize,string orderBy)
		{ 
			string sSQL = App.Data2.QueryScripts.BuildSearchQuery(tableName,columns,where,pageIndex,pageSize,orderBy);
			return FillTaskDataSet(sSQL,parameters);
		}

		public	string GetTaskUserIds(string learnTaskId)
		{
			string oSQL = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABVAHMAZQByAEkARAAgAGYAcgBvAG0AIABTAE4AUABfAEwAZQBhAHIAbgBUAGEAcwBrAFUAcwBlAHIAIABzAGcAIAB3AGgAZQByAGUAIABMAGUAYQByAG4AVABhAHMAawBJAEQAPQBAAEwAZQBhAHIAbgBUAGEAcwBrAEkARAA=");
			SqlParameter[] oParams = new SqlParameter[1];
			oParams[0]=new SqlParameter(
				StringUtil.FromBase64Text("QABMAGUAYQByAG4AVABhAHMAawBJAEQA"),
				learnTaskId);

			SqlDataReader oSqlDataReader = null;
			try
			{
				oSqlDataReader =
					App.Data2.SqlHelper.ExecuteReader(
					App.Data2.SqlHelper.GetConnectionString(),
					CommandType.Text, 
					oSQL, 
					oParams);
				
				StringBuilder sRet=new StringBuilder();
				int nCount=0;
				while (oSqlDataReader.Read())
				{
					if(nCount==0)
					{
						sRet.Append(oSqlDataReader[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString());
						nCount=1;
					}
					else
						sRet.Append(StringUtil.FromBase64Text("LAA=")+oSqlDataReader[StringUtil.FromBase64Text("VQBzAGUAcgBJAEQA")].ToString());
				}

				return sRet.ToString();
			}
			finally
			{
				if (oSqlDataReader != null)
					oSqlDataReader.Close();
			}
		}



		public	string CheckTaskUsage(SqlTransaction trans,string learnTaskId)
		{
			SqlTransaction oSqlTransaction=trans;
			
			string selAllSQL = StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABjAG8AdQBuAHQAKAAqACkAIABmAHIAbwBtACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawBVAHMAZQByACAAbAB0AHUAIAB3AGgAZQByAGUAIAB0AGkAbQBlAGMAbwBzAHQAPgAwACAAYQBuAGQAIABMAGUAYQByAG4AVABhAHMAawBJAEQAPQBAAEwAZQBhAHIAbgBUAGEAcwBrAEkARAA=");
			SqlParameter[] param = new SqlParameter[1];
			param[0]=new SqlParameter(
				StringUtil.FromBase64Text("QABMAGUAYQByAG4AVABhAHMAawBJAEQA"), 
				learnTaskId);

			if(App.Data2.SqlHelper.ExecuteScalar(
				oSqlTransaction,
				CommandType.Text, 
				selAllSQL, 
				param).ToString() != StringUtil.FromBase64Text("MAA=") )
			{
				return StringUtil.FromBase64Text("");
			}
			
			param = new SqlParameter[1];
			param[0]=new SqlParameter(
				StringUtil.FromBase64Text("QABMAGUAYQByAG4AVABhAHMAawBJAEQA"), 
				learnTaskId);
			App.Data2.SqlHelper.ExecuteNonQuery(
				oSqlTransaction,
				CommandType.Text, 
				StringUtil.FromBase64Text("ZABlAGwAZQB0AGUAIABTAE4AUABfAEwAZQBhAHIAbgBUAGEAcwBrAFUAcwBlAHIAIAB3AGgAZQByAGUAIAAgAEwAZQBhAHIAbgBUAGEAcwBrAEkARAA9AEAATABlAGEAcgBuAFQAYQBzAGsASQBEAA=="),
				param);
			return "";
		} 
        
		public	string ValidateLearnTask(Models2.LearnTaskInfo taskInfo)
		{	
			return "";
		}

		public	string ValidateLearnTaskUser(Models2.LearnTaskInfo taskInfo)
		{	
			return "";
		}

		#endregion
	}
}
