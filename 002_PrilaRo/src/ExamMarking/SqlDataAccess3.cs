using System;
using System.Data;
using Models;
using UserDataAccess;
using SqlHelper = App.Data2.SqlHelper;
using App.Data2;

namespace ExamMarking
{
	public class SqlDataAccess3
	{
		private string[] mArgs ;
		private UserContext mUser ;
		private DataRepository mRepository = new DataRepository();
		private readonly Level mLevel = Level.High;
		public readonly int RetryCount = 0;
		public SqlDataAccess3(  string []  args )
		{
			mArgs = args;
		}
		public SqlDataAccess3(  UserContext  user )
		{
			mUser = user;
		}
		public SqlDataAccess3(  string []  args ,  UserContext  user )
		{
			mArgs = args;
			mUser = user;
		}
		public SqlDataAccess3()
		{
		}
		public String GetNewId(  )
		{
			return mRepository.GetNextSortNumber();
		}
		
		public  void  ChangeSortOrder(  string  id ,  int  step ,  string  condition )
		{
			if (mLevel == Level.Low)
			{
				QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABFAGQAaQB0AFUAcwBlAHIAIAByAHMAZQA="), StringUtil.FromBase64Text("SQBEAA=="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), step, condition);
				return ;
			}
			QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABFAGQAaQB0AFUAcwBlAHIAIAByAHMAZQA="), StringUtil.FromBase64Text("SQBEAA=="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -step, condition);
		}
		
		public  void  ChangeSortOrder(  string  id ,  int  step ,  DataRequest2  request )
		{
			CommandSpec spec = CreateSpec(request);
			if (mLevel == Level.Low)
			{
				QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABFAGQAaQB0AFUAcwBlAHIAIAByAHMAZQA="), StringUtil.FromBase64Text("SQBEAA=="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), step, spec.WhereClause, spec.Parameters);
				return ;
			}
			QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABFAGQAaQB0AFUAcwBlAHIAIAByAHMAZQA="), StringUtil.FromBase64Text("SQBEAA=="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -step, spec.WhereClause, spec.Parameters);
		}
		
		public String Insert(  DataRequest2  request )
		{
			string error =mRepository.ValidateInsert(request);
			if (!string.IsNullOrEmpty(error)) return error;
			if (string.IsNullOrEmpty(request.OwnerId)) request.OwnerId = mUser.OwnerId;
			System.Data.SqlClient.SqlConnection connection = SqlHelper.GetConnection();
			connection.Open();
			try
			{
				return mRepository.Insert(connection, request);
			}
			catch( System.Exception ex )
			{
				return ex.Message;
			}
			finally
			{
				connection.Close();
			}
		}
		
		public String Update(  DataRequest2  request )
		{
			string error =mRepository.ValidateUpdate(request);
			if (!string.IsNullOrEmpty(error)) return error;
			if (string.IsNullOrEmpty(request.OwnerId)) request.OwnerId = mUser.OwnerId;
			//初始化数据库连接
			System.Data.SqlClient.SqlConnection connection = SqlHelper.GetConnection();
			connection.Open();
			System.Data.SqlClient.SqlTransaction transaction = connection.BeginTransaction();
			try
			{
				string result =mRepository.Update(transaction, request);
				if (request.OriginalPosition != request.TargetPosition && string.IsNullOrEmpty(result))
				{
					result =mRepository.ChangeId(transaction, request.OriginalPosition, request.TargetPosition);
				}
				if (!string.IsNullOrEmpty(result))
				{
					transaction.Rollback();
				}
				else
				{
					transaction.Commit();
				}
				return result;
			}
			catch( System.Exception ex )
			{
				transaction.Rollback();
				return ex.Message;
			}
			finally
			{
				connection.Close();
			}
		}
		public String Delete(  string  value )
		{
			return mRepository.Delete(value);
		}
		public String DeleteOrSetState(  string  ids ,  string  mode )
		{
			if (string.IsNullOrEmpty(mode)) return string.Empty;
			string[] items = ids.Split(new char[1] {
	',' }
	);
			int count = items.Length;
			using (System.Data.SqlClient.SqlConnection connection = SqlHelper.GetConnection())
			{
				System.Text.StringBuilder messages = new System.Text.StringBuilder( );
				connection.Open();
				System.Data.SqlClient.SqlTransaction transaction = connection.BeginTransaction();
				try
				{
					for (int i = 0; i < count; i++)
					{
						string result;
						if (mode == StringUtil.FromBase64Text("OQA5AA=="))
						{
							result = mRepository.Delete(items[i]);
							if (!string.IsNullOrEmpty(result))
							{
								transaction.Rollback();
								return result;
							}
						}
						else
						{
							result =mRepository.UpdateState(transaction, items[i], mode);
						}
						if (!string.IsNullOrEmpty(result))
						{
							messages.AppendLine(StringUtil.FromBase64Text("cGVuYw==") + System.Net.WebUtility.HtmlEncode(items[i]) + "</p><p>" + result);
						}
					}
					transaction.Commit();
				}
				catch
				{
					transaction.Rollback();
				}
				if (messages.Length != 0)
				{
					messages.Insert(0, "<br/><table id='table1' style='width:637px' class='gridtable' cellspacing='0'><tr  class='header'><th>信息提示</th></tr>");
				}
				return messages.ToString();
			}
		}
		public DataRequest2 Load(  string  value )
		{
			return mRepository.Load(value);
		}
		
