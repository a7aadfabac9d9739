using System;
using System.Web;
using System.Data;
using System.Resources;
using System.Data.SqlClient;
using System.Text;
using App.Data2;
using Models;
using UserDataAccess;
using SqlHelper = App.Data2.SqlHelper;

namespace ExamMarking
{
	public class MemberLevelRepository
	{
		#region Member variables
		private string[] fieldNames;
		private UserContext userContext;

		private SqlQueryExecutor executor = new SqlQueryExecutor();

		private readonly Level level = Level.High;

		public readonly int MaxRetries = 0;
		#endregion

		#region Constructors and Destructor

		/// <summary>
		/// 构造之
		/// </summary>
		/// <param name="fieldNames"></param>
		public MemberLevelRepository(string[] fieldNames)
		{
			this.fieldNames = fieldNames;
		}
		public MemberLevelRepository(UserContext userContext)
		{
			MaxRetries = 0;
			this.userContext = userContext;
		}
		public MemberLevelRepository(string[] fieldNames, UserContext userContext)
		{
			MaxRetries = 0;
			this.fieldNames = fieldNames;
			this.userContext = userContext;
		}
		public MemberLevelRepository()
		{
			MaxRetries = 0;
		}
		#endregion

		#region basic services

		public string GetNewId()
		{
			return executor.GetNewId();
		}

		public void ChangeSortOrder(string levelId, int sortNum, string operatorId)
		{
			if (level == Level.High) {
				QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEQAXwBNAGUAbQBiAGUAcgBMAGUAdgBlAGwAIABtAGwA"), StringUtil.FromBase64Text("TQBlAG0AYgBlAHIATABlAHYAZQBsAEkARAA="), levelId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), sortNum, operatorId);
			}
			else {
				QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEQAXwBNAGUAbQBiAGUAcgBMAGUAdgBlAGwAIABtAGwA"), StringUtil.FromBase64Text("TQBlAG0AYgBlAHIATABlAHYAZQBsAEkARAA="), levelId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -sortNum, operatorId);
			}
		}
		public void ChangeSortOrder(string levelId, int sortNum, LevelRequest request)
		{
			CommandSpec t = BuildCommandSpec(request);
			if (level == Level.High) {
				QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEQAXwBNAGUAbQBiAGUAcgBMAGUAdgBlAGwAIABtAGwA"), StringUtil.FromBase64Text("TQBlAG0AYgBlAHIATABlAHYAZQBsAEkARAA="), levelId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), sortNum, t.WhereClause, t.Parameters);
			}
			else {
				QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEQAXwBNAGUAbQBiAGUAcgBMAGUAdgBlAGwAIABtAGwA"), StringUtil.FromBase64Text("TQBlAG0AYgBlAHIATABlAHYAZQBsAEkARAA="), levelId, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -sortNum, t.WhereClause, t.Parameters);
			}
		}

		public string Insert(LevelRequest request)
		{
			SqlQueryExecutor queryExecutor = executor;
			LevelRequest levelRequest = request;
			string error = queryExecutor.ValidateInsert(levelRequest);
			if (string.IsNullOrEmpty(error))
			{
				System.Data.SqlClient.SqlConnection sqlConn = SqlHelper.GetConnection(); 	
				sqlConn.Open();
				try
				{
					return (executor.Insert(sqlConn, request));		
				}
				catch(System.Exception eee)
				{
					return eee.Message;
				}
				finally 
				{
					sqlConn.Close();
				}
			}
			return error;
		}

