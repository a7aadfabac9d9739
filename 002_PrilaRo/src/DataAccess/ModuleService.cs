/*
 * Manages module records by passing filter records and ids to a ModuleStore and to QueryBuilder,
 * and returning their string results or DataSets. The query and count methods turn a filter record
 * into a WHERE clause and a SqlParameter array through BuildCondition, then pass them to the store
 * with decoded column and join text. Insert and Update validate through the store first and report
 * failure as a non-empty string. Update runs the row update and any id change inside one
 * transaction. The level field sets the sign of the sort offset and the default paging mode, and
 * statements must be supplied before a code or name search is filtered.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using Models2;
using App.Data;
using DataAccess2;

namespace DataAccess{
	/// <summary>
	/// Business supporter for Module
	/// </summary>
	public class ModuleService{
		#region Fields

		/// <summary>
		/// Set only by constructors ② and ③; no member here reads it.
		/// </summary>
		private  Models2.ConfigurationRecord				configuration = null;
		/// <summary>
		/// BuildCondition reads entry 12 of this array whenever SearchCode or SearchName is set. It
		/// stays null with constructor ② or the parameterless one, so such a search then throws
		/// NullReferenceException.
		/// </summary>
		private  string[]									statements = null;		//sql statement for data operations
		/// <summary>
		/// Each service instance creates and owns its own store.
		/// </summary>
		private DataAccess2.ModuleStore						store = new DataAccess2.ModuleStore();
		/// <summary>
		/// When High, ChangeSortOrder passes the offset unchanged, otherwise negated; QueryModules
		/// also passes it as the paging mode.
		/// </summary>
		private readonly LevelState							level = LevelState.High;

		public readonly int									BatchSize = 1;
		/// <summary>
		/// Insert uses this value as text ("1") when a record arrives with no StateId.
		/// </summary>
		private int											defaultStateId = 1;

		#endregion

		#region Constructors

		/// <summary>
		/// ①SQL trans constructor [Only for object access]
		/// </summary>
		public ModuleService(string[] statements){
			// Keeps a reference to the caller's array, so later changes to that array show up in
			// BuildCondition.
			this.statements = statements;
		}

		/// <summary>
		/// ②GRAPH trans constructor [Only for graph access]
		/// </summary>
		public ModuleService(Models2.ConfigurationRecord configuration){
			this.configuration = configuration;
		}

		/// <summary>
		/// ③TOTAL trans constructor [For graph and object access]
		/// </summary>
		public ModuleService(string[] statements, Models2.ConfigurationRecord configuration){
			this.statements = statements;
			this.configuration = configuration;
		}

		/// <summary>
		/// Leaves statements and configuration null; any BuildCondition call that reaches tc[12]
		/// will fail.
		/// </summary>
		public ModuleService(){
		}

		#endregion

		#region Methods

		public string GetConnectionString(){
			// Returns whatever text the store's RunDefaultQueryCopy produces.
			return store.RunDefaultQueryCopy();
		}

		/// <summary>
		/// The condition text is passed to QueryBuilder as given, with no parameters. For example,
		/// offset 2 stays 2 under High and would become -2 under any other level.
		/// </summary>
		public void ChangeSortOrder(string moduleId, int offset, string condition){
			if(level == LevelState.High){
				QueryBuilder.ChangeSortOrder(TextCodec.Decode("UwBOAFMAXwBNAG8AZAB1AGwAZQAgAG0AZAA="), TextCodec.Decode("TQBvAGQAdQBsAGUASQBEAA=="), moduleId, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), offset, condition);
			}
			else{
				QueryBuilder.ChangeSortOrder(TextCodec.Decode("UwBOAFMAXwBNAG8AZAB1AGwAZQAgAG0AZAA="), TextCodec.Decode("TQBvAGQAdQBsAGUASQBEAA=="), moduleId, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), -offset, condition);
			}
		}

		public void ChangeSortOrder(string moduleId, int offset, Models2.FifteenPartRecord record){
			// Same as the string overload, but the condition and its parameters come from
			// BuildCondition, so the record's filters are applied with parameters.
			SqlCommandContext t = BuildCondition(record);
			if(level == LevelState.High){
				QueryBuilder.ChangeSortOrder(TextCodec.Decode("UwBOAFMAXwBNAG8AZAB1AGwAZQAgAG0AZAA="), TextCodec.Decode("TQBvAGQAdQBsAGUASQBEAA=="), moduleId, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), offset, t.WhereClause, t.Parameters);
			}
			else{
				QueryBuilder.ChangeSortOrder(TextCodec.Decode("UwBOAFMAXwBNAG8AZAB1AGwAZQAgAG0AZAA="), TextCodec.Decode("TQBvAGQAdQBsAGUASQBEAA=="), moduleId, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), -offset, t.WhereClause, t.Parameters);
			}
		}

		/// <summary>
		/// ③Add entity from multiple ways
		/// </summary>
		public string Insert(Models2.FifteenPartRecord record){
			// Defaulting runs before any check, so it also changes records that are later
			// rejected.
			if(string.IsNullOrEmpty(record.StateId)) record.StateId = defaultStateId.ToString();
			// IndexOf returning 0 means ParentModuleId starts with ModuleCode. For example, parent
			// "0102" with code "01" returns here before the store is touched. An empty ModuleCode
			// also gives 0, and a null ParentModuleId throws.
			if(record.ParentModuleId.IndexOf(record.ModuleCode) == 0) return TextCodec.Decode("");
			// A non-empty message from the store rejects the record before an id is generated or a
			// connection is opened.
			string g = store.ValidateInsert(record);
			if(!string.IsNullOrEmpty(g)) return g;
			// A new id is drawn only when the caller left ModuleId blank; a supplied id is kept.
			if(string.IsNullOrEmpty(record.ModuleId)) record.ModuleId = store.GetNewId();
			SqlConnection connection = SqlHelper.CreateConnection();
			// Open is outside the try, so a connection failure escapes as an exception instead of
			// being returned as a message.
			connection.Open();
			try{
				return store.InsertModule(connection, record);
			}
			catch(Exception e){
				// Every other exception is returned as its message, so the caller sees failure
				// only through a non-empty string.
				return e.Message;
			}
			finally{
				connection.Close();
			}
		}

		/// <summary>
		/// ③Edit entity from multiple ways
		/// </summary>
		public string Update(Models2.FifteenPartRecord record){
			// Same prefix rule as Insert. Unlike Insert, no StateId default is applied and no new
			// id is drawn.
			if(record.ParentModuleId.IndexOf(record.ModuleCode) == 0) return TextCodec.Decode("");
			string check = store.ValidateUpdate(record);
			if(!string.IsNullOrEmpty(check)) return check;
			SqlConnection connection = SqlHelper.CreateConnection();
			connection.Open();
			// One transaction covers both the row update and the possible id change, so neither
			// persists without the other.
			SqlTransaction trans = connection.BeginTransaction();
			try{
				string result = store.UpdateModule(trans, record);
				// ChangeId runs only after a successful update and only when ModuleID differs from
				// ModuleIDHide; its result replaces the empty update result.
				if(string.IsNullOrEmpty(result) && record.ModuleID != record.ModuleIDHide){
					result = store.ChangeId(trans, record.ModuleID, record.ModuleIDHide);
				}
				// Any non-empty message from either step undoes both.
				if(!string.IsNullOrEmpty(result)){
					trans.Rollback();
				}
				else{
					trans.Commit();
				}
				return result;
			}
			catch(Exception e){
				trans.Rollback();
				return e.Message;
			}
			finally{
				connection.Close();
			}
		}

		/// <summary>
		/// ④Clicking delete from multiple ways
		/// </summary>
		public string Delete(string moduleId){
			// Runs without a transaction and returns the store's message as is.
			return store.DeleteModule(moduleId);
		}

		public Models2.FifteenPartRecord FindModule(string moduleId){
			return store.GetModule(moduleId);
		}

		public string Count(Models2.FifteenPartRecord record){
			SqlCommandContext t = BuildCondition(record);
			// The count is returned as text, produced by the store from the same clause and
			// parameters that the query methods use.
			return store.CountModules(t.WhereClause, t.Parameters);
		}


		/// <summary>
		/// ⑦Fill DataSet
		/// </summary>
		public DataSet QueryModules(Models2.FifteenPartRecord record, int pageIndex, int pageSize){
			// This column text differs from the text shared by the other query methods. The sort
			// column is fixed, and the class-wide level is used as the mode.
			string itemName = TextCodec.Decode("bQBkAC4ATQBvAGQAdQBsAGUASQBEACwAbQBkAC4AUwB0AGEAdABlAEkARAAsAHMAdAAuAFMAdABhAHQAZQBOAGEAbQBlACwAbQBkAC4AUwBOAFMAXwBNAG8AZAB1AGwAZQBJAEQALABtAGQALgBNAG8AZAB1AGwAZQBOAGEAbQBlACwAbQBkAC4ATQBvAGQAdQBsAGUAQwBvAGQAZQAsAG0AZABwAC4ATQBvAGQAdQBsAGUATgBhAG0AZQAgAHAATQBvAGQAdQBsAGUATgBhAG0AZQAsAG0AZAAuAE0AZQBuAHUATQBvAGQAZQBsACwAbQBkAC4ATQBvAGQAdQBsAGUASgBTACwAbQBkAC4ATQBvAGQAdQBsAGUAVQBSAEwALABtAGQALgBNAG8AZAB1AGwAZQBMAGUAdgBlAGwA");
			string fromAs = TextCodec.Decode("UwBOAFMAXwBNAG8AZAB1AGwAZQAgAG0AZAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFMAdABhAHQAZQAgAHMAdAAgAG8AbgAgAG0AZAAuAFMAdABhAHQAZQBJAEQAPQBzAHQALgBTAHQAYQB0AGUASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8ATQBvAGQAdQBsAGUAIABtAGQAcAAgAG8AbgAgAG0AZAAuAFMATgBTAF8ATQBvAGQAdQBsAGUASQBEAD0AbQBkAHAALgBNAG8AZAB1AGwAZQBJAEQA");
			SqlCommandContext data = BuildCondition(record);
			return store.QueryModuleDataSet(itemName, fromAs, data.WhereClause, data.Parameters, pageIndex, pageSize, TextCodec.Decode("bQBkAC4AcwBvAHIAdABOAHUAbQA="), level);
		}

		/// <summary>
		/// ⑦Fill DataSet [classification]
		/// </summary>
		public DataSet QueryModulesWithMode(Models2.FifteenPartRecord record, int pageIndex, int pageSize, string orderBy, LevelState mode){
			// Same query as QueryModules with the shared column text, but the caller supplies the
			// order expression and the mode.
			string itemName = TextCodec.Decode("bQBkAC4ATQBvAGQAdQBsAGUASQBEACwAbQBkAC4AUwB0AGEAdABlAEkARAAsAHMAdAAuAFMAdABhAHQAZQBOAGEAbQBlACwAbQBkAC4AUwBOAFMAXwBNAG8AZAB1AGwAZQBJAEQALABtAGQALgBNAG8AZAB1AGwAZQBOAGEAbQBlACwAbQBkAC4ATQBvAGQAdQBsAGUAQwBvAGQAZQAsAG0AZAAuAE0AbwBkAHUAbABlAE4AYQBtAGUALABtAGQALgBNAGUAbgB1AE0AbwBkAGUAbAAsAG0AZAAuAE0AbwBkAHUAbABlAEoAUwAsAG0AZAAuAE0AbwBkAHUAbABlAFUAUgBMACwAbQBkAC4ATQBvAGQAdQBsAGUATABlAHYAZQBsAA==");
			string fromAs = TextCodec.Decode("UwBOAFMAXwBNAG8AZAB1AGwAZQAgAG0AZAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFMAdABhAHQAZQAgAHMAdAAgAG8AbgAgAG0AZAAuAFMAdABhAHQAZQBJAEQAPQBzAHQALgBTAHQAYQB0AGUASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8ATQBvAGQAdQBsAGUAIABtAGQAcAAgAG8AbgAgAG0AZAAuAFMATgBTAF8ATQBvAGQAdQBsAGUASQBEAD0AbQBkAHAALgBNAG8AZAB1AGwAZQBJAEQA");
			SqlCommandContext data = BuildCondition(record);
			return store.QueryModuleDataSet(itemName, fromAs, data.WhereClause, data.Parameters, pageIndex, pageSize, orderBy, mode);
		}

		/// <summary>
		/// ⑧Common DataSet
		/// </summary>
		public DataSet QueryAllModules(Models2.FifteenPartRecord record){
			string itemName = TextCodec.Decode("bQBkAC4ATQBvAGQAdQBsAGUASQBEACwAbQBkAC4AUwB0AGEAdABlAEkARAAsAHMAdAAuAFMAdABhAHQAZQBOAGEAbQBlACwAbQBkAC4AUwBOAFMAXwBNAG8AZAB1AGwAZQBJAEQALABtAGQALgBNAG8AZAB1AGwAZQBOAGEAbQBlACwAbQBkAC4ATQBvAGQAdQBsAGUAQwBvAGQAZQAsAG0AZAAuAE0AbwBkAHUAbABlAE4AYQBtAGUALABtAGQALgBNAGUAbgB1AE0AbwBkAGUAbAAsAG0AZAAuAE0AbwBkAHUAbABlAEoAUwAsAG0AZAAuAE0AbwBkAHUAbABlAFUAUgBMACwAbQBkAC4ATQBvAGQAdQBsAGUATABlAHYAZQBsAA==");
			string fromAs = TextCodec.Decode("UwBOAFMAXwBNAG8AZAB1AGwAZQAgAG0AZAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFMAdABhAHQAZQAgAHMAdAAgAG8AbgAgAG0AZAAuAFMAdABhAHQAZQBJAEQAPQBzAHQALgBTAHQAYQB0AGUASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8ATQBvAGQAdQBsAGUAIABtAGQAcAAgAG8AbgAgAG0AZAAuAFMATgBTAF8ATQBvAGQAdQBsAGUASQBEAD0AbQBkAHAALgBNAG8AZAB1AGwAZQBJAEQA");
			SqlCommandContext data = BuildCondition(record);
			// No paging arguments are passed, so the store receives only the column text, the join
			// text and the filter.
			return store.QueryModuleDataSet(itemName, fromAs, data.WhereClause, data.Parameters);
		}

		/// <summary>
		/// ⑨NodeData
		/// </summary>
		public DataSet QueryModuleById(string moduleId){
			string itemName = TextCodec.Decode("bQBkAC4ATQBvAGQAdQBsAGUASQBEACwAbQBkAC4AUwB0AGEAdABlAEkARAAsAHMAdAAuAFMAdABhAHQAZQBOAGEAbQBlACwAbQBkAC4AUwBOAFMAXwBNAG8AZAB1AGwAZQBJAEQALABtAGQALgBNAG8AZAB1AGwAZQBOAGEAbQBlACwAbQBkAC4ATQBvAGQAdQBsAGUAQwBvAGQAZQAsAG0AZAAuAE0AbwBkAHUAbABlAE4AYQBtAGUALABtAGQALgBNAGUAbgB1AE0AbwBkAGUAbAAsAG0AZAAuAE0AbwBkAHUAbABlAEoAUwAsAG0AZAAuAE0AbwBkAHUAbABlAFUAUgBMACwAbQBkAC4ATQBvAGQAdQBsAGUATABlAHYAZQBsAA==");
			string fromAs = TextCodec.Decode("UwBOAFMAXwBNAG8AZAB1AGwAZQAgAG0AZAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFMAdABhAHQAZQAgAHMAdAAgAG8AbgAgAG0AZAAuAFMAdABhAHQAZQBJAEQAPQBzAHQALgBTAHQAYQB0AGUASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8ATQBvAGQAdQBsAGUAIABtAGQAcAAgAG8AbgAgAG0AZAAuAFMATgBTAF8ATQBvAGQAdQBsAGUASQBEAD0AbQBkAHAALgBNAG8AZAB1AGwAZQBJAEQA");
			// Filters only by the given id through one named parameter and skips BuildCondition,
			// so it works without statements.
			return store.QueryModuleDataSet(itemName, fromAs, TextCodec.Decode("bQBkAC4ATQBvAGQAdQBsAGUASQBEACAAPQBAAE0AbwBkAHUAbABlAEkARAA="), new SqlParameter[]{new SqlParameter(TextCodec.Decode("QABNAG8AZAB1AGwAZQBJAEQA"), moduleId)});
		}

		/// <summary>
		/// ⑩Fill DataSet [special]
		/// </summary>
		public DataSet QueryModulesByText(Models2.FifteenPartRecord record, int pageIndex, int pageSize, string keyword){
			string itemName = TextCodec.Decode("bQBkAC4ATQBvAGQAdQBsAGUASQBEACwAbQBkAC4AUwB0AGEAdABlAEkARAAsAHMAdAAuAFMAdABhAHQAZQBOAGEAbQBlACwAbQBkAC4AUwBOAFMAXwBNAG8AZAB1AGwAZQBJAEQALABtAGQALgBNAG8AZAB1AGwAZQBOAGEAbQBlACwAbQBkAC4ATQBvAGQAdQBsAGUAQwBvAGQAZQAsAG0AZAAuAE0AbwBkAHUAbABlAE4AYQBtAGUALABtAGQALgBNAGUAbgB1AE0AbwBkAGUAbAAsAG0AZAAuAE0AbwBkAHUAbABlAEoAUwAsAG0AZAAuAE0AbwBkAHUAbABlAFUAUgBMACwAbQBkAC4ATQBvAGQAdQBsAGUATABlAHYAZQBsAA==");
			string fromAs = TextCodec.Decode("UwBOAFMAXwBNAG8AZAB1AGwAZQAgAG0AZAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFMAdABhAHQAZQAgAHMAdAAgAG8AbgAgAG0AZAAuAFMAdABhAHQAZQBJAEQAPQBzAHQALgBTAHQAYQB0AGUASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8ATQBvAGQAdQBsAGUAIABtAGQAcAAgAG8AbgAgAG0AZAAuAFMATgBTAF8ATQBvAGQAdQBsAGUASQBEAD0AbQBkAHAALgBNAG8AZAB1AGwAZQBJAEQA");
			SqlCommandContext data = BuildCondition(record);
			// The keyword goes to QueryModulePage separately from the filter clause built from the
			// record.
			return store.QueryModulePage(itemName, fromAs, data.WhereClause, data.Parameters, pageIndex, pageSize, keyword);
		}
		#endregion

		#region Helpers

		/// <summary>
		/// Each filter that is present adds one SqlParameter and one decoded text fragment.
		/// Parameters are collected in the same order the fragments are appended.
		/// </summary>
		private SqlCommandContext	BuildCondition(Models2.FifteenPartRecord t){
			string[]	tc = statements;
			ArrayList	rda = new ArrayList(5);
			StringBuilder sb = new StringBuilder();

			#region pickUp parameters

			// The parent filter is added only when WebHelpers.IsNotGreaterThan returns false for
			// ParentModuleId against the decoded value.
			if(!WebHelpers.IsNotGreaterThan(t.ParentModuleId, TextCodec.Decode("MAA="))){
				SqlParameter sp = new SqlParameter(TextCodec.Decode("QABTAE4AUwBfAE0AbwBkAHUAbABlAEkARAA="), SqlDbType.Int, 32);
				sp.Value = t.ParentModuleId;
				rda.Add(sp);
				sb.Append(TextCodec.Decode("IABhAG4AZAAgAG0AZAAuAFMATgBTAF8ATQBvAGQAdQBsAGUASQBEACAAPQAgAEAAUwBOAFMAXwBNAG8AZAB1AGwAZQBJAEQA"));
			}
			if(!string.IsNullOrEmpty(t.SearchCode)){
				SqlParameter sp = new SqlParameter(TextCodec.Decode("QABNAG8AZAB1AGwAZQBDAG8AZABlAA=="), SqlDbType.VarChar, 32);
				sp.Value = t.SearchCode;
				rda.Add(sp);
				// Unlike the other filters, the fragment here concatenates tc[12] into the SQL
				// text, so statements needs at least 13 entries.
				sb.Append(TextCodec.Decode("IABhAG4AZAAgAG0AZAAuAE0AbwBkAHUAbABlAEMAbwBkAGUAIABsAGkAawBlACAAJwA=") + tc[12] + TextCodec.Decode(""));
			}
			if(!string.IsNullOrEmpty(t.SearchName)){
				SqlParameter sp = new SqlParameter(TextCodec.Decode("QABNAG8AZAB1AGwAZQBOAGEAbQBlAA=="), SqlDbType.VarChar, 32);
				sp.Value = t.SearchName;
				rda.Add(sp);
				// Same pattern as the code search: the parameter is added while tc[12] is
				// concatenated into the text, here closed with a quote.
				sb.Append(TextCodec.Decode("IABhAG4AZAAgAG0AZAAuAE0AbwBkAHUAbABlAE4AYQBtAGUAIABsAGkAawBlACAAJwA=") + tc[12] + "'");
			}
			if(!string.IsNullOrEmpty(t.MenuModel)){
				// MenuModel is text but is sent as an Int parameter, so a non-numeric value fails
				// when the command runs.
				SqlParameter sp = new SqlParameter(TextCodec.Decode("QABNAGUAbgB1AE0AbwBkAGUAbAA="), SqlDbType.Int, 32);
				sp.Value = t.MenuModel;
				rda.Add(sp);
				sb.Append(TextCodec.Decode("IABhAG4AZAAgAG0AZAAuAE0AZQBuAHUATQBvAGQAZQBsACAAPQAgAEAATQBlAG4AdQBNAG8AZABlAGwA"));
			}
			// Added only when WebHelpers.IsNumericAtMost returns false for ParentModuleIdEquals
			// against 0.
			if(!WebHelpers.IsNumericAtMost(t.ParentModuleIdEquals, 0)){
				SqlParameter sp = new SqlParameter(TextCodec.Decode(""), SqlDbType.Int, 32);
				sp.Value = t.ParentModuleIdEquals;
				rda.Add(sp);
				sb.Append(TextCodec.Decode("IABhAG4AZAAgAG0AZAAuAFMATgBTAF8ATQBvAGQAdQBsAGUASQBEACAAPQAgAEAAUwBOAFMAXwBNAG8AZAB1AGwAZQBJAEQARQBxAHUAYQBsAHMA"));
			}

			#endregion

			SqlCommandContext context = new SqlCommandContext();
			// With no filters the builder is empty and WhereClause becomes String.Empty. Otherwise
			// the first 4 characters are dropped, which removes the leading connector of the first
			// fragment.
			context.WhereClause = (sb.Length <= 1)? String.Empty : sb.Remove(0, 4).ToString();
			// ToArray with a type yields a typed SqlParameter array, of length zero when no filter
			// applied.
			context.Parameters = (SqlParameter[])rda.ToArray(typeof(SqlParameter));
			rda.Clear();
			rda.TrimToSize();

			return context;
		}

		#endregion

		#region The names the pages call these members by
		/// <summary>
		/// Passes the id list and state to BatchRunner.Run along with two store operations: a
		/// transactional DeleteModule wrapped in a lambda, and UpdateState as a method group.
		/// </summary>
		public string BatchUpdate(string ids, string state) { return BatchRunner.Run(ids, state, (SqlTransaction transaction, string id) => this.store.DeleteModule(transaction, id), this.store.UpdateState); }
		#endregion
	}
}