		public String Count(  DataRequest2  request )
		{
			CommandSpec spec=CreateSpec(request);
			
			return mRepository.Count(spec.WhereClause, spec.Parameters);
			
		}
		public System.Data.DataSet GetDataSet(  DataRequest2  request ,  int  pageIndex ,  int  pageSize )
		{
			string fields = string.Empty;
			string tableName = StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABFAGQAaQB0AFUAcwBlAHIAIAByAHMAZQA=");
			CommandSpec spec = CreateSpec(request);
			
			System.Data.DataSet result =mRepository.GetDataSet(fields, tableName, spec.WhereClause, spec.Parameters, pageIndex, pageSize, StringUtil.FromBase64Text("SQBEAA=="), mLevel);return result;
		}
		public System.Data.DataSet GetDataSet(  DataRequest2  request ,  int  pageIndex ,  int  pageSize ,  string  orderBy ,  Level  level )
		{
			string fields = string.Empty;
			string tableName = StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABFAGQAaQB0AFUAcwBlAHIAIAByAHMAZQA=");
			CommandSpec spec = CreateSpec(request);
			
			return mRepository.GetDataSet(fields, tableName, spec.WhereClause, spec.Parameters, pageIndex, pageSize, orderBy, level);
			
		}
		public System.Data.DataSet GetDataSet(  DataRequest2  request )
		{
			string fields = string.Empty;
			string tableName = StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABFAGQAaQB0AFUAcwBlAHIAIAByAHMAZQA=");
			CommandSpec spec = CreateSpec(request);
			return mRepository.GetDataSet(fields, tableName, spec.WhereClause, spec.Parameters);
			
		}
		public System.Data.DataSet GetDataSetById(  string  id )
		{
			string fields = string.Empty;
			string tableName = StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABFAGQAaQB0AFUAcwBlAHIAIAByAHMAZQA=");
			
			
			return mRepository.GetDataSet(fields, tableName, StringUtil.FromBase64Text("cgBzAGUALgBJAEQAIAA9AEAASQBEAA=="), new System.Data.SqlClient.SqlParameter[1] {new System.Data.SqlClient.SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), id)});
		}
		
		public System.Data.DataSet GetFilteredDataSet( DataRequest2  request ,  int  pageIndex ,  int  pageSize ,  string  filter )
		{
			string fields = string.Empty;
			string tableName = StringUtil.FromBase64Text("UwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABFAGQAaQB0AFUAcwBlAHIAIAByAHMAZQA=");
			CommandSpec spec = CreateSpec(request);
			return mRepository.GetFilteredDataSet(fields, tableName, spec.WhereClause, spec.Parameters, pageIndex, pageSize, filter);
			
		}
		
		private CommandSpec CreateSpec( DataRequest2  request )
		{
			CommandSpec spec = new CommandSpec();
			return spec;
		}
	}
}
