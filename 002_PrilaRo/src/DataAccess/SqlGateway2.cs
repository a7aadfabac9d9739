/*
 * Gives the pages one entry point for a single table of user records, passing reads, counts,
 * paging and sort-order changes to UserRepository3 and QueryBuilder. Insert, Update and
 * DeleteOrSetState open their own SqlHelper connections and turn exceptions into message strings
 * instead of throwing. Table, key and column names are handed over as encoded strings decoded
 * through TextCodec. levelState is High in every instance, so ChangeSortOrder passes step as given
 * and the shorter GetPage pages at that level.
 */
namespace DataAccess
{
	using System;
	using Models2;
	using App.Data;
	using DataAccess2;
	using System.Data;
	using System.Data.SqlClient;
	using System.Text;
	
	
	public class SqlGateway2
	{
		private string[] settings;
		
		private ConfigurationRecord configuration;
		
		private UserRepository3 userRepository = new UserRepository3();
		
		/// <summary>
		/// Set to High by the initializer and again by three constructors; it picks the sign of
		/// step in ChangeSortOrder and the level the shorter GetPage passes on.
		/// </summary>
		private readonly LevelState levelState = LevelState.High;
		
		public readonly int Flags = 0;
		
		public SqlGateway2(string[] settings)
		{
			this.settings = settings;
		}
		
		public SqlGateway2(ConfigurationRecord configuration)
		{
			this.userRepository = new UserRepository3();
			this.levelState = LevelState.High;
			this.Flags = 0;
			this.configuration = configuration;
		}
		
		public SqlGateway2(string[] settings, ConfigurationRecord configuration)
		{
			this.userRepository = new UserRepository3();
			this.levelState = LevelState.High;
			this.Flags = 0;
			this.settings = settings;
			this.configuration = configuration;
		}
		
		public SqlGateway2()
		{
			this.userRepository = new UserRepository3();
			this.levelState = LevelState.High;
			this.Flags = 0;
		}
		
		public string GetNextSortNumber()
		{
			return this.userRepository.GetNextSortNumber();
		}
		