		public string Update(LevelRequest request)
		{
			string result = executor.ValidateUpdate(request);
			if(string.IsNullOrEmpty(result))
			{
				System.Data.SqlClient.SqlConnection sqlConn = SqlHelper.GetConnection(); 	
				sqlConn.Open();
					
				System.Data.SqlClient.SqlTransaction sqlTrans = sqlConn.BeginTransaction(); 
					
				try
				{		
					result = executor.Update(sqlTrans,request);
					string oldLevelId = request.OldLevelId;
					if((oldLevelId != request.NewLevelId)&&(string.IsNullOrEmpty(result)))
					{
						result = this.executor.ChangeId(sqlTrans,request.OldLevelId,request.NewLevelId);
					}
					if(!string.IsNullOrEmpty(result))
					{
						sqlTrans.Rollback();
					}
					else
					{
						sqlTrans.Commit();
					}
					return(result);		
				}
				catch(System.Exception pEx)
				{
					sqlTrans.Rollback();
					return pEx.Message;
				}
				finally 
				{
					sqlConn.Close();
				}
			}
			return result;
		}

		public string Delete(string value)
		{
			return executor.DeleteLevel(value);
		}

		public string DeleteOrSetState(string idList,string value)
		{
			if(string.IsNullOrEmpty(value))return "";
			string[] ids = idList.Split(new char[] { ',' });
			int count = ids.Length;
			using (System.Data.SqlClient.SqlConnection sqlConn = SqlHelper.GetConnection())
			{
				System.Text.StringBuilder messages = new System.Text.StringBuilder();
				sqlConn.Open();
				System.Data.SqlClient.SqlTransaction sqlTrans = sqlConn.BeginTransaction();
				try
				{
					for(int i = 0; i < count; i++)
					{
						string result;
						if(value == StringUtil.FromBase64Text("OQA5AA=="))
						{
							result = executor.Delete(sqlTrans, ids[i]);
							if (!string.IsNullOrEmpty(result))
							{
								sqlTrans.Rollback();
								return result;
							}
						}
						else
						{
							result = executor.UpdateState(sqlTrans, ids[i], value);
						}
						if(!(string.IsNullOrEmpty(result)))
						{ 
							messages.AppendLine(StringUtil.FromBase64Text("cGVuYw==") + ids[i] + "" + result);
						}
					}
					sqlTrans.Commit();
				}
				catch (Exception ex)
				{
					sqlTrans.Rollback();
					return ex.Message;
				}
				if(messages.Length != 0)
				{
					messages.Insert(0, "");
				}
				return (messages.ToString());
			}
		}

		public LevelRequest Load(string value)
		{
			return executor.Load(value);
		}

		public string Count(LevelRequest request)
		{
			CommandSpec t = BuildCommandSpec(request);
			return (executor.Count(t.WhereClause, t.Parameters));
		}

		public System.Data.DataSet LoadMemberLevels(LevelRequest request, int pageIndex, int pageSize)
		{
			string selectFields = StringUtil.FromBase64Text("bQBsAC4ATQBlAG0AYgBlAHIATABlAHYAZQBsAEkARAAsAG0AbAAuAE0AZQBtAGIAZQByAEwAZQB2AGUAbABOAGEAbQBlACwAbQBsAC4ATQBlAG0AYgBlAHIARABpAHMAYwBvAHUAbgB0ACwAbQBsAC4ATQBlAGUAdABDAGgAYQByAGcAZQA=");
			string tableName = StringUtil.FromBase64Text("UwBOAEQAXwBNAGUAbQBiAGUAcgBMAGUAdgBlAGwAIABtAGwA");
			CommandSpec spec = BuildCommandSpec(request);
			return executor.LoadMemberLevels(selectFields, tableName, spec.WhereClause, spec.Parameters, pageIndex, pageSize,StringUtil.FromBase64Text("TQBlAG0AYgBlAHIATABlAHYAZQBsAEkARAA="), level);
		}

