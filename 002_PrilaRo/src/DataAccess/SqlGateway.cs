namespace DataAccess {
	using Models2;
	using App.Data;
	using DataAccess2;

	using System;
	using System.Collections;
	using System.Data;
	using System.Data.SqlClient;
	using System.Text;
	using System.Web;
	using System.Web.Security;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.WebControls.WebParts;
	using System.Web.UI.HtmlControls;

	public class SqlGateway {
		private string[] arguments;
		private ConfigurationRecord configuration;

		private DataAccessService dataService = new DataAccessService();
		private readonly LevelState level = LevelState.High;
		public readonly int retryCount = 0;

		public SqlGateway(string[] arguments) {
			this.arguments = arguments;
		}

		public SqlGateway(ConfigurationRecord configuration) {
			this.configuration = configuration;
		}

		public SqlGateway(string[] arguments, ConfigurationRecord configuration) {
			this.arguments = arguments;
			this.configuration = configuration;
		}

		public SqlGateway() { }

		public string ExecuteScalarDefault() {
			return dataService.ExecuteScalarDefault();
		}

		public void ChangeSortOrder(string id, int offset, string filter) {
			if (level == LevelState.High) {
				QueryBuilder.UpdateSortNumber(TextCodec.DecodeBase64(""), TextCodec.DecodeBase64("SwBuAG8AdwBsAGUAZABnAGUASQBEAA=="), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), offset, filter);
				return;
			}

			QueryBuilder.UpdateSortNumber(TextCodec.DecodeBase64(""), TextCodec.DecodeBase64("SwBuAG8AdwBsAGUAZABnAGUASQBEAA=="), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -offset, filter);
		}

		public void ChangeSortOrder(string id, int offset, ContactCard card) {
			SqlCommandContext context = BuildWhereClause(card);
			if (level == LevelState.High) {
				QueryBuilder.UpdateSortNumber(TextCodec.DecodeBase64(""), TextCodec.DecodeBase64("SwBuAG8AdwBsAGUAZABnAGUASQBEAA=="), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), offset, context.WhereClause, context.Parameters);
			} else {
				QueryBuilder.UpdateSortNumber(TextCodec.DecodeBase64(""), TextCodec.DecodeBase64("SwBuAG8AdwBsAGUAZABnAGUASQBEAA=="), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -offset, context.WhereClause, context.Parameters);
			}
		}

		public string Insert(ContactCard card) {
			string t;
			string error = dataService.ValidateInsert(card);
			if (!string.IsNullOrEmpty(error))
				return error;
			if (string.IsNullOrEmpty(card.Id))
				card.Id = dataService.GetNewId();
			SqlConnection connection = SqlHelper.CreateConnection();
			connection.Open();
			try {
				string temp = dataService.SaveRecord(connection, card);
				if (!string.IsNullOrEmpty(temp) && !WebHelpers.IsInteger(temp))
					t = temp;
				else
					t = "";
			} catch (Exception ex) {
				t = ex.Message;
			} finally 
			{
				connection.Close();
			}
			return t;
		}

		public string Update(ContactCard card) {
			string result = "";

			result = this.dataService.ValidateUpdate(card);
			if (!string.IsNullOrEmpty(result)) 
			{
				return result;
			}

			System.Data.SqlClient.SqlConnection connection = SqlHelper.CreateConnection();
			connection.Open();
			using (System.Data.SqlClient.SqlTransaction transaction = connection.BeginTransaction()) {

				try {
					{

						result = dataService.UpdateRecord(transaction, card);
						if (card.StartId != card.EndId)
						{ 
							// 開始/終了ペア
							if (string.IsNullOrEmpty(result)) 
							{
								result = this.dataService.UpdateRelatedRecord(transaction, card.StartId, card.EndId);
							}
						}

						if (string.IsNullOrEmpty(result))
							transaction.Commit();
						else
							transaction.Rollback();
					}
				} catch (System.Exception ex) {
					transaction.Rollback();
					return ex.Message;
				} finally {
					connection.Close();
				}
			}

			return result;
		}

		public string Delete(string id) {
			return dataService.DeleteRecord(id);
		}

		public ContactCard Load(string id) {
			return dataService.GetRecord(id);
		}

		public string Count(ContactCard card) {
			SqlCommandContext context = BuildWhereClause(card);
			return dataService.Count(context.WhereClause, context.Parameters);
		}

		public DataSet GetPage(ContactCard card, int pageIndex, int pageSize) {
			string fields = "";
			string tables = TextCodec.DecodeBase64("UwBOAEQAXwBLAG4AbwB3AGwAZQBkAGcAZQAgAGsAbAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFMAdQBiAGoAZQBjAHQAIABzAGoAIABvAG4AIABrAGwALgBTAHUAYgBqAGUAYwB0AEkARAA9AHMAagAuAFMAdQBiAGoAZQBjAHQASQBEAA==");
			SqlCommandContext context = BuildWhereClause(card);
			return dataService.GetPagedDataSet(
				fields,
				tables,
				context.WhereClause,
				context.Parameters,
				pageIndex,
				pageSize,
				TextCodec.DecodeBase64("awBsAC4AcwBvAHIAdABOAHUAbQA="),
				level);
		}

		public DataSet GetPage(ContactCard card, int pageIndex, int pageSize, string orderBy, LevelState levelState) {
			string fields = "";
			string tables = TextCodec.DecodeBase64("UwBOAEQAXwBLAG4AbwB3AGwAZQBkAGcAZQAgAGsAbAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFMAdQBiAGoAZQBjAHQAIABzAGoAIABvAG4AIABrAGwALgBTAHUAYgBqAGUAYwB0AEkARAA9AHMAagAuAFMAdQBiAGoAZQBjAHQASQBEAA==");
			SqlCommandContext context = BuildWhereClause(card);
			return dataService.GetPagedDataSet(fields, tables,
				context.WhereClause,
				context.Parameters,
				pageIndex, pageSize, orderBy, levelState);
		}
		public DataSet GetList(ContactCard card) {
			string fields = "";
			string tables = TextCodec.DecodeBase64("UwBOAEQAXwBLAG4AbwB3AGwAZQBkAGcAZQAgAGsAbAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFMAdQBiAGoAZQBjAHQAIABzAGoAIABvAG4AIABrAGwALgBTAHUAYgBqAGUAYwB0AEkARAA9AHMAagAuAFMAdQBiAGoAZQBjAHQASQBEAA==");
			SqlCommandContext context = BuildWhereClause(card);
			return dataService.GetDataSet(fields, tables,
				context.WhereClause,
				context.Parameters);
		}

		public DataSet GetFilteredDataSet(ContactCard card, int pageIndex, int pageSize, string sortExpression) {
			string fields = "";
			string tables = TextCodec.DecodeBase64("UwBOAEQAXwBLAG4AbwB3AGwAZQBkAGcAZQAgAGsAbAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFMAdQBiAGoAZQBjAHQAIABzAGoAIABvAG4AIABrAGwALgBTAHUAYgBqAGUAYwB0AEkARAA9AHMAagAuAFMAdQBiAGoAZQBjAHQASQBEAA==");
			SqlCommandContext context = BuildWhereClause(card);
			return dataService.GetPagedDataSetByQuery(
				fields,
				tables,
				context.WhereClause,
				context.Parameters,
				pageIndex,
				pageSize,
				sortExpression);
		}
		/// <summary>
		/// WHERE
		/// </summary>
		private SqlCommandContext BuildWhereClause(ContactCard card) {
			const int initialCapacity = 1;
			ArrayList parameters = new ArrayList(initialCapacity);
			StringBuilder where = new StringBuilder();

			if (!string.IsNullOrEmpty(card.SubjectId)) {
				SqlParameter subjectParameter = new SqlParameter(TextCodec.DecodeBase64("QABTAHUAYgBqAGUAYwB0AEkARAA="),
					SqlDbType.VarChar, 32);
				subjectParameter.Value = card.SubjectId;
				parameters.Add(subjectParameter);
				where.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAGsAbAAuAFMAdQBiAGoAZQBjAHQASQBEAD0AQABTAHUAYgBqAGUAYwB0AEkARAA="));
			}

			if (where.Length > 1)
				where.Remove(0, 4);

			SqlCommandContext context = new SqlCommandContext();
			context.WhereClause = where.ToString();
			parameters.TrimToSize();
			context.Parameters = (SqlParameter[])parameters.ToArray(typeof(SqlParameter));
			parameters.Clear();

			return context;
		}
	}
}