		/// <summary>
		/// With levelState High a step of 2 reaches QueryBuilder as 2; the other branch would send
		/// -2. The filter string is handed to QueryBuilder unchanged.
		/// </summary>
		public void ChangeSortOrder(string id, int step, string filter)
		{
			if ((this.levelState == LevelState.High))
			{
				QueryBuilder.ChangeSortOrder(TextCodec.Decode("UwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ASgBvAGIAIAByAHUAagA="), TextCodec.Decode("SQBEAA=="), id, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), step, filter);
			}
			else
			{
				QueryBuilder.ChangeSortOrder(TextCodec.Decode("UwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ASgBvAGIAIAByAHUAagA="), TextCodec.Decode("SQBEAA=="), id, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), -step, filter);
			}
		}
		
		/// <summary>
		/// Works like the string overload, but the where clause and its parameters come from
		/// CreateContext(item).
		/// </summary>
		public void ChangeSortOrder(string id, int step, ContactTriple item)
		{
			SqlCommandContext context = this.CreateContext(item);
			if ((this.levelState == LevelState.High))
			{
				QueryBuilder.ChangeSortOrder(TextCodec.Decode("UwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ASgBvAGIAIAByAHUAagA="), TextCodec.Decode("SQBEAA=="), id, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), step, context.WhereClause, context.Parameters);
			}
			else
			{
				QueryBuilder.ChangeSortOrder(TextCodec.Decode("UwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ASgBvAGIAIAByAHUAagA="), TextCodec.Decode("SQBEAA=="), id, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), -step, context.WhereClause, context.Parameters);
			}
		}
		
		/// <summary>
		/// Validation runs before any connection is opened, and a non-empty message from
		/// ValidateInsert is returned untouched. A missing OrganizationId is filled from the
		/// ConfigurationRecord given to the constructor, changing the caller's item in place.
		/// </summary>
		public string Insert(ContactTriple item)
		{
			string text = this.userRepository.ValidateInsert(item);
			if ((string.IsNullOrEmpty(text) == false))
			{
				return text;
			}
			if ((string.IsNullOrEmpty(item.OrganizationId) == true))
			{
				item.OrganizationId = this.configuration.OrganizationId;
			}
			// InsertUser gets the open connection with no transaction; its result is returned as
			// is, and any exception becomes its message.
			SqlConnection hj = SqlHelper.CreateConnection();
			hj.Open();
			try
			{
				string str = this.userRepository.InsertUser(hj, item);
				return str;
			}
			catch (Exception ex)
			{
				return ex.Message;
			}
			finally
			{
				hj.Close();
			}
		}
		
		/// <summary>
		/// UpdateUser and, when the key changed, ChangeId share one transaction, so a failed key
		/// change also undoes the field update. Example: OriginalKey "a", CurrentKey "b",
		/// UpdateUser returns "" so ChangeId runs; if it returns a message, both are rolled back
		/// and that message is returned.
		/// </summary>
		public string Update(ContactTriple item)
		{
			string text = "";
			string text2 = this.userRepository.ValidateUpdate(item);
			bool flag = string.IsNullOrEmpty(text2);
			if ((flag == false))
			{
				return text2;
			}
			if ((string.IsNullOrEmpty(item.OrganizationId) == true))
			{
				item.OrganizationId = this.configuration.OrganizationId;
			}
			SqlConnection hj = SqlHelper.CreateConnection();
			hj.Open();
			SqlTransaction hj2 = hj.BeginTransaction();
			try
			{
				text = this.userRepository.UpdateUser(hj2, item);
				if (((item.OriginalKey != item.CurrentKey) 
							&& (string.IsNullOrEmpty(text) == true)))
				{
					text = this.userRepository.ChangeId(hj2, item.OriginalKey, item.CurrentKey);
				}
				if ((string.IsNullOrEmpty(text) == false))
				{
					hj2.Rollback();
				}
				else
				{
					hj2.Commit();
				}
			}
			catch (Exception ex)
			{
				hj2.Rollback();
				text = ex.Message;
			}
			finally
			{
				hj.Close();
			}
			return text;
		}
		
		public string Delete(string id)
		{
			return this.userRepository.DeleteUserInTransaction(id);
		}
		
		/// <summary>
		/// ids is a comma-separated list, so "3,7" gives two ids handled in order. A null or empty
		/// state returns "" without touching the database. For the one state value that deletes,
		/// the first failure rolls back and returns its message at once; for any other state,
		/// failures are collected one line per id, the loop continues, and the successful updates
		/// are committed together.
		/// </summary>
		public string DeleteOrSetState(string ids, string state)
		{
			if ((string.IsNullOrEmpty(state) == true))
			{
				return "";
			}
			string[] array = ids.Split(new char[1] {
                        ','});
			int num = array.Length;
			using (SqlConnection hjModuleConnection = SqlHelper.CreateConnection())
			{
				StringBuilder stringBuilder = new StringBuilder();
				hjModuleConnection.Open();
				SqlTransaction hj = hjModuleConnection.BeginTransaction();
				try
				{
					for (int i = 0; (i < num); i = (i + 1))
					{
						string text;
						if ((state == TextCodec.Decode("OQA5AA==")))
						{
							text = this.userRepository.DeleteUserInTransaction(array[i]);
							if ((string.IsNullOrEmpty(text) == false))
							{
								hj.Rollback();
								return text;
							}
						}
						else
						{
							text = this.userRepository.UpdateUserState(hj, array[i], state);
							if ((string.IsNullOrEmpty(text) == false))
							{
								// Each line holds a decoded prefix, the id, "!" and the repository
								// message.
								stringBuilder.AppendLine(string.Concat(TextCodec.Decode("cGVuYw=="), array[i], "!", text));
							}
						}
					}
					hj.Commit();
				}
				catch
				{
					hj.Rollback();
				}
				if ((stringBuilder.Length == 0))
				{
					stringBuilder.Insert(0, "");
				}
				return stringBuilder.ToString();
			}
		}
		
		public ContactTriple Load(string id)
		{
			return this.userRepository.GetUser(id);
		}
		
		public string Count(ContactTriple item)
		{
			SqlCommandContext context = this.CreateContext(item);
			return this.userRepository.CountUsers(context.WhereClause, context.Parameters);
		}
		
		/// <summary>
		/// Sorts by the decoded key column at the instance level; the next overload lets the caller
		/// choose both.
		/// </summary>
		public DataSet GetPage(ContactTriple item, int pageIndex, int pageSize)
		{
			string columns = "";
			string tableName = TextCodec.Decode("UwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ASgBvAGIAIAByAHUAagA=");
			SqlCommandContext context = this.CreateContext(item);
			return this.userRepository.GetUserDataSet(columns, tableName, context.WhereClause, context.Parameters, pageIndex, pageSize, TextCodec.Decode("SQBEAA=="), this.levelState);
		}
		
		public DataSet GetPage(ContactTriple item, int pageIndex, int pageSize, string sortExpression, LevelState mode)
		{
			string columns = "";
			string tableName = TextCodec.Decode("UwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ASgBvAGIAIAByAHUAagA=");
			SqlCommandContext context = this.CreateContext(item);
			return this.userRepository.GetUserDataSet(columns, tableName, context.WhereClause, context.Parameters, pageIndex, pageSize, sortExpression, mode);
		}
		
		public DataSet GetList(ContactTriple item)
		{
			string columns = "";
			string tableName = TextCodec.Decode("UwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ASgBvAGIAIAByAHUAagA=");
			SqlCommandContext context = this.CreateContext(item);
			return this.userRepository.GetUserDataSet(columns, tableName, context.WhereClause, context.Parameters);
		}
		
		/// <summary>
		/// The id is bound as a SqlParameter that the decoded where clause refers to, rather than
		/// being joined into the SQL text.
		/// </summary>
		public DataSet LoadById(string id)
		{
			string columns = "";
			string tableName = TextCodec.Decode("UwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ASgBvAGIAIAByAHUAagA=");
			SqlParameter[] parameters = new SqlParameter[1];
			parameters[0] = new SqlParameter(TextCodec.Decode("QABJAEQA"), (object)id);
			return this.userRepository.GetUserDataSet(columns, tableName, TextCodec.Decode("cgB1AGoALgBJAEQAIAA9AEAASQBEAA=="), parameters);
		}
		
		/// <summary>
		/// Goes through GetPagedUsers rather than GetUserDataSet and passes no level.
		/// </summary>
		public DataSet FillPage(ContactTriple item, int pageIndex, int pageSize, string sortExpression)
		{
			string columns = "";
			string tableName = TextCodec.Decode("UwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ASgBvAGIAIAByAHUAagA=");
			SqlCommandContext context = this.CreateContext(item);
			return this.userRepository.GetPagedUsers(columns, tableName, context.WhereClause, context.Parameters, pageIndex, pageSize, sortExpression);
		}
		
		private SqlCommandContext CreateContext(ContactTriple t)
		{
			SqlCommandContext result = new SqlCommandContext();
			return result;
		}
	}
}