		public System.Data.DataSet LoadMemberLevels(LevelRequest request, int pageIndex, int pageSize, string orderField, Level sortLevel)
		{
			string selectFields = StringUtil.FromBase64Text("bQBsAC4ATQBlAG0AYgBlAHIATABlAHYAZQBsAEkARAAsAG0AbAAuAE0AZQBtAGIAZQByAEwAZQB2AGUAbABOAGEAbQBlACwAbQBsAC4ATQBlAG0AYgBlAHIARABpAHMAYwBvAHUAbgB0ACwAbQBsAC4ATQBlAGUAdABDAGgAYQByAGcAZQA=");
			string tableName = StringUtil.FromBase64Text("UwBOAEQAXwBNAGUAbQBiAGUAcgBMAGUAdgBlAGwAIABtAGwA");
			CommandSpec spec = BuildCommandSpec(request);
			return executor.LoadMemberLevels(selectFields, tableName, spec.WhereClause, spec.Parameters, pageIndex, pageSize, orderField, sortLevel);
		}

		public System.Data.DataSet LoadMemberLevels(LevelRequest request) 
		{
			string selectFields = StringUtil.FromBase64Text("bQBsAC4ATQBlAG0AYgBlAHIATABlAHYAZQBsAEkARAAsAG0AbAAuAE0AZQBtAGIAZQByAEwAZQB2AGUAbABOAGEAbQBlACwAbQBsAC4ATQBlAG0AYgBlAHIARABpAHMAYwBvAHUAbgB0ACwAbQBsAC4ATQBlAGUAdABDAGgAYQByAGcAZQA=");
			string tableName = StringUtil.FromBase64Text("UwBOAEQAXwBNAGUAbQBiAGUAcgBMAGUAdgBlAGwAIABtAGwA");
			CommandSpec spec = BuildCommandSpec(request);
			return this.executor.LoadMemberLevels(selectFields, tableName, spec.WhereClause, spec.Parameters);
		}

		public System.Data.DataSet LoadMemberLevelById(string levelId)
		{
			string selectFields = StringUtil.FromBase64Text("bQBsAC4ATQBlAG0AYgBlAHIATABlAHYAZQBsAEkARAAsAG0AbAAuAE0AZQBtAGIAZQByAEwAZQB2AGUAbABOAGEAbQBlACwAbQBsAC4ATQBlAG0AYgBlAHIARABpAHMAYwBvAHUAbgB0ACwAbQBsAC4ATQBlAGUAdABDAGgAYQByAGcAZQA=");
			string tableName = StringUtil.FromBase64Text("UwBOAEQAXwBNAGUAbQBiAGUAcgBMAGUAdgBlAGwAIABtAGwA");
			System.Data.SqlClient.SqlParameter[] whereParameters = new System.Data.SqlClient.SqlParameter[1];
			whereParameters[0] = new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABNAGUAbQBiAGUAcgBMAGUAdgBlAGwASQBEAA=="), levelId);
			return executor.LoadMemberLevels(selectFields, tableName, StringUtil.FromBase64Text("bQBsAC4ATQBlAG0AYgBlAHIATABlAHYAZQBsAEkARAAgAD0AQABNAGUAbQBiAGUAcgBMAGUAdgBlAGwASQBEAA=="), whereParameters);
		}

		public System.Data.DataSet LoadMemberLevelByName(LevelRequest request, int pageIndex, int pageSize, string levelName)
		{
			string selectFields = StringUtil.FromBase64Text("bQBsAC4ATQBlAG0AYgBlAHIATABlAHYAZQBsAEkARAAsAG0AbAAuAE0AZQBtAGIAZQByAEwAZQB2AGUAbABOAGEAbQBlACwAbQBsAC4ATQBlAG0AYgBlAHIARABpAHMAYwBvAHUAbgB0ACwAbQBsAC4ATQBlAGUAdABDAGgAYQByAGcAZQA=");
			string tableName = StringUtil.FromBase64Text("UwBOAEQAXwBNAGUAbQBiAGUAcgBMAGUAdgBlAGwAIABtAGwA");	
			CommandSpec spec = BuildCommandSpec(request);
			return executor.LoadMemberLevelByName(selectFields, tableName, spec.WhereClause, spec.Parameters, pageIndex, pageSize, levelName);
		}
		#endregion 

		private CommandSpec BuildCommandSpec(LevelRequest t)
		{
			CommandSpec r = new CommandSpec();

			return r;
		}
	} 
}
