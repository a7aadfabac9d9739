/*
 * Acts as a thin data-access layer over UserDataAccess.DatabaseHelper for subject records. Most
 * methods forward to dbHelper, while Insert and Update run a chain of helper writes inside one
 * SqlTransaction on a connection they open and close themselves. Write methods report outcomes as
 * strings: an empty string means success, and any other text is an error message, including the
 * Message of a caught exception. Query methods pair fixed column and source strings with the
 * WhereClause and Parameters of a CommandSpec from BuildCommand. The optional currentUser, set by
 * two of the constructors, supplies UserID when a query leaves it empty.
 */
namespace ExamMarking
{
	public class SqlDataAccess
	{
		private string[] arguments;

		/// <summary>
		/// Null unless a constructor taking a UserContext was used; in that case Insert and Update
		/// leave an empty UserID as it is.
		/// </summary>
		private  Models.UserContext currentUser;

		private UserDataAccess.DatabaseHelper  dbHelper  = new UserDataAccess.DatabaseHelper();

		/// <summary>
		/// Readonly and set to High here, and no constructor changes it; it picks the step sign in
		/// ChangeSortOrder and is the sort level passed by the first paged QueryDataSet.
		/// </summary>
		private readonly App.Data2.Level  level = App.Data2.Level.High;
		public readonly int DefaultOffset = 0;

		public SqlDataAccess(string[] args)
		{
			arguments = args;
		}

		public SqlDataAccess(Models.UserContext userContext)
		{
			currentUser = userContext;
		}

		public SqlDataAccess(string[] args, Models.UserContext userContext)
		{
			arguments = args;
			currentUser = userContext;
		}

		static SqlDataAccess() { }

		public SqlDataAccess() { }

		public  string GetNewId()
		{
			return dbHelper.GetNewId();
		}

		public  string GetMinSubjectId()
		{
			return dbHelper.GetMinSubjectId();
		}

