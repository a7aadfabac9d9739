/*
 * Serves inserts, updates, deletes, state changes, sort-order moves and queries for typed bank
 * records held as AddressRecord2, passing most work to a BankRepository created with each
 * instance. Insert, Update and DeleteOrSetState open their own SqlConnection from SqlHelper, and
 * the last two run inside one transaction whose outcome follows the repository's returned
 * messages: an empty message means success, and anything else is rolled back or reported. Queries
 * and the filtered sort move share BuildWhereClause, which turns the record's filter fields into a
 * where fragment plus matching SqlParameters. The members at the end expose the core methods under
 * other names.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DataAccess
{
    using Models2;
    using App.Data;

    public class TypedBankService
    {
        /// <summary>
        /// Optional and read only by BuildWhereClause, which takes element 12 when the array is
        /// set, so a non-null array needs at least 13 entries or an IndexOutOfRangeException
        /// follows.
        /// </summary>
        private string[] settings;
        /// <summary>
        /// Source of the default Operator for Insert and Update. It stays null with the
        /// settings-only and parameterless constructors, so those instances throw a
        /// NullReferenceException when a record arrives without an Operator.
        /// </summary>
        private ConfigurationRecord configuration;
        private DataAccess4.BankRepository repository = new DataAccess4.BankRepository();
        /// <summary>
        /// Set to High and never reassigned here. It decides whether ChangeSortOrder keeps or
        /// negates step, and it is the level the short GetPage passes to the repository.
        /// </summary>
        private readonly App.Data.LevelState levelState = App.Data.LevelState.High;
        public readonly int maxRetries = 0;


        public TypedBankService(string[] settings)
        {
            this.settings = settings;
        }

        public TypedBankService(ConfigurationRecord configuration)
        {
            this.configuration = configuration;
        }

        public TypedBankService(string[] settings, ConfigurationRecord configuration)
        {
            this.settings = settings;
            this.configuration = configuration;
        }

        public TypedBankService()
        {
        }

        #region Default
        public string GetNextSortNumber()
        {
            return repository.NextSortNumber();
        }

        #endregion

        #region
        /// <summary>
        /// Moves one row's sort number by step within the rows that match the raw condition text.
        /// At High level a step of 2 is sent as 2, and under any other level it is sent as -2. The
        /// table, key column and sort column are fixed encoded names.
        /// </summary>
        public void ChangeSortOrder(string id, int step, string condition)
        {
            if (levelState == App.Data.LevelState.High)
            {
                App.Data.QueryBuilder.ChangeSortNumber(TextCodec.DecodeBase64("UwBOAFAAXwBUAHkAcABlAGQAQgBhAG4AawAgAHQAYgA="), TextCodec.DecodeBase64("VAB5AHAAZQBkAEIAYQBuAGsASQBEAA=="), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), step, condition);
            }
            else
            {
                App.Data.QueryBuilder.ChangeSortNumber(TextCodec.DecodeBase64("UwBOAFAAXwBUAHkAcABlAGQAQgBhAG4AawAgAHQAYgA="), TextCodec.DecodeBase64("VAB5AHAAZQBkAEIAYQBuAGsASQBEAA=="), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -step, condition);
            }
        }
        /// <summary>
        /// Performs the same move, but the scope comes from the record's filter fields through
        /// BuildWhereClause, so the filter values travel as parameters instead of as raw text.
        /// </summary>
        public void ChangeSortOrder(string id, int step, AddressRecord2 record)
        {
            AddressRecord2 filter = record;
            SqlCommandContext t = BuildWhereClause(filter);

            if (levelState == App.Data.LevelState.High)
            {
                App.Data.QueryBuilder.ChangeSortNumber(TextCodec.DecodeBase64("UwBOAFAAXwBUAHkAcABlAGQAQgBhAG4AawAgAHQAYgA="), TextCodec.DecodeBase64("VAB5AHAAZQBkAEIAYQBuAGsASQBEAA=="), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), step, t.WhereClause, t.Parameters);
            }
            else
            {
                App.Data.QueryBuilder.ChangeSortNumber(TextCodec.DecodeBase64("UwBOAFAAXwBUAHkAcABlAGQAQgBhAG4AawAgAHQAYgA="), TextCodec.DecodeBase64("VAB5AHAAZQBkAEIAYQBuAGsASQBEAA=="), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -step, t.WhereClause, t.Parameters);
            }
        }
        /// <summary>
        /// Returns the validation message when ValidateInsert reports one, and touches the database
        /// only when that message is null or empty. Otherwise it returns SaveRecord's result, or
        /// the exception text if saving throws, so callers receive a string on every path.
        /// </summary>
        public string Insert(AddressRecord2 record)
        {
            string t = repository.ValidateInsert(record);
            if (string.IsNullOrEmpty(t))
            {
                // A caller-supplied Operator is kept, and configuration is consulted only when the
                // record's Operator is empty.
                if (string.IsNullOrEmpty(record.Operator))
                    record.Operator = configuration.Operator;
                SqlConnection connection = App.Data.SqlHelper.CreateConnection();
                connection.Open();
                try
                {
                    string result = repository.SaveRecord(connection, record);
                    return result;
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
                finally
                {
                    // Closing in finally releases the connection whether SaveRecord returns or
                    // throws.
                    connection.Close();
                }
            }

            return t;
        }

        /// <summary>
        /// Runs validation, then fills default fields, then opens a single transaction that covers
        /// the row update and an optional identifier change. An empty result means both steps
        /// succeeded and were committed.
        /// </summary>
        public string Update(AddressRecord2 record)
        {
            string message = repository.ValidateUpdate(record);
            if (!string.IsNullOrEmpty(message))
            {
                return message;
            }
            // Stamps the current local time only when the caller left UpdateTime empty, using a
            // fixed encoded format string.
            if (string.IsNullOrEmpty(record.UpdateTime))
            {
                record.UpdateTime = DateTime.Now.ToString(TextCodec.DecodeBase64("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA="));
            }
            if (string.IsNullOrEmpty(record.Operator))
            {
                record.Operator = configuration.Operator;
            }
            
            SqlConnection connection = App.Data.SqlHelper.CreateConnection();
            connection.Open();
            SqlTransaction transaction = connection.BeginTransaction();
            try
            {

                string result = repository.UpdateRecord(transaction, record);
                // When TypedBankID differs from TypedBankIDHide and the row update returned no
                // message, UpdateBankIdentifier receives both values in the same transaction. Both
                // changes therefore commit together or roll back together.
                if (record.TypedBankID != record.TypedBankIDHide && string.IsNullOrEmpty(result))
                {
                    result = repository.UpdateBankIdentifier(transaction, record.TypedBankID, record.TypedBankIDHide);
                }
                // A non-empty message from either step counts as failure and undoes everything
                // done in this transaction.
                if (!string.IsNullOrEmpty(result)) transaction.Rollback();
                else
                {
                    transaction.Commit();
                }
                return result;
            }
            catch (Exception ex)
            {
                // An exception from either repository call also rolls back, and its message is
                // returned in place of a repository message.
                transaction.Rollback();
                return ex.Message;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Unlike DeleteOrSetState, this method opens no connection or transaction of its own.
        /// </summary>
        public string Delete(string id)
        {
            return repository.Delete(id);
        }

        #endregion

        #region
        /// <summary>
        /// Applies one action to every id in a comma-separated list inside one transaction, and
        /// does nothing when state is null or empty. When state is set, ids must not be null,
        /// because it is split immediately.
        /// </summary>
        public string DeleteOrSetState(string ids, string state)
        {
            if (!string.IsNullOrEmpty(state))
            {
                // Split keeps empty entries, so "4,,7" yields three ids with an empty one in the
                // middle, and the repository receives each of them.
                string[] idList = ids.Split(',');
                int count = idList.Length;
                SqlConnection conn = App.Data.SqlHelper.CreateConnection();
                try
                {
                    StringBuilder result = new StringBuilder();
                    conn.Open();
                    SqlTransaction trans = conn.BeginTransaction();

                    try
                    {
                        for (int i = 0; i < count; i++)
                        {
                            string message;
                            // One specific encoded state code means delete instead of setting a
                            // state. Deletions are all-or-nothing: the first failing id rolls back
                            // the ids already removed, and its message is returned.
                            if (state == TextCodec.DecodeBase64("OQA5AA=="))
                            {
                                if (!string.IsNullOrEmpty(message = repository.Delete(trans, idList[i])))
                                {
                                    trans.Rollback();
                                    return message;
                                }
                            }
                            else if (!string.IsNullOrEmpty(message = repository.UpdateState(trans, idList[i], state)))
                            {
                                // State changes are not all-or-nothing. A failing id is recorded
                                // only as a line holding the id and its message, the loop
                                // continues, and the successful changes are still committed.
                                result.AppendLine(TextCodec.DecodeBase64("cGVuYw==") + idList[i] + TextCodec.DecodeBase64("") + message);
                            }
                        }
                        // Reached once the loop has finished, so successful state changes commit
                        // even when some ids reported messages.
                        trans.Commit();
                    }
                    catch (Exception ex)
                    {
                        trans.Rollback();
                        return ex.Message;
                    }
                    // A prefix is inserted only when at least one failure line was recorded.
                    if (result.Length != 0)
                    {
                        result.Insert(0, TextCodec.DecodeBase64(""));
                    }

                    return result.ToString();
                }
                finally
                {
                    // Disposing the connection closes it whether the method returned early, threw
                    // or finished.
                    if (conn != null) ((IDisposable)conn).Dispose();
                }
            }
            return TextCodec.DecodeBase64("");
        }

        #endregion

        #region
        public AddressRecord2 Load(string id)
        {
            return repository.GetRecord(id);
        }

        /// <summary>
        /// Returns the repository's count, as a string, for the rows matched by the record's filter
        /// fields.
        /// </summary>
        public string Count(AddressRecord2 record)
        {
            SqlCommandContext t = BuildWhereClause(record);
            return repository.Count(t.WhereClause, t.Parameters);
        }

        /// <summary>
        /// Pages with a fixed column list and table, orders by a fixed encoded column and uses the
        /// instance's levelState.
        /// </summary>
        public DataSet GetPage(AddressRecord2 record, int pageIndex, int pageSize)
        {
            string t = TextCodec.DecodeBase64("dABiAC4AVAB5AHAAZQBkAEIAYQBuAGsASQBEACwAdABiAC4AQwBvAG4AdABlAG4AdAAsAHQAYgAuAFcAbwByAGQAQwBvAHUAbgB0ACwAdABiAC4AVABpAG0AZQBDAG8AdQBuAHQA");
            string tableName = TextCodec.DecodeBase64("UwBOAFAAXwBUAHkAcABlAGQAQgBhAG4AawAgAHQAYgA=");
            AddressRecord2 filter = record;
            SqlCommandContext context;
            DataSet DS;
            // The assignment inside the argument list builds the context once and reads both
            // WhereClause and Parameters from it, so the clause and its parameters come from the
            // same build.
            DS = repository.FillPagedDataSet(t, tableName, (context = BuildWhereClause(filter)).WhereClause, context.Parameters, pageIndex, pageSize, TextCodec.DecodeBase64("VAB5AHAAZQBkAEIAYQBuAGsASQBEAA=="), levelState);
            return DS;
        }

        /// <summary>
        /// Runs the same query as the overload above, but the caller picks the order field and the
        /// level.
        /// </summary>
        public DataSet GetPage(AddressRecord2 record, int pageIndex, int pageSize, string orderField, App.Data.LevelState level)
        {
            string t = TextCodec.DecodeBase64("dABiAC4AVAB5AHAAZQBkAEIAYQBuAGsASQBEACwAdABiAC4AQwBvAG4AdABlAG4AdAAsAHQAYgAuAFcAbwByAGQAQwBvAHUAbgB0ACwAdABiAC4AVABpAG0AZQBDAG8AdQBuAHQA");
            string tableName = TextCodec.DecodeBase64("UwBOAFAAXwBUAHkAcABlAGQAQgBhAG4AawAgAHQAYgA=");
            SqlCommandContext context;
            return repository.FillPagedDataSet(t, tableName, (context = BuildWhereClause(record)).WhereClause, context.Parameters, pageIndex, pageSize, orderField, level);
        }

        /// <summary>
        /// Returns every matching row without paging.
        /// </summary>
        public DataSet GetList(AddressRecord2 record)
        {
            string t = TextCodec.DecodeBase64("dABiAC4AVAB5AHAAZQBkAEIAYQBuAGsASQBEACwAdABiAC4AQwBvAG4AdABlAG4AdAAsAHQAYgAuAFcAbwByAGQAQwBvAHUAbgB0ACwAdABiAC4AVABpAG0AZQBDAG8AdQBuAHQA");
            string tableName = TextCodec.DecodeBase64("UwBOAFAAXwBUAHkAcABlAGQAQgBhAG4AawAgAHQAYgA=");
            SqlCommandContext context;
            return repository.FillDataSet(t, tableName, (context = BuildWhereClause(record)).WhereClause, context.Parameters);
        }

        /// <summary>
        /// Despite its name, this filters on one value: id is bound to a single named parameter
        /// that a fixed encoded where fragment refers to.
        /// </summary>
        public DataSet GetDataSetByName(string id)
        {
            string t = TextCodec.DecodeBase64("dABiAC4AVAB5AHAAZQBkAEIAYQBuAGsASQBEACwAdABiAC4AQwBvAG4AdABlAG4AdAAsAHQAYgAuAFcAbwByAGQAQwBvAHUAbgB0ACwAdABiAC4AVABpAG0AZQBDAG8AdQBuAHQA");
            string tableName = TextCodec.DecodeBase64("UwBOAFAAXwBUAHkAcABlAGQAQgBhAG4AawAgAHQAYgA=");
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABUAHkAcABlAGQAQgBhAG4AawBJAEQA"), id);
            return repository.FillDataSet(t, tableName, TextCodec.DecodeBase64("dABiAC4AVAB5AHAAZQBkAEIAYQBuAGsASQBEACAAPQBAAFQAeQBwAGUAZABCAGEAbgBrAEkARAA="), parameters);
        }

        /// <summary>
        /// This overload passes orderBy but no level, so level handling is left to the repository's
        /// matching overload.
        /// </summary>
        public DataSet GetPagedDataSet(AddressRecord2 record, int pageIndex, int pageSize, string orderBy)
        {
            string t = TextCodec.DecodeBase64("dABiAC4AVAB5AHAAZQBkAEIAYQBuAGsASQBEACwAdABiAC4AQwBvAG4AdABlAG4AdAAsAHQAYgAuAFcAbwByAGQAQwBvAHUAbgB0ACwAdABiAC4AVABpAG0AZQBDAG8AdQBuAHQA");
            string tableName = TextCodec.DecodeBase64("UwBOAFAAXwBUAHkAcABlAGQAQgBhAG4AawAgAHQAYgA=");
            SqlCommandContext context;
            return repository.FillPagedDataSet(t, tableName, (context = BuildWhereClause(record)).WhereClause, context.Parameters, pageIndex, pageSize, orderBy);
        }
        #endregion

        #region
        /// <summary>
        /// Builds one where fragment and its parameters from the record's filter fields in this
        /// order: bank type ids, Content, WordCount, then WordCountEnd. Empty fields add nothing,
        /// and a record with every field empty gives an empty clause and no parameters.
        /// </summary>
        private SqlCommandContext BuildWhereClause(AddressRecord2 t)
        {
            ArrayList parameters = new ArrayList(4);
            StringBuilder where = new StringBuilder();
            string bankTypeIds = t.BankTypeIds;
            if (!string.IsNullOrEmpty(bankTypeIds))
            {
                // Each id gets its own numbered Int parameter. For "3,5" the names are
                // @BankTypeID0 with value "3" and @BankTypeID1 with value "5", and the first id
                // uses a different joining fragment from the rest.
                string[] typeIds = t.BankTypeIds.Split(new char[] { ',' });
                where.Append(TextCodec.DecodeBase64(""));
                for (int index = 0; index < typeIds.Length; index++)
                {
                    string parameterName = "@BankTypeID" + index;
                    SqlParameter typeParameter = new SqlParameter(parameterName, SqlDbType.Int);
                    // The string is converted to int only when the command runs, so a non-numeric
                    // entry fails at execution and not here.
                    typeParameter.Value = typeIds[index];
                    parameters.Add(typeParameter);
                    if (index == 0)
                    {
                        where.Append(new StringBuilder(TextCodec.DecodeBase64("IAAoAHQAYgAuAEIAYQBuAGsAVAB5AHAAZQBJAEQAIAAmACAA")).Append(parameterName).Append(TextCodec.DecodeBase64("IAA9ACAA")).Append(parameterName).Append(TextCodec.DecodeBase64("KQA=")));
                        continue;
                    }
                    where.Append(new StringBuilder(TextCodec.DecodeBase64("IABvAHIAIAAoAHQAYgAuAEIAYQBuAGsAVAB5AHAAZQBJAEQAIAAmACAA")).Append(parameterName).Append(TextCodec.DecodeBase64("IAA9ACAA")).Append(parameterName).Append(TextCodec.DecodeBase64("KQA=")));
                }
                where.Append(TextCodec.DecodeBase64("KQA="));
            }
            if (!string.IsNullOrEmpty(t.Content))
            {
                // The parameter size caps Content at 32 characters.
                SqlParameter contentParameter = new SqlParameter(TextCodec.DecodeBase64("QABDAG8AbgB0AGUAbgB0AA=="), SqlDbType.VarChar, 32);
                contentParameter.Value = t.Content;
                parameters.Add(contentParameter);
                where.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAHQAYgAuAEMAbwBuAHQAZQBuAHQAIABsAGkAawBlACAAJwA=") + (settings == null ? "" : settings[12]) + TextCodec.DecodeBase64(""));
            }
            if (!string.IsNullOrEmpty(t.WordCount))
            {
                // WordCount and WordCountEnd are passed to the Int parameters as strings, so each
                // one must hold a number when the query executes.
                SqlParameter wordCountParameter = new SqlParameter(TextCodec.DecodeBase64("QABXAG8AcgBkAEMAbwB1AG4AdAA="), SqlDbType.Int, 32);
                wordCountParameter.Value = t.WordCount;
                parameters.Add(wordCountParameter);
                where.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAHQAYgAuAFcAbwByAGQAQwBvAHUAbgB0AD4APQAgAEAAVwBvAHIAZABDAG8AdQBuAHQA"));
            }
            if (!string.IsNullOrEmpty(t.WordCountEnd))
            {
                SqlParameter wordCountEndParameter = new SqlParameter(TextCodec.DecodeBase64("QABXAG8AcgBkAEMAbwB1AG4AdABFAG4AZAA="), SqlDbType.Int, 32);
                wordCountEndParameter.Value = t.WordCountEnd;
                parameters.Add(wordCountEndParameter);
                where.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAHQAYgAuAFcAbwByAGQAQwBvAHUAbgB0ACAAPAA9ACAAQABXAG8AcgBkAEMAbwB1AG4AdABFAG4AZAA="));
            }
            // Trims the first four characters of the combined text, which is the start of
            // whichever condition was appended first.
            if (where.Length > 1)
            {
                where.Remove(0, 4);
            }
            SqlCommandContext context = new SqlCommandContext();
            context.WhereClause = where.ToString();
            // ToArray copies the list into a typed array, so clearing the list afterwards leaves
            // context.Parameters intact.
            context.Parameters = (SqlParameter[])parameters.ToArray(typeof(SqlParameter));
            parameters.Clear();
            parameters.TrimToSize();
            return context;
        }

        #endregion


        #region The names the pages call these members by
        /// <summary>
        /// These are thin wrappers with no logic of their own, so behaviour changes belong in the
        /// methods they call.
        /// </summary>
        public string TypedBank_Insert(AddressRecord2 record) { return this.Insert(record); }
        public string TypedBank_Update(AddressRecord2 record) { return this.Update(record); }
        public string TypedBank_Delete(string id) { return this.Delete(id); }
        public string BatchAction(string ids, string state) { return this.DeleteOrSetState(ids, state); }
        public AddressRecord2 GetModel(string id) { return this.Load(id); }
        public string CommCalculate(AddressRecord2 record) { return this.Count(record); }
        public DataSet DataPageList(AddressRecord2 record, int pageIndex, int pageSize) { return this.GetPage(record, pageIndex, pageSize); }
        public void UpDown(string id, int step, AddressRecord2 record) { this.ChangeSortOrder(id, step, record); }
        #endregion
    }
}
