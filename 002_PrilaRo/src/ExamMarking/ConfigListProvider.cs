using System;
using System.Web;
using System.Data;
using System.Data.SqlClient;

namespace ExamMarking
{
	public class ConfigListProvider
	{
		public ConfigListProvider(string[] names)
		{
			this.names = names;
		}

		public ConfigListProvider(Models.UserContext userContext)
		{
			this.userContext = userContext;
		}

		public ConfigListProvider(string[] names, Models.UserContext userContext)
		{
			this.names = names;
			this.userContext = userContext;
		}

		public ConfigListProvider()
		{
		}

		public string ExecuteAll(Models.BatchItem[] items)
		{
			SqlConnection sqlConnection = App.Data2.SqlHelper.CreateConnection();
			sqlConnection.Open();
			string result;
			try
			{
				SqlTransaction sqlTransaction = sqlConnection.BeginTransaction();
				try
				{
					int num = items.Length;
					for (int i = 0; i < num; i++)
					{
						string text = this.procedureAccess.Update(sqlTransaction, items[i]);
						if (!string.IsNullOrEmpty(text))
						{
							sqlTransaction.Rollback();
							result = text;
							return result;
						}
					}
					sqlTransaction.Commit();
					result = "";
				}
				catch (Exception ex)
				{
					sqlTransaction.Rollback();
					result = ex.Message;
				}
			}
			finally
			{
				sqlConnection.Close();
			}
			return result;
		}

		public DataSet GetDataSet()
		{
			return this.procedureAccess.GetDataSet(StringUtil.FromBase64Text(""), StringUtil.FromBase64Text(""));
		}

		private string[] names;

		private Models.UserContext userContext;

		private UserDataAccess.ProcedureAccess procedureAccess = new UserDataAccess.ProcedureAccess();

		public readonly int Timeout = 0;
	}
}