		/// <summary>
		/// Adjusts a subject's sort value through ApplyTableUpdate, using a raw where string from
		/// the caller. Under High the step goes through unchanged; otherwise its sign is flipped,
		/// so a step of 2 is sent as -2.
		/// </summary>
		public  void ChangeSortOrder(string id, int step, string where)
		{
			if (level == App.Data2.Level.High)
			{
				App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEQAXwBTAHUAYgBqAGUAYwB0ACAAcwBqAA=="),StringUtil.FromBase64Text("UwB1AGIAagBlAGMAdABJAEQA"),id,StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="),step,where);
			}
			else
			{
				App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEQAXwBTAHUAYgBqAGUAYwB0ACAAcwBqAA=="),StringUtil.FromBase64Text("UwB1AGIAagBlAGMAdABJAEQA"),id,StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="),-step,where);
			}
		}

		/// <summary>
		/// Works like the string overload, but the where text and its parameters come from a
		/// CommandSpec built from the query.
		/// </summary>
		public  void ChangeSortOrder(string id, int step, Models.SubjectNameQuery query)
		{
			App.Data2.CommandSpec command = BuildCommand(query);
			if (level == App.Data2.Level.High)
			{
				App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEQAXwBTAHUAYgBqAGUAYwB0ACAAcwBqAA=="),StringUtil.FromBase64Text("UwB1AGIAagBlAGMAdABJAEQA"),id,StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="),step,command.WhereClause,command.Parameters);
			}
			else
			{
				App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAEQAXwBTAHUAYgBqAGUAYwB0ACAAcwBqAA=="),StringUtil.FromBase64Text("UwB1AGIAagBlAGMAdABJAEQA"),id,StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="),-step,command.WhereClause,command.Parameters);
			}
		}

		/// <summary>
		/// When ValidateInsert reports a message, the method returns it without touching the
		/// database.
		/// </summary>
		public  string Insert(Models.SubjectNameQuery query)
		{
			string t = dbHelper.ValidateInsert(query);
			if (!string.IsNullOrEmpty(t))
			{
				return t;
			}

			// A missing SubjectID is filled in on the caller's query object itself, so the caller
			// sees the generated id afterwards.
			if (string.IsNullOrEmpty(query.SubjectID))
			{
				query.SubjectID = dbHelper.NewId();
			}

			// An empty UserID takes the one held in currentUser, when one was given.
			if (string.IsNullOrEmpty(query.UserID) && currentUser != null)
			{
				query.UserID = currentUser.UserID;
			}

			// Open and BeginTransaction sit outside the try, so a failure there propagates as an
			// exception instead of coming back as a message.
			System.Data.SqlClient.SqlConnection connection = App.Data2.SqlHelper.CreateConnection();
			connection.Open();
			System.Data.SqlClient.SqlTransaction transaction = connection.BeginTransaction();
			try
			{
				string result = dbHelper.Insert(transaction, query);
				// Here a result counts as success when it is empty or IsNumber accepts it, so a
				// numeric return keeps the chain going.
				if (string.IsNullOrEmpty(result) || App.Data2.PasswordHasher.IsNumber(result))
				{
					result = dbHelper.ReplaceUsers(transaction, query.SubjectName, query.CheckFields, StringUtil.FromBase64Text("LQAxAA=="));
					if (string.IsNullOrEmpty(result) || App.Data2.PasswordHasher.IsNumber(result))
					{
						result = dbHelper.ReplaceEditors(transaction, query.SubjectName, query.InsertFields, StringUtil.FromBase64Text("LQAxAA=="));
					}
				}

				// ReplaceJobs sits outside the nested block but still runs only if every earlier
				// step succeeded, since a failure leaves result holding the error text.
				if (string.IsNullOrEmpty(result) || App.Data2.PasswordHasher.IsNumber(result))
				{
					result = dbHelper.ReplaceJobs(transaction, query.SubjectName, query.UpdateFields, StringUtil.FromBase64Text("LQAxAA=="));
				}

				// The first failing step's text is returned after rollback; on success the method
				// returns an empty string, not the numeric result.
				if (!string.IsNullOrEmpty(result) && !App.Data2.PasswordHasher.IsNumber(result))
				{
					transaction.Rollback();
					return result;
				}

				transaction.Commit();
				return "";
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

		public  string Update(Models.SubjectNameQuery query)
		{
			string at = dbHelper.ValidateUpdate(query);
			if (!string.IsNullOrEmpty(at))
			{
				return at;
			}

			// An empty EditTime is set to the current local time, in a fixed format, before any
			// write.
			if (string.IsNullOrEmpty(query.EditTime))
			{
				query.EditTime = System.DateTime.Now.ToString(StringUtil.FromBase64Text("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA="));
			}

			if (string.IsNullOrEmpty(query.UserID) && currentUser != null)
			{
				query.UserID = currentUser.UserID;
			}

			System.Data.SqlClient.SqlConnection connection = App.Data2.SqlHelper.CreateConnection();
			connection.Open();
			System.Data.SqlClient.SqlTransaction transaction = connection.BeginTransaction();
			try
			{
				at = dbHelper.Update(transaction, query);
				// Only an empty result counts as success in this method. A numeric result stops
				// the chain and causes a rollback, unlike in Insert.
				if (string.IsNullOrEmpty(at))
				{
					// Unlike Insert, the Replace steps get OldSubjectName as the third argument,
					// which ties the rewritten rows to the name as it was before the edit.
					at = dbHelper.ReplaceUsers(transaction, query.SubjectName, query.CheckFields, query.OldSubjectName);
					if (string.IsNullOrEmpty(at))
					{
						at = dbHelper.ReplaceEditors(transaction, query.SubjectName, query.InsertFields, query.OldSubjectName);
					}
				}

				if (string.IsNullOrEmpty(at))
				{
					at = dbHelper.ReplaceJobs(transaction, query.SubjectName, query.UpdateFields, query.OldSubjectName);
				}

				// ChangeId runs only when the name actually changed and every earlier step
				// returned empty. It stays inside the same transaction, so a rename failure also
				// undoes the field updates.
				if (query.SubjectName != query.OldSubjectName && string.IsNullOrEmpty(at))
				{
					at = dbHelper.ChangeId(transaction, query.SubjectName, query.OldSubjectName);
				}

				if (string.IsNullOrEmpty(at))
				{
					transaction.Commit();
				}
				else
				{
					transaction.Rollback();
				}

				// Returns empty after a commit, otherwise the failing step's text.
				return at;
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

		public  string Delete(string userName)
		{
			return dbHelper.Delete(userName);
		}

		/// <summary>
		/// The value returned comes from the two-argument ReplaceUsers, which takes no transaction
		/// from this class.
		/// </summary>
		public  string ValidateAccount(string userName, string value)
		{
			Models.SubjectNameQuery t = dbHelper.Load(userName);
			return dbHelper.ReplaceUsers(userName, value);
		}

		public  string InsertRecord(string userName, string value)
		{
			Models.SubjectNameQuery t = dbHelper.Load(userName);
			return dbHelper.ReplaceEditors(userName, value);
		}

		public  string UpdateRecord(string userName, string value)
		{
			Models.SubjectNameQuery t = dbHelper.Load(userName);
			string by = dbHelper.ReplaceJobs(userName, value);
			return by;
		}

		public  Models.SubjectNameQuery Load(string userName)
		{
			return dbHelper.Load(userName);
		}

		/// <summary>
		/// Counts the rows that match the CommandSpec built from the query.
		/// </summary>
		public  string Count(Models.SubjectNameQuery query)
		{
			App.Data2.CommandSpec t = BuildCommand(query);
			return dbHelper.Count(t.WhereClause, t.Parameters);
		}

		/// <summary>
		/// Pages results sorted by a fixed column at the class's level; the next overload lets the
		/// caller pick both.
		/// </summary>
		public  System.Data.DataSet QueryDataSet(Models.SubjectNameQuery query, int pageIndex, int pageSize)
		{
			string t = StringUtil.FromBase64Text("cwBqAC4AUwB1AGIAagBlAGMAdABJAEQALABzAGoALgBVAHMAZQByAEkARAAsAHUAcwAuAFUAcwBlAHIATgBhAG0AZQAsAHUAcwAuAFUAcwBlAHIAQwBvAGQAZQAsAHMAagAuAFMAdQBiAGoAZQBjAHQATgBhAG0AZQAsAHMAagAuAEUAZABpAHQAVABpAG0AZQAsAHMAagAuAEkAbgBUAGkAbQBlAA==");
			string ah = StringUtil.FromBase64Text("UwBOAEQAXwBTAHUAYgBqAGUAYwB0ACAAcwBqACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAHMAagAuAFUAcwBlAHIASQBEAD0AdQBzAC4AVQBzAGUAcgBJAEQA");
			App.Data2.CommandSpec by = BuildCommand(query);
			return dbHelper.QueryDataSet(t, ah, by.WhereClause, by.Parameters, pageIndex, pageSize, StringUtil.FromBase64Text("cwBqAC4AcwBvAHIAdABOAHUAbQA="), level);
		}

		public  System.Data.DataSet QueryDataSet(Models.SubjectNameQuery query, int pageIndex, int pageSize, string orderBy, App.Data2.Level sortLevel)
		{
			string t = StringUtil.FromBase64Text("cwBqAC4AUwB1AGIAagBlAGMAdABJAEQALABzAGoALgBVAHMAZQByAEkARAAsAHUAcwAuAFUAcwBlAHIATgBhAG0AZQAsAHUAcwAuAFUAcwBlAHIAQwBvAGQAZQAsAHMAagAuAFMAdQBiAGoAZQBjAHQATgBhAG0AZQAsAHMAagAuAEUAZABpAHQAVABpAG0AZQAsAHMAagAuAEkAbgBUAGkAbQBlAA==");
			string ah = StringUtil.FromBase64Text("UwBOAEQAXwBTAHUAYgBqAGUAYwB0ACAAcwBqACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAHMAagAuAFUAcwBlAHIASQBEAD0AdQBzAC4AVQBzAGUAcgBJAEQA");
			App.Data2.CommandSpec command = BuildCommand(query);
			return dbHelper.QueryDataSet(t, ah, command.WhereClause, command.Parameters, pageIndex, pageSize, orderBy, sortLevel);
		}

		/// <summary>
		/// Calls the four-argument dbHelper.QueryDataSet, with no paging or sort arguments.
		/// </summary>
		public  System.Data.DataSet QueryDataSet(Models.SubjectNameQuery query)
		{
			string t = StringUtil.FromBase64Text("cwBqAC4AUwB1AGIAagBlAGMAdABJAEQALABzAGoALgBVAHMAZQByAEkARAAsAHUAcwAuAFUAcwBlAHIATgBhAG0AZQAsAHUAcwAuAFUAcwBlAHIAQwBvAGQAZQAsAHMAagAuAFMAdQBiAGoAZQBjAHQATgBhAG0AZQAsAHMAagAuAEUAZABpAHQAVABpAG0AZQAsAHMAagAuAEkAbgBUAGkAbQBlAA==");
			string by = StringUtil.FromBase64Text("UwBOAEQAXwBTAHUAYgBqAGUAYwB0ACAAcwBqACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAHMAagAuAFUAcwBlAHIASQBEAD0AdQBzAC4AVQBzAGUAcgBJAEQA");
			App.Data2.CommandSpec ah = BuildCommand(query);
			return dbHelper.QueryDataSet(t, by, ah.WhereClause, ah.Parameters);
		}

		/// <summary>
		/// Like the paged QueryDataSet, but goes through QueryPagedDataSet with the caller's
		/// orderBy and no sort level.
		/// </summary>
		public  System.Data.DataSet QueryPagedDataSet(Models.SubjectNameQuery query, int pageIndex, int pageSize, string orderBy)
		{
			string t = StringUtil.FromBase64Text("cwBqAC4AUwB1AGIAagBlAGMAdABJAEQALABzAGoALgBVAHMAZQByAEkARAAsAHUAcwAuAFUAcwBlAHIATgBhAG0AZQAsAHUAcwAuAFUAcwBlAHIAQwBvAGQAZQAsAHMAagAuAFMAdQBiAGoAZQBjAHQATgBhAG0AZQAsAHMAagAuAEUAZABpAHQAVABpAG0AZQAsAHMAagAuAEkAbgBUAGkAbQBlAA==");
			string ah = StringUtil.FromBase64Text("UwBOAEQAXwBTAHUAYgBqAGUAYwB0ACAAcwBqACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAHMAagAuAFUAcwBlAHIASQBEAD0AdQBzAC4AVQBzAGUAcgBJAEQA");
			App.Data2.CommandSpec by = BuildCommand(query);
			return dbHelper.QueryPagedDataSet(t, ah, by.WhereClause, by.Parameters, pageIndex, pageSize, orderBy);
		}

		/// <summary>
		/// Returns dbHelper.GetUserIds for the name; the two methods below do the same for editor
		/// and job ids.
		/// </summary>
		public  string TrimValue(string userName)
		{
			return dbHelper.GetUserIds(userName);
		}

		public  string MaskValue(string userName)
		{
			return dbHelper.GetEditorIds(userName);
		}

		public  string EscapeValue(string userName)
		{
			return dbHelper.GetJobIds(userName);
		}

		 /// <summary>
		 /// Each call returns a new CommandSpec, so the methods above never share where text or
		 /// parameter lists between calls.
		 /// </summary>
		 private App.Data2.CommandSpec BuildCommand(Models.SubjectNameQuery t)
		{
			App.Data2.CommandSpec ah = new App.Data2.CommandSpec();
			return ah;
		}
	}
}
