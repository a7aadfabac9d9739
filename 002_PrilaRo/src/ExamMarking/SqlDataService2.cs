using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using App.Data2;
using Models;
using UserDataAccess;
using SqlHelper = App.Data2.SqlHelper;

namespace ExamMarking
{
	public class SqlDataService2
	{
		string[] mAttribute;
		UserContext mUserContext;
		DataGateway mGateway = new DataGateway();
		readonly Level mLevel = Level.Low;

		public readonly int RetryCount = 0;

		/// <summary>
		/// Hàm khởi tạo có tham số
		/// </summary>
		public SqlDataService2(string[] Attri)
		{
			mAttribute = Attri;
		}

		/// <summary>
		/// Hàm khởi tạo có tham số
		/// </summary>
		public SqlDataService2(UserContext paras)
		{
			mGateway = new DataGateway();
			mLevel = Level.High;
			RetryCount = 0;
			mUserContext = paras;
		}

		//Hàm khởi tạo có tham số
		public SqlDataService2(string[] Attri, UserContext Paras)
		{
			mGateway = new DataGateway();
			mLevel = Level.High;
			RetryCount = 0;
			mAttribute = Attri;
			mUserContext = Paras;
		}

		//Hàm khởi tạo không có tham số
		public SqlDataService2()
		{
			mGateway = new DataGateway();
			mLevel = Level.High;
			RetryCount = 0;
		}

		public string GetNewId()
		{
			return mGateway.GetNewId();
		}

		public void ChangeSortOrder(string id, int nexamNum, string nReason)
		{
			if (mLevel == Level.High)
			{
				QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABFAGQAaQB0AFUAcwBlAHIAIAByAGYAZQA="),
					StringUtil.FromBase64Text("SQBEAA=="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), nexamNum, nReason);
			}
			else
			{
				QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABFAGQAaQB0AFUAcwBlAHIAIAByAGYAZQA="),
					StringUtil.FromBase64Text("SQBEAA=="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -nexamNum, nReason);
			}
		}

