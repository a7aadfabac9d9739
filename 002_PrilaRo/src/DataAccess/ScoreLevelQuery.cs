/*
 * Exposes create, read, update, delete, sort-order and paged-listing operations over rule records,
 * passing most of the work to a QuestionRuleRepository held in a field and to the static
 * QueryBuilder.UpdateSortOrder. Query methods first turn a ProfileRecord into a SqlCommandContext
 * through BuildCommandContext, then hand its WhereClause and Parameters to the repository together
 * with encoded table, join and column strings. Insert and Update open their own connection,
 * validate first and report failures as a returned message string instead of throwing. The
 * levelState chosen at construction decides which way sort moves go and the default mode for
 * paging.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using Models2;
using DataAccess2;
using App.Data;

namespace DataAccess
{
    public class ScoreLevelQuery
    {
        private string[] parameters;
       private ConfigurationRecord configuration;
       /// <summary>
       /// Every constructor leaves this set, because the field initializer runs before each
       /// constructor body.
       /// </summary>
       private QuestionRuleRepository repository = new QuestionRuleRepository();
       /// <summary>
       /// Starts as High, and only the constructor taking just a ConfigurationRecord changes it, to
       /// Configured. ChangeSortOrder reverses the step whenever it is not High, and the short
       /// GetPage overload passes it to the repository as the mode.
       /// </summary>
       private readonly LevelState levelState = LevelState.High;
       public readonly int StatusCode = 0;
        
		#region Constructors
		public ScoreLevelQuery(string[] parameters)
        {
			this.parameters = parameters;
        }

		/// <summary>
		/// This is the only constructor that moves levelState away from High, so instances built
		/// here move sort positions in the opposite direction from all others.
		/// </summary>
		public ScoreLevelQuery(ConfigurationRecord configuration)
		{
			repository = new QuestionRuleRepository();
			levelState = LevelState.Configured;
			StatusCode = 0;
			this.configuration = configuration;
		}

		public ScoreLevelQuery(string[] parameters, ConfigurationRecord configuration)
		{
			this.parameters = parameters;
			this.configuration = configuration;
		}
		#endregion

		public ScoreLevelQuery()
        {
        }

        public string GetNextSortNumber()
        {
            return repository.GetNextSortNumber();
        }

        /// <summary>
        /// Moves the row with the given id by step positions within the rows matching condition.
        /// When levelState is not High the step is negated before the call, so step 2 under
        /// Configured becomes -2. Both branches otherwise pass the same table, key column and sort
        /// column.
        /// </summary>
        public void ChangeSortOrder(string id, int step, string condition)
        {
			if (levelState != LevelState.High)
			{
				QueryBuilder.UpdateSortOrder(TextCodec.DecodeBase64("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AUgB1AGwAZQBzACAAcQByAA=="), TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFIAdQBsAGUAcwBJAEQA"), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -step, condition);
				return;
			}
			QueryBuilder.UpdateSortOrder(TextCodec.DecodeBase64("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AUgB1AGwAZQBzACAAcQByAA=="), TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFIAdQBsAGUAcwBJAEQA"), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), step, condition);
		}

        /// <summary>
        /// Makes the same move as the overload above, but the filter comes from
        /// BuildCommandContext, so its WhereClause is sent with bound Parameters rather than as raw
        /// condition text.
        /// </summary>
        public void ChangeSortOrder(string id, int step, ProfileRecord record)
        {
            SqlCommandContext t = BuildCommandContext(record);
			if (levelState != LevelState.High)
			{
				QueryBuilder.UpdateSortOrder(TextCodec.DecodeBase64("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AUgB1AGwAZQBzACAAcQByAA=="), TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFIAdQBsAGUAcwBJAEQA"), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -step, t.WhereClause, t.Parameters);
				return;
			}
			QueryBuilder.UpdateSortOrder(TextCodec.DecodeBase64("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AUgB1AGwAZQBzACAAcQByAA=="), TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFIAdQBsAGUAcwBJAEQA"), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), step, t.WhereClause, t.Parameters);
		}

        /// <summary>
        /// Returns a message string. It is the validation message if ValidateInsert reports one,
        /// otherwise whatever SaveRule returns, or the exception text if saving throws.
        /// </summary>
        public string Insert(ProfileRecord record)
        {
			string text = repository.ValidateInsert(record);
			if (!string.IsNullOrEmpty(text))
			{
            	return text;
			}
			// The connection is opened before the try block, so a failure to open reaches the
			// caller as an exception, not as a message. Once the connection is open, the finally
			// block closes it on every path.
			SqlConnection connection = SqlHelper.CreateConnection();
			connection.Open();
			string result;
			try
			{
				result = repository.SaveRule(connection, record);
			}
			catch (Exception ex)
			{
				result = ex.Message;
			}
			finally
			{
				connection.Close();
			}
			return result;
        }

        /// <summary>
        /// Runs the rule update and any link removal in one transaction, so either both persist or
        /// neither does.
        /// </summary>
        public string Update(ProfileRecord record)
        {
			string text = repository.ValidateUpdate(record);
			if (!string.IsNullOrEmpty(text))
			{
				return text;
			}
			SqlConnection connection = SqlHelper.CreateConnection();
			connection.Open();
			SqlTransaction transaction = connection.BeginTransaction();
			string result;
			try
			{
				string text2 = repository.UpdateRule(transaction, record);
				// Link removal runs only when the key changed and the update reported no message.
				// For example, OriginalKey "A" and CurrentKey "B" with an empty result from
				// UpdateRule lead to RemoveRuleLinks being called with both keys.
				if (record.OriginalKey != record.CurrentKey && string.IsNullOrEmpty(text2))
				{
					text2 = repository.RemoveRuleLinks(transaction, record.OriginalKey, record.CurrentKey);
				}
				string text3 = text2;
				// Any non-empty message rolls back everything done in the transaction. Otherwise
				// the transaction commits and the null or empty message is returned as the success
				// result.
				if (!string.IsNullOrEmpty(text3))
				{
					transaction.Rollback();
					result = text3;
				}
				else
				{
					transaction.Commit();
					result = text3;
				}
			}
			catch (Exception ex)
			{
				// An exception from either repository call also rolls back and returns the
				// exception text, so callers see failures only as returned messages.
				transaction.Rollback();
				result = ex.Message;
			}
			finally
			{
				connection.Close();
			}
			return result;
        }

        public string Delete(string id)
        {
            return repository.DeleteQuestionRules(id);
        }

        public ProfileRecord Load(string id)
        {
            return repository.LoadQuestionRule(id);
        }
        
        /// <summary>
        /// Counts the rows matching the filter built from record and returns the repository's count
        /// as a string.
        /// </summary>
        public string Count(ProfileRecord record)
        {
            ProfileRecord t = record;
            SqlCommandContext da = this.BuildCommandContext(t);

            return this.repository.CountRules(da.WhereClause, da.Parameters);
        }

        /// <summary>
        /// Returns one page of rows from the fixed table and join, ordered by a fixed column, using
        /// this instance's levelState as the mode.
        /// </summary>
        public DataSet GetPage(ProfileRecord record, int pageIndex, int pageSize)
        {
            string fields = TextCodec.DecodeBase64("");
			string text = TextCodec.DecodeBase64("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AUgB1AGwAZQBzACAAcQByACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8ARABpAGYAZgBpAGMAdQBsAHQAeQAgAGQAdAAgAG8AbgAgAHEAcgAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAD0AZAB0AC4ARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA");
			SqlCommandContext t = BuildCommandContext(record);

			return 
                this.repository.FillRuleDataSet(fields, text, t.WhereClause, t.Parameters, pageIndex, pageSize, TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFIAdQBsAGUAcwBJAEQA"), this.levelState);
        }
        
        /// <summary>
        /// Runs the same query as the overload above, but the caller picks the ordering and the
        /// mode instead of the fixed column and levelState.
        /// </summary>
        public DataSet GetPage(ProfileRecord record, int pageIndex, int pageSize, string orderBy, LevelState mode)
        {
            string fields = TextCodec.DecodeBase64("");
			string text = TextCodec.DecodeBase64("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AUgB1AGwAZQBzACAAcQByACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8ARABpAGYAZgBpAGMAdQBsAHQAeQAgAGQAdAAgAG8AbgAgAHEAcgAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAD0AZAB0AC4ARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA");
			SqlCommandContext t = BuildCommandContext(record);

			return
				this.repository.FillRuleDataSet(fields, text, t.WhereClause, t.Parameters, pageIndex, pageSize, orderBy, mode);
        }

        /// <summary>
        /// Returns every matching row with no paging.
        /// </summary>
        public DataSet GetList(ProfileRecord record)
        {
            string fields = TextCodec.DecodeBase64("");
			string text = TextCodec.DecodeBase64("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AUgB1AGwAZQBzACAAcQByACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8ARABpAGYAZgBpAGMAdQBsAHQAeQAgAGQAdAAgAG8AbgAgAHEAcgAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAD0AZAB0AC4ARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA");
			SqlCommandContext t = BuildCommandContext(record);

			return 
                this.repository.FillRuleDataSet(fields, text, t.WhereClause, t.Parameters);
        }

        /// <summary>
        /// Binds name as the only parameter of a fixed where clause instead of building a filter
        /// from a record.
        /// </summary>
        public DataSet LoadByName(string name)
        {
			string fields = TextCodec.DecodeBase64("");
			string text = TextCodec.DecodeBase64("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AUgB1AGwAZQBzACAAcQByACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8ARABpAGYAZgBpAGMAdQBsAHQAeQAgAGQAdAAgAG8AbgAgAHEAcgAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAD0AZAB0AC4ARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA");
			QuestionRuleRepository ruleRepository = repository;
			SqlParameter[] array = new SqlParameter[1];
			array[0] = new SqlParameter(TextCodec.DecodeBase64(""), name);
			return ruleRepository.FillRuleDataSet(fields, text, TextCodec.DecodeBase64("cQByAC4AUQB1AGUAcwB0AGkAbwBuAFIAdQBsAGUAcwBJAEQAIAA9AEAAUQB1AGUAcwB0AGkAbwBuAFIAdQBsAGUAcwBJAEQA"), array);
        }

        /// <summary>
        /// Sends the same table and join as GetPage through FillSortedRuleDataSet, with
        /// caller-supplied paging and ordering.
        /// </summary>
        public DataSet LoadDataSetByQuery(ProfileRecord record, int pageIndex, int pageSize, string orderBy)
        {
            string fields = TextCodec.DecodeBase64("");
			string text = TextCodec.DecodeBase64("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AUgB1AGwAZQBzACAAcQByACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8ARABpAGYAZgBpAGMAdQBsAHQAeQAgAGQAdAAgAG8AbgAgAHEAcgAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAD0AZAB0AC4ARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQA");
            ProfileRecord current = record;
			SqlCommandContext t = BuildCommandContext(current);

			return 
                this.repository.FillSortedRuleDataSet(fields, text, t.WhereClause, t.Parameters, pageIndex, pageSize, orderBy);
        }

        /// <summary>
        /// Unlike the other loaders, this one requests an explicit column list and binds
        /// paperListId as the only parameter of a fixed where clause.
        /// </summary>
        public DataSet LoadByKey(string paperListId)
        {
			string fields = TextCodec.DecodeBase64("cQByAC4AUQB1AGUAcwB0AGkAbwBuAFIAdQBsAGUAcwBJAEQALABxAHIALgBQAGEAcABlAHIATABpAHMAdABJAEQALABxAHIALgBTAHUAYgBqAGUAYwB0AEkARAAsAHEAcgAuAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAAsAHEAcgAuAEsAbgBvAHcAbABlAGQAZwBlAEkARAAsAHEAcgAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEACwAcQByAC4AWwBQAGUAcgBjAGUAbgB0AF0ALABxAHIALgBxAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAG4AZABlAHgALABxAHIALgBxAHUAZQBzAHQAaQBvAG4ATgB1AG0A");
			string text = TextCodec.DecodeBase64("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AUgB1AGwAZQBzACAAcQByACAA");
			QuestionRuleRepository ruleRepository = repository;
			SqlParameter[] array = new SqlParameter[1];
			array[0] = new SqlParameter(TextCodec.DecodeBase64("QABQAGEAcABlAHIATABpAHMAdABJAEQA"), paperListId);
			return ruleRepository.FillRuleDataSet(fields, text, TextCodec.DecodeBase64("cQByAC4AUABhAHAAZQByAEwAaQBzAHQASQBEACAAPQBAAFAAYQBwAGUAcgBMAGkAcwB0AEkARAA="), array);
		}

        /// <summary>
        /// Supplies the where clause and parameters that Count, GetPage, GetList,
        /// LoadDataSetByQuery and the second ChangeSortOrder pass on. It creates a new
        /// SqlCommandContext on every call, so no context is shared between queries.
        /// </summary>
        private SqlCommandContext BuildCommandContext(ProfileRecord t)
        {
            SqlCommandContext da = new SqlCommandContext();

            return da;
        }
    }
}
