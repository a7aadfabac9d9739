/*
 * Wraps a unit repository with the checks, defaults and connection handling used to create,
 * update, delete, reorder and query unit records, and reports outcomes as strings rather than by
 * throwing from the write paths. Inserts and updates first run local guards and the repository's
 * validation, then fill missing fields from the default state, the next sort number or the
 * configuration's unit code before writing. An update writes the record and, when its code
 * changed, syncs the codes inside one transaction. Every query takes its filter from BuildContext
 * and hands fixed texts plus that filter to the repository or the SQL helper.
 */
namespace DataAccess {
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Runtime.CompilerServices;
    using System.Web;

    public partial class LoginRecord
    {
        private string[] values;
        /// <summary>
        /// Supplies RootCode for the update and delete guards and the fallback UnitCode for insert
        /// and update; only the constructors taking a configuration set it, so those methods need
        /// an instance built by one of them.
        /// </summary>
        private Models2.ConfigurationRecord config;
        /// <summary>
        /// Initialized at declaration, so every constructor, including the empty one, has a
        /// repository to call.
        /// </summary>
        private DataAccess2.UnitRepository repository = new DataAccess2.UnitRepository();
        /// <summary>
        /// Chooses the sign of the step in both ChangeSortOrder overloads and is passed to the
        /// repository's paging in QueryPage; being readonly, it can change only here or in a
        /// constructor.
        /// </summary>
        private readonly App.Data.LevelState levelState = App.Data.LevelState.Low;
        public readonly int DefaultLevel = 1;
        /// <summary>
        /// State id that InsertUnit writes as text, so the value 1 becomes "1", when a record
        /// arrives without one.
        /// </summary>
        private int defaultState = 1;

        public LoginRecord(string[] values)
        {
            this.values = values;
        }

        public LoginRecord(Models2.ConfigurationRecord config)
        {
            // These four assignments repeat the field initializers, so this constructor ends with
            // the same repository and defaults as the others and differs only in setting config.
            this.repository = new DataAccess2.UnitRepository();
            this.levelState = App.Data.LevelState.Low;
            this.DefaultLevel = 1;
            this.defaultState = 1;
            this.config = config;
        }

        public LoginRecord(string[] values, Models2.ConfigurationRecord config)
        {
            this.values = values;
            this.config = config;
        }

        public LoginRecord()
        {
        }

        /// <summary>
        /// Unfiltered count straight from the repository, returned as text as the repository gives
        /// it.
        /// </summary>
        public string CountAll()
        {
            return this.repository.Count();
        }

