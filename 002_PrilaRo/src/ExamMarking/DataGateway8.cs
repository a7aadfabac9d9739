using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Models;
using App.Data2;
using UserDataAccess;
using SqlHelper = App.Data2.SqlHelper;

namespace ExamMarking
{
	public class DataGateway8
	{
		private string[] _settings;
		private UserContext _user;
		private SqlExecutor _executor=new SqlExecutor();
		private readonly Level _level=Level.High;
		public readonly int Revision=1;
		private int _defaultRank=1;

		public DataGateway8(string[] settings)
		{
			_settings=settings;
		}

		public DataGateway8(UserContext user)
		{
			_user=user;
		}

		public DataGateway8(string[] settings,UserContext user)
		{
			_settings=settings;
			_user=user;
		}

		public DataGateway8()
		{
			
		}

		public string GetNextSortNumber()
		{
			return _executor.GetNextSortNumber();
		}

		public void ChangeSortOrder(string key,int sortNum,string value)
		{
			if (_level==Level.High)
			{
				QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFMAXwBHAHIAbwB1AHAAIABnAHAA"),StringUtil.FromBase64Text(""),key,StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="),sortNum,value);
			}
			else
			{
				QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFMAXwBHAHIAbwB1AHAAIABnAHAA"),StringUtil.FromBase64Text(""),key,StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="),-sortNum,value);
			}
		}

		public void ChangeSortOrder(string key,int sortNum,DataRecord record)
		{
			CommandSpec spec=BuildScopeSpec(record);
			if (_level==Level.High)
			{
				QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFMAXwBHAHIAbwB1AHAAIABnAHAA"),StringUtil.FromBase64Text(""),key,StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="),sortNum,spec.Where,spec.Parameters);
			}
			else
			{
				QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFMAXwBHAHIAbwB1AHAAIABnAHAA"),StringUtil.FromBase64Text(""),key,StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="),-sortNum,spec.Where,spec.Parameters);
			}
		}

		public string Insert(DataRecord record)
		{
			if (string.IsNullOrEmpty(record.Rank)) record.Rank=_defaultRank.ToString();
			string error=_executor.ValidateInsert(record);
			if (!string.IsNullOrEmpty(error)) return error;
			if (string.IsNullOrEmpty(record.GroupID)) record.GroupID=_executor.NewGroupID();
			if (string.IsNullOrEmpty(record.UnitCode)) record.UnitCode=_user.UnitCode;

			SqlConnection sqlconn=SqlHelper.GetConnection();
			sqlconn.Open();
			SqlTransaction exetran=sqlconn.BeginTransaction();
			try
			{
				string result=_executor.Insert(exetran,record);
				if (PasswordHasher.IsNumber(result)) record.RecordID=result;

				string message=_executor.ReplaceUsers(exetran,record.RecordID,record.Segment,StringUtil.FromBase64Text("LQAxAA=="));
				if (string.IsNullOrEmpty(message) || PasswordHasher.IsNumber(message))
				{
					message=_executor.ReplaceModules(exetran,record.RecordID,record.ParentPath,StringUtil.FromBase64Text("LQAxAA=="));
				}
				if (!string.IsNullOrEmpty(message) && !PasswordHasher.IsNumber(message)) result=message;

				if (!string.IsNullOrEmpty(result) && !PasswordHasher.IsNumber(result))
				{
					exetran.Rollback();
					return result;
				}
				exetran.Commit();
				return result;
			}
			catch (Exception ex)
			{
				exetran.Rollback();
				return ex.Message;
			}
			finally
			{
				sqlconn.Close();
			}
		}

		public string Update(DataRecord record)
		{
			DataRecord entry=_executor.Load(record.OriginalID);
			if (entry.UnitCode.IndexOf(_user.UnitScope)!=0) return StringUtil.FromBase64Text("");

			string error=_executor.ValidateUpdate(record);
			if (!string.IsNullOrEmpty(error)) return error;
			if (string.IsNullOrEmpty(record.ATime))
				record.ATime=DateTime.Now.ToString(StringUtil.FromBase64Text("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA="));
			if (string.IsNullOrEmpty(record.UnitCode)) record.UnitCode=_user.UnitCode;

			SqlConnection sqlconn=SqlHelper.GetConnection();
			sqlconn.Open();
			SqlTransaction exetran=sqlconn.BeginTransaction();
			try
			{
				string result=_executor.Update(exetran,record);
				if (string.IsNullOrEmpty(result))
					result=_executor.ReplaceUsers(exetran,record.RecordID,record.Segment,record.OriginalID);
				if (string.IsNullOrEmpty(result))
					result=_executor.ReplaceModules(exetran,record.RecordID,record.ParentPath,record.OriginalID);
				if (string.IsNullOrEmpty(result) && record.RecordID!=record.OriginalID)
					result=_executor.ChangeId(exetran,record.RecordID,record.OriginalID);

				if (string.IsNullOrEmpty(result))
					exetran.Commit();
				else
					exetran.Rollback();
				return result;
			}
			catch (Exception ex)
			{
				exetran.Rollback();
				return ex.Message;
			}
			finally
			{
				sqlconn.Close();
			}
		}

		public string Delete(string id)
		{
			DataRecord entry=_executor.Load(id);
			if (entry.UnitCode.IndexOf(_user.UnitScope)==0)
			{
				return _executor.Delete(id);
			}
			return StringUtil.FromBase64Text("");
		}

		public string ResolveSegment(string id,string segment)
		{
			DataRecord entry=_executor.Load(id);
			if (entry.UnitCode.IndexOf(_user.UnitScope)!=0) return StringUtil.FromBase64Text("");
			return _executor.ReplaceUsers(id,segment);
		}

		public string ResolvePath(string id,string path)
		{
			DataRecord entry=_executor.Load(id);
			if (entry.UnitCode.IndexOf(_user.UnitScope)!=0) return StringUtil.FromBase64Text("");
			return _executor.ReplaceModules(id,path);
		}

		public string DeleteOrSetState(string ids,string mode)
		{
			if (string.IsNullOrEmpty(mode)) return StringUtil.FromBase64Text("");
			string[] items=ids.Split(new char[]{','});
			int count=items.Length;
			using (SqlConnection sqlconn=SqlHelper.GetConnection())
			{
				StringBuilder script=new StringBuilder();
				sqlconn.Open();
				SqlTransaction exetran=sqlconn.BeginTransaction();
				try
				{
					for (int i=0;i<count;i++)
					{
						DataRecord entry=_executor.Load(exetran,items[i]);
						if (entry.UnitCode.IndexOf(_user.UnitScope)!=0)
						{
							script.AppendLine(StringUtil.FromBase64Text("cGVuYw==")+items[i]+StringUtil.FromBase64Text(""));
							continue;
						}

						string text;
						if (mode!=StringUtil.FromBase64Text("OQA5AA=="))
						{
							text=_executor.UpdateState(exetran,items[i],mode);
						}
						else
						{
							text=_executor.Delete(exetran,items[i]);
							if (!string.IsNullOrEmpty(text))
							{
								exetran.Rollback();
								return text;
							}
						}
						if (!string.IsNullOrEmpty(text))
						{
							script.AppendLine(StringUtil.FromBase64Text("cGVuYw==")+items[i]+StringUtil.FromBase64Text("")+text);
						}
					}
					exetran.Commit();
				}
				catch (Exception ex)
				{
					exetran.Rollback();
					return ex.Message;
				}
				if (script.Length!=0) script.Insert(0,StringUtil.FromBase64Text(""));
				return script.ToString();
			}
		}

		public DataRecord Load(string id)
		{
			return _executor.Load(id);
		}

		public string Count(DataRecord record)
		{
			CommandSpec spec=BuildScopeSpec(record);
			return _executor.Count(spec.Where,spec.Parameters);
		}

		public DataSet QueryDataSet(DataRecord record,int pageIndex,int pageSize)
		{
			CommandSpec spec=BuildScopeSpec(record);
			return _executor.QueryDataSet(StringUtil.FromBase64Text(""),StringUtil.FromBase64Text("UwBOAFMAXwBHAHIAbwB1AHAAIABnAHAAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAG4AaQB0ACAAdQBuACAAbwBuACAAZwBwAC4AVQBuAGkAdABDAG8AZABlAD0AdQBuAC4AVQBuAGkAdABDAG8AZABlACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB0AGEAdABlACAAcwB0ACAAbwBuACAAZwBwAC4AUwB0AGEAdABlAEkARAA9AHMAdAAuAFMAdABhAHQAZQBJAEQA"),spec.Where,spec.Parameters,pageIndex,pageSize,StringUtil.FromBase64Text("ZwBwAC4AcwBvAHIAdABOAHUAbQA="),_level);
		}

		public DataSet QueryDataSet(DataRecord record,int pageIndex,int pageSize,string orderBy,Level level)
		{
			CommandSpec spec=BuildScopeSpec(record);
			return _executor.QueryDataSet(StringUtil.FromBase64Text(""),StringUtil.FromBase64Text("UwBOAFMAXwBHAHIAbwB1AHAAIABnAHAAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAG4AaQB0ACAAdQBuACAAbwBuACAAZwBwAC4AVQBuAGkAdABDAG8AZABlAD0AdQBuAC4AVQBuAGkAdABDAG8AZABlACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB0AGEAdABlACAAcwB0ACAAbwBuACAAZwBwAC4AUwB0AGEAdABlAEkARAA9AHMAdAAuAFMAdABhAHQAZQBJAEQA"),spec.Where,spec.Parameters,pageIndex,pageSize,orderBy,level);
		}

		public DataSet QueryDataSet(DataRecord record)
		{
			CommandSpec spec=BuildScopeSpec(record);
			return _executor.QueryDataSet(StringUtil.FromBase64Text(""),StringUtil.FromBase64Text("UwBOAFMAXwBHAHIAbwB1AHAAIABnAHAAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAG4AaQB0ACAAdQBuACAAbwBuACAAZwBwAC4AVQBuAGkAdABDAG8AZABlAD0AdQBuAC4AVQBuAGkAdABDAG8AZABlACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB0AGEAdABlACAAcwB0ACAAbwBuACAAZwBwAC4AUwB0AGEAdABlAEkARAA9AHMAdAAuAFMAdABhAHQAZQBJAEQA"),spec.Where,spec.Parameters);
		}

		public DataSet QueryByGroupId(string groupId)
		{
			SqlParameter[] param=new SqlParameter[1];
			param[0]=new SqlParameter(StringUtil.FromBase64Text("QABHAHIAbwB1AHAASQBEAA=="),groupId);
			return _executor.QueryDataSet(StringUtil.FromBase64Text(""),StringUtil.FromBase64Text("UwBOAFMAXwBHAHIAbwB1AHAAIABnAHAAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAG4AaQB0ACAAdQBuACAAbwBuACAAZwBwAC4AVQBuAGkAdABDAG8AZABlAD0AdQBuAC4AVQBuAGkAdABDAG8AZABlACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB0AGEAdABlACAAcwB0ACAAbwBuACAAZwBwAC4AUwB0AGEAdABlAEkARAA9AHMAdAAuAFMAdABhAHQAZQBJAEQA"),StringUtil.FromBase64Text("ZwBwAC4ARwByAG8AdQBwAEkARAAgAD0AQABHAHIAbwB1AHAASQBEAA=="),param);
		}

		public DataSet QueryPaged(DataRecord record,int pageIndex,int pageSize,string orderBy)
		{
			CommandSpec spec=BuildScopeSpec(record);
			return _executor.QueryPaged(StringUtil.FromBase64Text(""),StringUtil.FromBase64Text("UwBOAFMAXwBHAHIAbwB1AHAAIABnAHAAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAG4AaQB0ACAAdQBuACAAbwBuACAAZwBwAC4AVQBuAGkAdABDAG8AZABlAD0AdQBuAC4AVQBuAGkAdABDAG8AZABlACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB0AGEAdABlACAAcwB0ACAAbwBuACAAZwBwAC4AUwB0AGEAdABlAEkARAA9AHMAdAAuAFMAdABhAHQAZQBJAEQA"),spec.Where,spec.Parameters,pageIndex,pageSize,orderBy);
		}

		public string ReadValue(string id)
		{
			return _executor.GetUserIds(id);
		}

		public string ReadRawValue(string id)
		{
			return _executor.GetModuleIds(id);
		}

		private CommandSpec BuildScopeSpec(DataRecord record)
		{
			ArrayList list=new ArrayList(1);
			StringBuilder sb=new StringBuilder();
			SqlParameter unitParam=new SqlParameter(StringUtil.FromBase64Text("QABVAG4AaQB0AEMAbwBkAGUASQBuAGkAdAA="),SqlDbType.VarChar,32);
			unitParam.Value=_user.UnitScope;
			list.Add(unitParam);
			sb.Append(StringUtil.FromBase64Text(""));
			if (sb.Length>1) sb.Remove(0,4);

			CommandSpec spec=new CommandSpec();
			spec.Where=sb.ToString();
			spec.Parameters=(SqlParameter[])list.ToArray(typeof(SqlParameter));
			list.Clear();
			list.TrimToSize();
			return spec;
		}
	}
}