		public void ChangeSortOrder(string id, int nexamNum, DataRequest3 request)
		{
			CommandSpec spec = BuildCommandSpec(request);
			if (mLevel == Level.High)
			{
				QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABFAGQAaQB0AFUAcwBlAHIAIAByAGYAZQA="),
					StringUtil.FromBase64Text("SQBEAA=="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), nexamNum, spec.CommandText, spec.Parameters);
			}
			else
			{
				QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABFAGQAaQB0AFUAcwBlAHIAIAByAGYAZQA="),
					StringUtil.FromBase64Text("SQBEAA=="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -nexamNum, spec.CommandText, spec.Parameters);
			}
		}

		public string Insert(DataRequest3 request)
		{
			string Result = mGateway.ValidateInsert(request);
			if (!string.IsNullOrEmpty(Result))
			{
				return Result;
			}
			if (string.IsNullOrEmpty(request.Period))
			{
				request.Period = mUserContext.Period;
			}
			SqlConnection connection = SqlHelper.GetConnection();
			connection.Open();
			try
			{
				return mGateway.Insert(connection, request);
			}
			catch (System.Exception ex)
			{
				return ex.Message;
			}
			finally
			{
				connection.Close();
			}
		}

		public string Update(DataRequest3 request)
		{
			string text = mGateway.ValidateUpdate(request);
			if (!string.IsNullOrEmpty(text))
			{
				return text;
			}
			if (string.IsNullOrEmpty(request.Period))
			{
				request.Period = mUserContext.Period;
			}
			SqlConnection connection = SqlHelper.GetConnection();
			connection.Open();
			SqlTransaction transaction = connection.BeginTransaction();
			try
			{
				text = mGateway.Update(transaction, request);
				if (request.ApproveLevel != request.CurrentLevel && string.IsNullOrEmpty(text))
				{
					text = mGateway.ChangeId(transaction, request.ApproveLevel, request.CurrentLevel);
				}

				if (string.IsNullOrEmpty(text))
				{
					transaction.Commit();
				}
				else
				{
					transaction.Rollback();
				}
				return text;
			}
			catch (System.Exception ex)
			{
				transaction.Rollback();
				return ex.Message;
			}
			finally
			{
				connection.Close();
			}
		}

		public string Delete(string text)
		{
			return mGateway.Delete(text);
		}

		public string DeleteOrSetState(string s, string typeID)
		{
			if (string.IsNullOrEmpty(typeID))
			{
				return "";
			}

			string[] array = s.Split(',');
			int num = array.Length;
			using (SqlConnection dbConnection = SqlHelper.GetConnection())
			{
				StringBuilder stringBuilder = new StringBuilder();
				dbConnection.Open();
				SqlTransaction dbTransaction = dbConnection.BeginTransaction();
				try
				{
					for (int i = 0; i < num; i++)
					{
						string text;
						if (typeID == StringUtil.FromBase64Text("OQA5AA=="))
						{
							text = mGateway.Delete(array[i]);
							if (!string.IsNullOrEmpty(text))
							{
								dbTransaction.Rollback();
								return text;
							}
						}
						else
						{
							text = mGateway.UpdateState(dbTransaction, array[i], typeID);
						}
						if (!string.IsNullOrEmpty(text))
						{
							stringBuilder.AppendLine(StringUtil.FromBase64Text("cGVuYw==") + array[i] + '_' + text);
						}
					}
					dbTransaction.Commit();
				}
				catch
				{
					dbTransaction.Rollback();
				}
				if (stringBuilder.Length != 0)
				{
					stringBuilder.Insert(0, "");
				}
				return stringBuilder.ToString();
			}
		}

		public DataRequest3 Load(string id)
		{
			return mGateway.Load(id);
		}

		public string Count(DataRequest3 request)
		{
			CommandSpec spec = BuildCommandSpec(request);
			return mGateway.Count(spec.CommandText, spec.Parameters);
		}

		public DataSet QueryDataSet(DataRequest3 request, int StartRow, int totNum)
		{
			CommandSpec spec = BuildCommandSpec(request);
			return mGateway.QueryDataSet(string.Empty,
				StringUtil.FromBase64Text("UwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABFAGQAaQB0AFUAcwBlAHIAIAByAGYAZQA="), spec.CommandText, spec.Parameters, StartRow, totNum, StringUtil.FromBase64Text("SQBEAA=="), mLevel);
		}

		public DataSet QueryDataSet(DataRequest3 request, int StartRow, int totNum, string OrderItem, Level Table)
		{
			CommandSpec spec = BuildCommandSpec(request);
			return mGateway.QueryDataSet(string.Empty,
				StringUtil.FromBase64Text("UwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABFAGQAaQB0AFUAcwBlAHIAIAByAGYAZQA="), spec.CommandText, spec.Parameters, StartRow, totNum, OrderItem, Table);
		}

		public DataSet QueryDataSet(DataRequest3 request)
		{
			CommandSpec spec = BuildCommandSpec(request);
			return mGateway.QueryDataSet(string.Empty,
				StringUtil.FromBase64Text("UwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABFAGQAaQB0AFUAcwBlAHIAIAByAGYAZQA="), spec.CommandText, spec.Parameters);
		}

		public DataSet QueryById(string IDcsv)
		{
			SqlParameter[] parameters = new SqlParameter[1];
			parameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABJAEQA"), (object)IDcsv);
			return mGateway.QueryDataSet(string.Empty,
				StringUtil.FromBase64Text("UwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABFAGQAaQB0AFUAcwBlAHIAIAByAGYAZQA="), StringUtil.FromBase64Text("cgBmAGUALgBJAEQAIAA9AEAASQBEAA=="), parameters);
		}

		public DataSet QueryPaged(DataRequest3 request, int StartRow, int totNum, string OrderItem)
		{
			CommandSpec spec = BuildCommandSpec(request);
			return mGateway.QueryPaged(string.Empty,
				StringUtil.FromBase64Text("UwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABFAGQAaQB0AFUAcwBlAHIAIAByAGYAZQA="), spec.CommandText, spec.Parameters, StartRow, totNum, OrderItem);
		}

		private CommandSpec BuildCommandSpec(DataRequest3 request)
		{
			CommandSpec spec = new CommandSpec();
			return spec;
		}
	}
}