        /// <summary>
        /// Passes five fixed decoded texts and the unit code to the query builder together with a
        /// caller-built condition; when levelState is High the step goes through as given,
        /// otherwise it is negated, so a step of 2 is sent as -2.
        /// </summary>
        public void ChangeSortOrder(string unitCode, int step, string condition)
        {
            if (this.levelState == App.Data.LevelState.High)
            {
                App.Data.QueryBuilder.ChangeSortOrder(TextCodec.Decode("UwBOAFMAXwBVAG4AaQB0ACAAdQBuAA=="), TextCodec.Decode("VQBuAGkAdABDAG8AZABlAA=="), unitCode, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), step, condition);
            }
            else
            {
                App.Data.QueryBuilder.ChangeSortOrder(TextCodec.Decode("UwBOAFMAXwBVAG4AaQB0ACAAdQBuAA=="), TextCodec.Decode("VQBuAGkAdABDAG8AZABlAA=="), unitCode, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), -step, condition);
            }
        }

        /// <summary>
        /// Same sign rule as the overload above, but the condition and its parameters come from
        /// BuildContext instead of a caller string.
        /// </summary>
        public void ChangeSortOrder(string unitCode, int step, Models2.FourteenSlotRecord record)
        {
            App.Data.SqlCommandContext context = this.BuildContext(record);
            if (this.levelState == App.Data.LevelState.High)
            {
                App.Data.QueryBuilder.ChangeSortOrder(TextCodec.Decode("UwBOAFMAXwBVAG4AaQB0ACAAdQBuAA=="), TextCodec.Decode("VQBuAGkAdABDAG8AZABlAA=="), unitCode, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), step, context.WhereClause, context.Parameters);
            }
            else
            {
                App.Data.QueryBuilder.ChangeSortOrder(TextCodec.Decode("UwBOAFMAXwBVAG4AaQB0ACAAdQBuAA=="), TextCodec.Decode("VQBuAGkAdABDAG8AZABlAA=="), unitCode, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), -step, context.WhereClause, context.Parameters);
            }
        }

        /// <summary>
        /// Returns null or an empty string on success and a message otherwise; the guard,
        /// validation, defaults and write run in that order.
        /// </summary>
        public string InsertUnit(Models2.FourteenSlotRecord record)
        {
            if (string.IsNullOrEmpty(record.StateId))
            {
                record.StateId = this.defaultState.ToString();
            }
            // IndexOf returning 0 means ParentCode starts with UnitCode, so a unit cannot be
            // placed under itself or its own descendant: UnitCode "01" with ParentCode "0102" is
            // refused. An empty UnitCode skips the check, because IndexOf of an empty string is 0
            // for any string.
            if (!string.IsNullOrEmpty(record.UnitCode) && record.ParentCode.IndexOf(record.UnitCode) == 0)
            {
                return TextCodec.Decode("");
            }
            // Validation runs before SortNum and UnitCode are defaulted, so it sees those fields
            // as the caller sent them.
            string str = this.repository.ValidateInsert(record);
            if (!string.IsNullOrEmpty(str))
            {
                return str;
            }
            if (string.IsNullOrEmpty(record.SortNum))
            {
                // Only a record with no sort number gets one from the repository; a
                // caller-supplied value is kept.
                record.SortNum = this.repository.GetNextSortNumber();
            }
            if (string.IsNullOrEmpty(record.UnitCode))
            {
                record.UnitCode = this.config.UnitCode;
            }
            // The connection is opened outside the try, so a failure to open propagates as an
            // exception, while the finally below closes the connection once the insert has been
            // attempted.
            SqlConnection connection = App.Data.SqlHelper.CreateConnection();
            connection.Open();
            try
            {
                string str2 = this.repository.Insert(connection, record);
                // An empty result or one that parses as an integer counts as success and becomes
                // "", so "57" maps to ""; any other text is treated as an error message and
                // returned.
                if (string.IsNullOrEmpty(str2) || App.Data.WebHelpers.IsInteger(str2))
                {
                    return "";
                }
                return str2;
            }
            catch (Exception exception)
            {
                // A failed insert is reported through its exception message instead of being
                // rethrown.
                return exception.Message;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Returns the first non-empty message from the guards, validation, update or sync; a null
        /// or empty result means the changes were committed.
        /// </summary>
        public string UpdateUnit(Models2.FourteenSlotRecord record)
        {
            if (!string.IsNullOrEmpty(record.UnitCode) && record.ParentCode.IndexOf(record.UnitCode) == 0)
            {
                return TextCodec.Decode("");
            }
            // The stored record is loaded by OriginalCode, so the root guard below checks the code
            // as it stands in storage, not the new code in the record.
            Models2.FourteenSlotRecord existing = this.repository.Load(record.OriginalCode);
            // Only a unit strictly below the configured root may change: with RootCode "01", a
            // stored "0103" passes, while "01" itself and "0205" are refused with the decoded
            // fixed message.
            if (existing.UnitCode.IndexOf(this.config.RootCode) != 0 || existing.UnitCode == this.config.RootCode)
            {
                return TextCodec.Decode("");
            }
            string str = this.repository.ValidateUpdate(record);
            if (!string.IsNullOrEmpty(str))
            {
                return str;
            }
            if (string.IsNullOrEmpty(record.UnitCode))
            {
                record.UnitCode = this.config.UnitCode;
            }
            SqlConnection connection = App.Data.SqlHelper.CreateConnection();
            connection.Open();
            // One transaction covers the record write and the code sync, so a failed sync also
            // undoes the update.
            SqlTransaction tr = connection.BeginTransaction();
            try
            {
                str = this.repository.Update(tr, record);
                // The sync runs only when the code actually changed and the update itself returned
                // no message.
                if (record.UnitCode != record.OriginalCode && string.IsNullOrEmpty(str))
                {
                    str = this.repository.SyncUnitCodes(tr, record.UnitCode, record.OriginalCode);
                }
                // Any text returned by Update or SyncUnitCodes rolls back the whole change, and
                // that text becomes the result.
                if (string.IsNullOrEmpty(str))
                {
                    tr.Commit();
                }
                else
                {
                    tr.Rollback();
                }
            }
            catch (Exception exception)
            {
                // Rollback runs before the message is taken, and the connection is still closed in
                // the finally.
                tr.Rollback();
                str = exception.Message;
            }
            finally
            {
                connection.Close();
            }
            // Carries the validation-free outcome: null or empty after a commit, otherwise the
            // message that caused the rollback.
            return str;
        }

        /// <summary>
        /// Uses the same strictly-below-root rule as UpdateUnit on the stored unit; with RootCode
        /// "01", deleting "0103" reaches the repository, while "01" or "02" returns the decoded
        /// fixed message without touching storage.
        /// </summary>
        public string DeleteUnit(string unitCode)
        {
            Models2.FourteenSlotRecord unit = this.repository.Load(unitCode);
            if (unit.UnitCode.IndexOf(this.config.RootCode) == 0 && unit.UnitCode != this.config.RootCode)
            {
                return this.repository.Delete(unitCode);
            }
            return TextCodec.Decode("");
        }

        /// <summary>
        /// Returns whatever the repository loads for the code, with no root check, unlike update
        /// and delete.
        /// </summary>
        public Models2.FourteenSlotRecord FindUnit(string unitCode)
        {
            return this.repository.Load(unitCode);
        }

        /// <summary>
        /// Count of the rows matching BuildContext's filter, with its parameters passed along so
        /// the clause and its values stay paired.
        /// </summary>
        public string Count(Models2.FourteenSlotRecord record)
        {
            App.Data.SqlCommandContext context = this.BuildContext(record);
            return this.repository.Count(context.WhereClause, context.Parameters);
        }

        /// <summary>
        /// Builds one SQL text from six pieces in order: a decoded leading text, str, a decoded
        /// joining text, str2, the optional filter piece and a decoded closing text, then runs it
        /// through the SQL helper.
        /// </summary>
        public DataSet LoadDataSet(Models2.FourteenSlotRecord record)
        {
            string str = TextCodec.Decode("dQBuAC4AVQBuAGkAdABDAG8AZABlACAA6JDolRZ/91MsAHMAdAAuAFMAdABhAHQAZQBOAGEAbQBlACAAtnIBYCwAZABiAG8ALgBHAGUAdABDAGwAYQBzAHMARABlAHAAdABoAFMAdAByACgAdQBuAC4AVQBuAGkAdABDAG8AZABlACwAMgApACsAdQBuAC4AVQBuAGkAdABOAGEAbQBlACAA6JDolQ1U8HksAHUAbgBwAC4AVQBuAGkAdABOAGEAbQBlACAACk6nfuiQ6JU=");
            string str2 = TextCodec.Decode("KABzAGUAbABlAGMAdAAgACoALABzAG8AcgB0AD0AaQBzAG4AdQBsAGwAKAAoAHMAZQBsAGUAYwB0ACAAYwBvAG4AdgBlAHIAdAAoAGMAaABhAHIAKAA4ACkALABTAG8AcgB0AE4AdQBtACsAMQAwADAAMAAwADAAMAAwACkAIABmAHIAbwBtACAAUwBOAFMAXwBVAG4AaQB0ACAAdAAgAHcAaABlAHIAZQAgACAAdAAuAFUAbgBpAHQAQwBvAGQAZQAgAD0AbABlAGYAdAAoAHUAbgAuAFUAbgBpAHQAQwBvAGQAZQAsADIAKQAgAGEAbgBkACAATABFAE4AKAB1AG4ALgBVAG4AaQB0AEMAbwBkAGUAKQA+AD0AMgApACwAJwAnACkAKwANAAoAaQBzAG4AdQBsAGwAKAAoAHMAZQBsAGUAYwB0ACAAYwBvAG4AdgBlAHIAdAAoAGMAaABhAHIAKAA4ACkALABTAG8AcgB0AE4AdQBtACsAMQAwADAAMAAwADAAMAAwACkAIABmAHIAbwBtACAAUwBOAFMAXwBVAG4AaQB0ACAAdAAgAHcAaABlAHIAZQAgACAAdAAuAFUAbgBpAHQAQwBvAGQAZQAgAD0AbABlAGYAdAAoAHUAbgAuAFUAbgBpAHQAQwBvAGQAZQAsADQAKQAgAGEAbgBkACAATABFAE4AKAB1AG4ALgBVAG4AaQB0AEMAbwBkAGUAKQA+AD0ANAApACwAJwAnACkAKwANAAoAaQBzAG4AdQBsAGwAKAAoAHMAZQBsAGUAYwB0ACAAYwBvAG4AdgBlAHIAdAAoAGMAaABhAHIAKAA4ACkALABTAG8AcgB0AE4AdQBtACsAMQAwADAAMAAwADAAMAAwACkAIABmAHIAbwBtACAAUwBOAFMAXwBVAG4AaQB0ACAAdAAgAHcAaABlAHIAZQAgACAAdAAuAFUAbgBpAHQAQwBvAGQAZQAgAD0AbABlAGYAdAAoAHUAbgAuAFUAbgBpAHQAQwBvAGQAZQAsADYAKQAgAGEAbgBkACAATABFAE4AKAB1AG4ALgBVAG4AaQB0AEMAbwBkAGUAKQA+AD0ANgApACwAJwAnACkAKwANAAoAaQBzAG4AdQBsAGwAKAAoAHMAZQBsAGUAYwB0ACAAYwBvAG4AdgBlAHIAdAAoAGMAaABhAHIAKAA4ACkALABTAG8AcgB0AE4AdQBtACsAMQAwADAAMAAwADAAMAAwACkAIABmAHIAbwBtACAAUwBOAFMAXwBVAG4AaQB0ACAAdAAgAHcAaABlAHIAZQAgACAAdAAuAFUAbgBpAHQAQwBvAGQAZQAgAD0AbABlAGYAdAAoAHUAbgAuAFUAbgBpAHQAQwBvAGQAZQAsADgAKQAgAGEAbgBkACAATABFAE4AKAB1AG4ALgBVAG4AaQB0AEMAbwBkAGUAKQA+AD0AOAApACwAJwAnACkAIABmAHIAbwBtACAAUwBOAFMAXwBVAG4AaQB0ACAAdQBuACkAIAB1AG4AIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEQAXwBTAHQAYQB0AGUAIABzAHQAIABvAG4AIAB1AG4ALgBTAHQAYQB0AGUASQBEAD0AcwB0AC4AUwB0AGEAdABlAEkARAAgAGwAZQBmAHQAIABqAG8AaQBuACAAUwBOAFMAXwBVAG4AaQB0ACAAdQBuAHAAIABvAG4AIAB1AG4ALgBTAE4AUwBfAFUAbgBpAHQAQwBvAGQAZQA9AHUAbgBwAC4AVQBuAGkAdABDAG8AZABlAA==");
            App.Data.SqlCommandContext context = this.BuildContext(record);
            // Slot 4 is left null here and filled on the next line, so the pieces stay in the
            // order they are concatenated.
            string[] objArray = new string[] { TextCodec.Decode(""), str, TextCodec.Decode("IABmAHIAbwBtACAA"), str2, null, TextCodec.Decode("bwByAGQAZQByACAAYgB5ACAAcwBvAHIAdAA=") };
            // With no where clause this slot is an empty string, and string.Concat joins the other
            // pieces directly; otherwise a decoded prefix is put before the clause.
            objArray[4] = string.IsNullOrEmpty(context.WhereClause) ? "" : (TextCodec.Decode("IAB3AGgAZQByAGUAIAA=") + context.WhereClause);
            string text = string.Concat(objArray);
            // Runs as plain command text on the helper's connection string, binding the context's
            // parameters to the concatenated statement.
            return App.Data.SqlHelper.ExecuteDataSet(App.Data.SqlHelper.GetConnectionString(), CommandType.Text, text, context.Parameters);
        }

        /// <summary>
        /// One page of units from the repository, using a fixed decoded ordering text and this
        /// instance's levelState rather than caller choices.
        /// </summary>
        public DataSet QueryPage(Models2.FourteenSlotRecord record, int pageIndex, int pageSize)
        {
            string str = TextCodec.Decode("dQBuAC4AVQBuAGkAdABDAG8AZABlACwAdQBuAC4AUwB0AGEAdABlAEkARAAsAHMAdAAuAFMAdABhAHQAZQBOAGEAbQBlACwAdQBuAC4AUwBOAFMAXwBVAG4AaQB0AEMAbwBkAGUALABkAGIAbwAuAEcAZQB0AEMAbABhAHMAcwBEAGUAcAB0AGgAUwB0AHIAKAB1AG4ALgBVAG4AaQB0AEMAbwBkAGUALAAyACkAKwB1AG4ALgBVAG4AaQB0AE4AYQBtAGUAIABVAG4AaQB0AE4AYQBtAGUALAB1AG4AcAAuAFUAbgBpAHQATgBhAG0AZQAgAFMATgBTAF8AVQBuAGkAdABOAGEAbQBlACwAcwBvAHIAdAA=");
            string str2 = TextCodec.Decode("KABzAGUAbABlAGMAdAAgACoALABzAG8AcgB0AD0AaQBzAG4AdQBsAGwAKAAoAHMAZQBsAGUAYwB0ACAAYwBvAG4AdgBlAHIAdAAoAGMAaABhAHIAKAA4ACkALABTAG8AcgB0AE4AdQBtACsAMQAwADAAMAAwADAAMAAwACkAIABmAHIAbwBtACAAUwBOAFMAXwBVAG4AaQB0ACAAdAAgAHcAaABlAHIAZQAgACAAdAAuAFUAbgBpAHQAQwBvAGQAZQAgAD0AbABlAGYAdAAoAHUAbgAuAFUAbgBpAHQAQwBvAGQAZQAsADIAKQAgAGEAbgBkACAATABFAE4AKAB1AG4ALgBVAG4AaQB0AEMAbwBkAGUAKQA+AD0AMgApACwAJwAnACkAKwANAAoAaQBzAG4AdQBsAGwAKAAoAHMAZQBsAGUAYwB0ACAAYwBvAG4AdgBlAHIAdAAoAGMAaABhAHIAKAA4ACkALABTAG8AcgB0AE4AdQBtACsAMQAwADAAMAAwADAAMAAwACkAIABmAHIAbwBtACAAUwBOAFMAXwBVAG4AaQB0ACAAdAAgAHcAaABlAHIAZQAgACAAdAAuAFUAbgBpAHQAQwBvAGQAZQAgAD0AbABlAGYAdAAoAHUAbgAuAFUAbgBpAHQAQwBvAGQAZQAsADQAKQAgAGEAbgBkACAATABFAE4AKAB1AG4ALgBVAG4AaQB0AEMAbwBkAGUAKQA+AD0ANAApACwAJwAnACkAKwANAAoAaQBzAG4AdQBsAGwAKAAoAHMAZQBsAGUAYwB0ACAAYwBvAG4AdgBlAHIAdAAoAGMAaABhAHIAKAA4ACkALABTAG8AcgB0AE4AdQBtACsAMQAwADAAMAAwADAAMAAwACkAIABmAHIAbwBtACAAUwBOAFMAXwBVAG4AaQB0ACAAdAAgAHcAaABlAHIAZQAgACAAdAAuAFUAbgBpAHQAQwBvAGQAZQAgAD0AbABlAGYAdAAoAHUAbgAuAFUAbgBpAHQAQwBvAGQAZQAsADYAKQAgAGEAbgBkACAATABFAE4AKAB1AG4ALgBVAG4AaQB0AEMAbwBkAGUAKQA+AD0ANgApACwAJwAnACkAKwANAAoAaQBzAG4AdQBsAGwAKAAoAHMAZQBsAGUAYwB0ACAAYwBvAG4AdgBlAHIAdAAoAGMAaABhAHIAKAA4ACkALABTAG8AcgB0AE4AdQBtACsAMQAwADAAMAAwADAAMAAwACkAIABmAHIAbwBtACAAUwBOAFMAXwBVAG4AaQB0ACAAdAAgAHcAaABlAHIAZQAgACAAdAAuAFUAbgBpAHQAQwBvAGQAZQAgAD0AbABlAGYAdAAoAHUAbgAuAFUAbgBpAHQAQwBvAGQAZQAsADgAKQAgAGEAbgBkACAATABFAE4AKAB1AG4ALgBVAG4AaQB0AEMAbwBkAGUAKQA+AD0AOAApACwAJwAnACkAIABmAHIAbwBtACAAUwBOAFMAXwBVAG4AaQB0ACAAdQBuACkAIAB1AG4AIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEQAXwBTAHQAYQB0AGUAIABzAHQAIABvAG4AIAB1AG4ALgBTAHQAYQB0AGUASQBEAD0AcwB0AC4AUwB0AGEAdABlAEkARAAgAGwAZQBmAHQAIABqAG8AaQBuACAAUwBOAFMAXwBVAG4AaQB0ACAAdQBuAHAAIABvAG4AIAB1AG4ALgBTAE4AUwBfAFUAbgBpAHQAQwBvAGQAZQA9AHUAbgBwAC4AVQBuAGkAdABDAG8AZABlAA==");
            App.Data.SqlCommandContext context = this.BuildContext(record);
            return this.repository.LoadUnitSet(str, str2, context.WhereClause, context.Parameters, pageIndex, pageSize, TextCodec.Decode("cwBvAHIAdAA="), this.levelState);
        }

        /// <summary>
        /// Like QueryPage, but the caller supplies both the ordering text and the level passed to
        /// the repository, and the source text is given inline instead of through str2.
        /// </summary>
        public DataSet QueryPageMode(Models2.FourteenSlotRecord record, int pageIndex, int pageSize, string orderBy, App.Data.LevelState level)
        {
            string str = TextCodec.Decode("dQBuAC4AVQBuAGkAdABDAG8AZABlACwAdQBuAC4AUwB0AGEAdABlAEkARAAsAHMAdAAuAFMAdABhAHQAZQBOAGEAbQBlACwAdQBuAC4AUwBOAFMAXwBVAG4AaQB0AEMAbwBkAGUALAB1AG4ALgBVAG4AaQB0AE4AYQBtAGUALAB1AG4AcAAuAFUAbgBpAHQATgBhAG0AZQAgAFMATgBTAF8AVQBuAGkAdABOAGEAbQBlAA==");
            App.Data.SqlCommandContext context = this.BuildContext(record);
            return this.repository.LoadUnitSet(str, TextCodec.Decode("UwBOAFMAXwBVAG4AaQB0ACAAdQBuACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB0AGEAdABlACAAcwB0ACAAbwBuACAAdQBuAC4AUwB0AGEAdABlAEkARAA9AHMAdAAuAFMAdABhAHQAZQBJAEQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAG4AaQB0ACAAdQBuAHAAIABvAG4AIAB1AG4ALgBTAE4AUwBfAFUAbgBpAHQAQwBvAGQAZQA9AHUAbgBwAC4AVQBuAGkAdABDAG8AZABlAA=="), context.WhereClause, context.Parameters, pageIndex, pageSize, orderBy, level);
        }

        /// <summary>
        /// Uses the repository's four-argument overload, which takes no page index, page size,
        /// ordering or level.
        /// </summary>
        public DataSet QueryAll(Models2.FourteenSlotRecord record)
        {
            string str = TextCodec.Decode("dQBuAC4AVQBuAGkAdABDAG8AZABlACwAdQBuAC4AUwB0AGEAdABlAEkARAAsAHMAdAAuAFMAdABhAHQAZQBOAGEAbQBlACwAdQBuAC4AUwBOAFMAXwBVAG4AaQB0AEMAbwBkAGUALAB1AG4ALgBVAG4AaQB0AE4AYQBtAGUALAB1AG4AcAAuAFUAbgBpAHQATgBhAG0AZQAgAFMATgBTAF8AVQBuAGkAdABOAGEAbQBlAA==");
            string str2 = TextCodec.Decode("UwBOAFMAXwBVAG4AaQB0ACAAdQBuACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB0AGEAdABlACAAcwB0ACAAbwBuACAAdQBuAC4AUwB0AGEAdABlAEkARAA9AHMAdAAuAFMAdABhAHQAZQBJAEQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAG4AaQB0ACAAdQBuAHAAIABvAG4AIAB1AG4ALgBTAE4AUwBfAFUAbgBpAHQAQwBvAGQAZQA9AHUAbgBwAC4AVQBuAGkAdABDAG8AZABlAA==");
            App.Data.SqlCommandContext context = this.BuildContext(record);
            return this.repository.LoadUnitSet(str, str2, context.WhereClause, context.Parameters);
        }

        /// <summary>
        /// Forwards the caller's filter string unchanged to the repository alongside BuildContext's
        /// clause and parameters.
        /// </summary>
        public DataSet QueryPageBy(Models2.FourteenSlotRecord record, int pageIndex, int pageSize, string filter)
        {
            string str = TextCodec.Decode("dQBuAC4AVQBuAGkAdABDAG8AZABlACwAdQBuAC4AUwB0AGEAdABlAEkARAAsAHMAdAAuAFMAdABhAHQAZQBOAGEAbQBlACwAdQBuAC4AUwBOAFMAXwBVAG4AaQB0AEMAbwBkAGUALAB1AG4ALgBVAG4AaQB0AE4AYQBtAGUALAB1AG4AcAAuAFUAbgBpAHQATgBhAG0AZQAgAFMATgBTAF8AVQBuAGkAdABOAGEAbQBlAA==");
            string str2 = TextCodec.Decode("UwBOAFMAXwBVAG4AaQB0ACAAdQBuACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBEAF8AUwB0AGEAdABlACAAcwB0ACAAbwBuACAAdQBuAC4AUwB0AGEAdABlAEkARAA9AHMAdAAuAFMAdABhAHQAZQBJAEQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAG4AaQB0ACAAdQBuAHAAIABvAG4AIAB1AG4ALgBTAE4AUwBfAFUAbgBpAHQAQwBvAGQAZQA9AHUAbgBwAC4AVQBuAGkAdABDAG8AZABlAA==");
            App.Data.SqlCommandContext context = this.BuildContext(record);
            return this.repository.QueryPageBy(str, str2, context.WhereClause, context.Parameters, pageIndex, pageSize, filter);
        }
        /// <summary>
        /// The condition and parameters the queries add to their own: none is built here (the tables the
        /// queries name give their columns aliases of their own), so every row is selected, as in the services
        /// whose builder is reserved.
        /// </summary>
        private App.Data.SqlCommandContext BuildContext(Models2.FourteenSlotRecord record)
        {
            return new App.Data.SqlCommandContext();
        }

        #region The names the pages call these members by
        /// <summary>
        /// Each member in this region only forwards to the method it names, so behaviour changes
        /// belong in those methods.
        /// </summary>
        public string Insert(Models2.FourteenSlotRecord record) { return this.InsertUnit(record); }
        public string Update(Models2.FourteenSlotRecord record) { return this.UpdateUnit(record); }
        public string Delete(string unitCode) { return this.DeleteUnit(unitCode); }
        public Models2.FourteenSlotRecord GetById(string unitCode) { return this.FindUnit(unitCode); }
        public string GetCount(Models2.FourteenSlotRecord record) { return this.Count(record); }
        public DataSet GetExportData(Models2.FourteenSlotRecord record) { return this.LoadDataSet(record); }
        public DataSet GetPage(Models2.FourteenSlotRecord record, int pageIndex, int pageSize) { return this.QueryPage(record, pageIndex, pageSize); }
        /// <summary>
        /// Maps to the overload whose condition comes from BuildContext, not the one taking a
        /// condition string.
        /// </summary>
        public void ChangeOrder(string unitCode, int step, Models2.FourteenSlotRecord record) { this.ChangeSortOrder(unitCode, step, record); }
        /// <summary>
        /// Hands the code list, the state and two delegates to BatchRunner.Run; deletions made
        /// through the first delegate go through DeleteUnit and so keep its strictly-below-root
        /// check.
        /// </summary>
        public string BatchUpdate(string unitCodes, string state) { return BatchRunner.Run(unitCodes, state, this.DeleteUnit, this.repository.UpdateState); }
        #endregion
    }
}
