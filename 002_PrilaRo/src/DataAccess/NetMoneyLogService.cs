/*
 * Runs reads and writes on user balance-change log rows through a repository, adding transaction
 * handling and filter building. SaveRecord and DeleteOrSetState each open their own connection and
 * transaction, commit on success and roll back on failure, and return errors as strings instead of
 * throwing. Most read calls turn a SessionRecord into a parameterised where clause through
 * BuildConditions and pass it to the repository with a fixed field list and join text. The
 * levelState field, fixed at High, sets the sign of the sort step and is handed to QueryLogs by
 * the shorter GetPage. SaveRecord needs a configuration, and a filter on OperatorUserName needs
 * fragments, so the constructor chosen limits which calls work.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataAccess2;
using System.Data.SqlClient;
using System.Data;
using App.Data;
using System.Collections;
using Models2;

namespace DataAccess
{
    public class NetMoneyLogService
    {
        /// <summary>
        /// Readonly and initialised to High, so both ChangeSortOrder overloads pass step with its
        /// sign unchanged; only a different initial value would send -step instead.
        /// </summary>
        private readonly LevelState levelState = LevelState.High;
        public readonly int DefaultIndex = 0;
        /// <summary>
        /// Supplies UnitCode and the fallback UserId in SaveRecord; only the constructors that take
        /// a ConfigurationRecord set it, so SaveRecord needs one of those.
        /// </summary>
        private ConfigurationRecord configuration;
        /// <summary>
        /// Each service instance creates its own repository, and every database call in this class
        /// goes through it.
        /// </summary>
        private UserNetMoneyRepository repository = new UserNetMoneyRepository();
        #region Constructors

        /// <summary>
        /// BuildConditions reads element 12 when OperatorUserName is set, so that filter needs an
        /// array of at least 13 elements passed to a constructor.
        /// </summary>
        private string[] sqlFragments;

        public NetMoneyLogService(string[] fragments)
        {
            this.sqlFragments = fragments;
        }

        public NetMoneyLogService(ConfigurationRecord config)
        {
            this.configuration = config;
        }

        public NetMoneyLogService(string[] fragments, ConfigurationRecord config)
        {
            this.sqlFragments = fragments;
            this.configuration = config;
        }

        /// <summary>
        /// Leaves both configuration and fragments null, so on such an instance SaveRecord and any
        /// filter on OperatorUserName cannot run.
        /// </summary>
        public NetMoneyLogService()
        {
        }

        #endregion

        #region 执行命令

        /// <summary>
        /// Asks QueryBuilder to move the row with this id by step in its sort column, limited by
        /// whereClause; the caller's text is passed on as it is, with no parameters.
        /// </summary>
        public void ChangeSortOrder(string id, int step, string whereClause)
        {
            if (levelState == LevelState.High)
                QueryBuilder.UpdateSortOrder(TextCodec.DecodeBase64("UwBOAEwAXwBVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwAgAHUAbgBsAA=="), TextCodec.DecodeBase64("VQBzAGUAcgBOAGUAdABNAG8AbgBlAHkATABvAGcASQBEAA=="), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), step, whereClause);
            else
                QueryBuilder.UpdateSortOrder(TextCodec.DecodeBase64("UwBOAEwAXwBVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwAgAHUAbgBsAA=="), TextCodec.DecodeBase64("VQBzAGUAcgBOAGUAdABNAG8AbgBlAHkATABvAGcASQBEAA=="), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -step, whereClause);
        }

        /// <summary>
        /// Works like the overload above, but the filter comes from BuildConditions, so the
        /// record's values reach SQL as parameters rather than text.
        /// </summary>
        public void ChangeSortOrder(string id, int step, SessionRecord record)
        {
            SqlCommandContext context = BuildConditions(record);
            if (levelState == LevelState.High)
                QueryBuilder.UpdateSortOrder(TextCodec.DecodeBase64("UwBOAEwAXwBVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwAgAHUAbgBsAA=="), TextCodec.DecodeBase64("VQBzAGUAcgBOAGUAdABNAG8AbgBlAHkATABvAGcASQBEAA=="), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), step, context.WhereClause, context.Parameters);
            else
                QueryBuilder.UpdateSortOrder(TextCodec.DecodeBase64("UwBOAEwAXwBVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwAgAHUAbgBsAA=="), TextCodec.DecodeBase64("VQBzAGUAcgBOAGUAdABNAG8AbgBlAHkATABvAGcASQBEAA=="), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -step, context.WhereClause, context.Parameters);
        }

        /// <summary>
        /// 保存用户余额变动记录
        /// </summary>
        /// <returns></returns>
        public string SaveRecord(SessionRecord record)
        {
            // UnitCode always comes from configuration, replacing any value the caller put on the
            // record.
            record.UnitCode = configuration.UnitCode;
            if (string.IsNullOrEmpty(record.UnitCode))
                record.UnitCode = configuration.UnitCode;
            // UserId falls back to the configured user only when the caller left it null or empty.
            if (string.IsNullOrEmpty(record.UserId))
                record.UserId = configuration.UserId;

            using (SqlConnection sqlConnection = SqlHelper.CreateConnection())
            {
                sqlConnection.Open();
                // The transaction is handed to the repository so the balance update is one unit
                // that can be undone as a whole.
                SqlTransaction sqlTransaction = sqlConnection.BeginTransaction();
                try
                {
                    String result = repository.UpdateNetMoney(sqlTransaction, record);
                    // A non-empty result that WebHelpers.IsInteger rejects is taken as an error
                    // message and rolled back; an empty result or an integer result such as "5" is
                    // committed and returned to the caller.
                    if (!string.IsNullOrEmpty(result) && !WebHelpers.IsInteger(result))
                    {
                        sqlTransaction.Rollback();
                        return result;
                    }
                    sqlTransaction.Commit();
                    return result;
                }
                catch (Exception e)
                {
                    // Any exception undoes the update and comes back as its message text, so the
                    // caller always receives a string.
                    sqlTransaction.Rollback();
                    return e.Message;
                }
                finally
                {
                    sqlConnection.Close();
                }
            }
        }

        #endregion

        #region Delete

        public string Delete(string id)
        {
            // Passes a null transaction, so this single delete is not wrapped in any transaction
            // opened by this class.
            return repository.DeleteLogById(null, id);
        }

        #endregion

        #region DeleteOrSetState

        /// <summary>
        /// Applies value to every comma-separated id in one transaction: one fixed value deletes
        /// each row and stops at the first error, and any other value adjusts each row and gathers
        /// per-id messages without stopping.
        /// </summary>
        public string DeleteOrSetState(string idList, string value)
        {
            #region Validation
            // An empty or null value returns at once, before idList is split or any connection
            // opens.
            if (string.IsNullOrEmpty(value))
            {
                return TextCodec.DecodeBase64("");
            }
            #endregion

            // Split keeps empty entries, so "3,,4" gives three ids with an empty one in the
            // middle, and a null idList throws here before the database is touched.
            string[] ids = idList.Split(new char[] { ',' });

            using (SqlConnection sqlConnection = SqlHelper.CreateConnection())
            {
                try
                {
                    StringBuilder messages = new StringBuilder();

                    sqlConnection.Open();
                    SqlTransaction sqlTransaction = sqlConnection.BeginTransaction();
                    try
                    {
                        // Ids are handled in list order, all inside the same transaction.
                        for (int i = 0; i < ids.Length; i++)
                        {
                            // Comparing with a fixed decoded string picks the branch: a match
                            // deletes the row, anything else adjusts it by value.
                            if (value != TextCodec.DecodeBase64("OQA5AA=="))
                            {
                                string message = repository.AdjustStatedAmount(sqlTransaction, ids[i], value);
                                // An adjustment message neither stops the loop nor rolls back; it
                                // is recorded with its id and the other ids still commit.
                                if (!string.IsNullOrEmpty(message))
                                    messages.AppendLine(TextCodec.DecodeBase64("cGVuYw==") + ids[i] + TextCodec.DecodeBase64("") + message);
                            }
                            else
                            {
                                string message = repository.DeleteLogById(sqlTransaction, ids[i]);
                                if (!string.IsNullOrEmpty(message))
                                {
                                    // In delete mode the first failing id undoes the deletions
                                    // already made for earlier ids in this call.
                                    sqlTransaction.Rollback();
                                    return message;
                                }
                            }
                        }
                        sqlTransaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        // An exception in either branch undoes every change for all ids and
                        // returns only the exception message, dropping any gathered adjustment
                        // messages.
                        sqlTransaction.Rollback();
                        return ex.Message;
                    }

                    // A decoded string goes in front only when at least one message was gathered;
                    // with no messages the method returns an empty string after committing.
                    if (messages.Length != 0)
                        messages.Insert(0, TextCodec.DecodeBase64(""));
                    return messages.ToString();
                }
                finally
                {
                    if (sqlConnection != null)
                        sqlConnection.Dispose();
                }
            }
        }

        #endregion

        #region Load

        public SessionRecord Load(string id)
        {
            return repository.LoadLog(id);
        }
        #endregion

        #region Count

        /// <summary>
        /// Counts rows that match the record's filter; the repository returns the count as a
        /// string.
        /// </summary>
        public string Count(SessionRecord record)
        {
            SqlCommandContext context = BuildConditions(record);
            return repository.CountLogs(context.WhereClause, context.Parameters);
        }

        #endregion

        #region GetPage
        /// <summary>
        /// Uses the fixed key column as the order field and levelState as the state, so callers
        /// cannot choose the ordering here.
        /// </summary>
        public DataSet GetPage(SessionRecord record, int pageIndex, int pageSize)
        {
            string fields = TextCodec.DecodeBase64("dQBuAGwALgBVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwBJAEQALAB1AG4AbAAuAFUAbgBpAHQAQwBvAGQAZQAsAHUAbgAuAFUAbgBpAHQATgBhAG0AZQAsAHUAbgBsAC4AVQBzAGUAcgBJAEQALAB1AHMALgBVAHMAZQByAE4AYQBtAGUALAB1AHMALgBVAHMAZQByAEMAbwBkAGUALAB1AG4AbAAuAFUAcABkAGEAdABlAFQAaQBtAGUALAB1AG4AbAAuAFUAcABkAGEAdABlAE0AbwBuAGUAeQAsAHUAbgBsAC4AQgBlAGYAbwByAGUATQBvAG4AZQB5ACwAdQBuAGwALgBBAGYAdABlAHIATQBvAG4AZQB5ACwAdQBuAGwALgBPAHAAZQByAGEAdABvAHIAVQBzAGUAcgBOAGEAbQBlACwAdQBuAGwALgBNAGUAbQBvACwAdQBuAGwALgBVAHAAZABhAHQAZQBUAHkAcABlAA==");
            string tables = TextCodec.DecodeBase64("UwBOAEwAXwBVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwAgAHUAbgBsACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBuAGkAdAAgAHUAbgAgAG8AbgAgAHUAbgBsAC4AVQBuAGkAdABDAG8AZABlAD0AdQBuAC4AVQBuAGkAdABDAG8AZABlACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAHUAbgBsAC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAA=");
            SqlCommandContext context = BuildConditions(record);
            return repository.QueryLogs(fields, tables, context.WhereClause, context.Parameters, pageIndex, pageSize, TextCodec.DecodeBase64("VQBzAGUAcgBOAGUAdABNAG8AbgBlAHkATABvAGcASQBEAA=="), levelState);
        }

        /// <summary>
        /// 根据条件分页查询用户余额记录
        /// </summary>
        /// <returns></returns>
        public DataSet GetPage(SessionRecord record, int pageIndex, int pageSize, string orderField, LevelState state)
        {
            string fields = TextCodec.DecodeBase64("dQBuAGwALgBVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwBJAEQALAB1AG4AbAAuAFUAbgBpAHQAQwBvAGQAZQAsAHUAbgAuAFUAbgBpAHQATgBhAG0AZQAsAHUAbgBsAC4AVQBzAGUAcgBJAEQALAB1AHMALgBVAHMAZQByAE4AYQBtAGUALAB1AHMALgBVAHMAZQByAEMAbwBkAGUALAB1AG4AbAAuAFUAcABkAGEAdABlAFQAaQBtAGUALAB1AG4AbAAuAFUAcABkAGEAdABlAE0AbwBuAGUAeQAsAHUAbgBsAC4AQgBlAGYAbwByAGUATQBvAG4AZQB5ACwAdQBuAGwALgBBAGYAdABlAHIATQBvAG4AZQB5ACwAdQBuAGwALgBPAHAAZQByAGEAdABvAHIAVQBzAGUAcgBOAGEAbQBlACwAdQBuAGwALgBNAGUAbQBvACwAdQBuAGwALgBVAHAAZABhAHQAZQBUAHkAcABlAA==");
            string tables = TextCodec.DecodeBase64("UwBOAEwAXwBVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwAgAHUAbgBsACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBuAGkAdAAgAHUAbgAgAG8AbgAgAHUAbgBsAC4AVQBuAGkAdABDAG8AZABlAD0AdQBuAC4AVQBuAGkAdABDAG8AZABlACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAHUAbgBsAC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAA=");
            SqlCommandContext context = BuildConditions(record);
            return repository.QueryLogs(fields, tables, context.WhereClause, context.Parameters, pageIndex, pageSize, orderField, state);
        }
        #endregion

        #region GetList

        /// <summary>
        /// 根据条件查询用户余额记录
        /// </summary>
        /// <returns></returns>
        public DataSet GetList(SessionRecord record)
        {
            string fields = TextCodec.DecodeBase64("dQBuAGwALgBVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwBJAEQALAB1AG4AbAAuAFUAbgBpAHQAQwBvAGQAZQAsAHUAbgAuAFUAbgBpAHQATgBhAG0AZQAsAHUAbgBsAC4AVQBzAGUAcgBJAEQALAB1AHMALgBVAHMAZQByAE4AYQBtAGUALAB1AHMALgBVAHMAZQByAEMAbwBkAGUALAB1AG4AbAAuAFUAcABkAGEAdABlAFQAaQBtAGUALAB1AG4AbAAuAFUAcABkAGEAdABlAE0AbwBuAGUAeQAsAHUAbgBsAC4AQgBlAGYAbwByAGUATQBvAG4AZQB5ACwAdQBuAGwALgBBAGYAdABlAHIATQBvAG4AZQB5ACwAdQBuAGwALgBPAHAAZQByAGEAdABvAHIAVQBzAGUAcgBOAGEAbQBlACwAdQBuAGwALgBNAGUAbQBvACwAdQBuAGwALgBVAHAAZABhAHQAZQBUAHkAcABlAA==");
            string tables = TextCodec.DecodeBase64("UwBOAEwAXwBVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwAgAHUAbgBsACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBuAGkAdAAgAHUAbgAgAG8AbgAgAHUAbgBsAC4AVQBuAGkAdABDAG8AZABlAD0AdQBuAC4AVQBuAGkAdABDAG8AZABlACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAHUAbgBsAC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAA=");
            SqlCommandContext context = BuildConditions(record);
            return repository.QueryLogs(fields, tables, context.WhereClause, context.Parameters);
        }
        #endregion

        #region 用户余额记录
        /// <summary>
        /// 根据条件查询用户余额
        /// </summary>
        /// <returns></returns>
        public DataSet QueryById(string logId)
        {
            string fields = TextCodec.DecodeBase64("dQBuAGwALgBVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwBJAEQALAB1AG4AbAAuAFUAbgBpAHQAQwBvAGQAZQAsAHUAbgAuAFUAbgBpAHQATgBhAG0AZQAsAHUAbgBsAC4AVQBzAGUAcgBJAEQALAB1AHMALgBVAHMAZQByAE4AYQBtAGUALAB1AHMALgBVAHMAZQByAEMAbwBkAGUALAB1AG4AbAAuAFUAcABkAGEAdABlAFQAaQBtAGUALAB1AG4AbAAuAFUAcABkAGEAdABlAE0AbwBuAGUAeQAsAHUAbgBsAC4AQgBlAGYAbwByAGUATQBvAG4AZQB5ACwAdQBuAGwALgBBAGYAdABlAHIATQBvAG4AZQB5ACwAdQBuAGwALgBPAHAAZQByAGEAdABvAHIAVQBzAGUAcgBOAGEAbQBlACwAdQBuAGwALgBNAGUAbQBvACwAdQBuAGwALgBVAHAAZABhAHQAZQBUAHkAcABlAA==");
            string tables = TextCodec.DecodeBase64("UwBOAEwAXwBVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwAgAHUAbgBsACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBuAGkAdAAgAHUAbgAgAG8AbgAgAHUAbgBsAC4AVQBuAGkAdABDAG8AZABlAD0AdQBuAC4AVQBuAGkAdABDAG8AZABlACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAHUAbgBsAC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAA=");
            SqlParameter[] parameters = new SqlParameter[] 
            {
                new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwBJAEQA"), logId)
            };
            // The placeholder in this where text has to match the parameter name above, or logId
            // is not bound when the query runs.
            string whereClause = TextCodec.DecodeBase64("dQBuAGwALgBVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwBJAEQAIAA9AEAAVQBzAGUAcgBOAGUAdABNAG8AbgBlAHkATABvAGcASQBEAA==");

            return repository.QueryLogs(fields, tables, whereClause, parameters);
        }

        #endregion

        #region QueryUsersFiltered
        /// <summary>
        /// 根据类型ID查询用户余额明细
        /// </summary>
        /// <returns></returns>
        /// <param name="typeId">记录的类型ID</param>
        public DataSet QueryUsersFiltered(SessionRecord record, int pageIndex, int pageSize, string typeId)
        {
            string fields = TextCodec.DecodeBase64("dQBuAGwALgBVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwBJAEQALAB1AG4AbAAuAFUAbgBpAHQAQwBvAGQAZQAsAHUAbgAuAFUAbgBpAHQATgBhAG0AZQAsAHUAbgBsAC4AVQBzAGUAcgBJAEQALAB1AHMALgBVAHMAZQByAE4AYQBtAGUALAB1AHMALgBVAHMAZQByAEMAbwBkAGUALAB1AG4AbAAuAFUAcABkAGEAdABlAFQAaQBtAGUALAB1AG4AbAAuAFUAcABkAGEAdABlAE0AbwBuAGUAeQAsAHUAbgBsAC4AQgBlAGYAbwByAGUATQBvAG4AZQB5ACwAdQBuAGwALgBBAGYAdABlAHIATQBvAG4AZQB5ACwAdQBuAGwALgBPAHAAZQByAGEAdABvAHIAVQBzAGUAcgBOAGEAbQBlACwAdQBuAGwALgBNAGUAbQBvACwAdQBuAGwALgBVAHAAZABhAHQAZQBUAHkAcABlAA==");
            string tables = TextCodec.DecodeBase64("UwBOAEwAXwBVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwAgAHUAbgBsACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBuAGkAdAAgAHUAbgAgAG8AbgAgAHUAbgBsAC4AVQBuAGkAdABDAG8AZABlAD0AdQBuAC4AVQBuAGkAdABDAG8AZABlACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAHUAbgBsAC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAA=");
            SqlCommandContext context = BuildConditions(record);
            return repository.QueryLogsPaged(fields, tables, context.WhereClause, context.Parameters, pageIndex, pageSize, typeId);
        }
        #endregion

        #region BuildConditions

        /// <summary>
        /// 根据条件构造查询参数
        /// </summary>
        /// <param name="record">用户对象</param>
        /// <returns></returns>
        private SqlCommandContext BuildConditions(SessionRecord record)
        {
            // Six is only the starting capacity; at most five conditions can be added below.
            ArrayList parameterList = new ArrayList(6);
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrEmpty(record.UserCode))
            {
                // The parameter and its fragment are added together, keeping every placeholder in
                // the where text matched by exactly one parameter.
                SqlParameter parameter = new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEMAbwBkAGUA"), SqlDbType.VarChar, 32);
                parameter.Value = record.UserCode;
                parameterList.Add(parameter);
                sb.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAHUAcwAuAFUAcwBlAHIAQwBvAGQAZQAgAD0AIABAAFUAcwBlAHIAQwBvAGQAZQA="));
            }
            if (!string.IsNullOrEmpty(record.UserId))
            {
                // The parameter is typed Int while its value is the record's string; ADO.NET
                // converts it when the command executes, so a non-numeric UserId fails at query
                // time, not here.
                SqlParameter parameter = new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), SqlDbType.Int, 32);
                parameter.Value = record.UserId;
                parameterList.Add(parameter);
                sb.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAHUAbgBsAC4AVQBzAGUAcgBJAEQAIAA9ACAAQABVAHMAZQByAEkARAA="));
            }
            if (!string.IsNullOrEmpty(record.UpdateTime))
            {
                // The same deferred conversion applies here: UpdateTime stays a string until the
                // command runs as DateTime.
                SqlParameter parameter = new SqlParameter(TextCodec.DecodeBase64("QABVAHAAZABhAHQAZQBUAGkAbQBlAA=="), SqlDbType.DateTime, 32);
                parameter.Value = record.UpdateTime;
                parameterList.Add(parameter);
                sb.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAGQAYQB0AGUAZABpAGYAZgAoAHMALAB1AG4AbAAuAFUAcABkAGEAdABlAFQAaQBtAGUALABAAFUAcABkAGEAdABlAFQAaQBtAGUAKQA8AD0AMAA="));
            }
            // Besides the parameter, this condition puts sqlFragments[12] directly into the where
            // text, so it throws when fragments were never set or have fewer than 13 entries.
            if (!string.IsNullOrEmpty(record.OperatorUserName))
            {
                SqlParameter parameter = new SqlParameter(TextCodec.DecodeBase64("QABPAHAAZQByAGEAdABvAHIAVQBzAGUAcgBOAGEAbQBlAA=="), SqlDbType.VarChar, 32);
                parameter.Value = record.OperatorUserName;
                parameterList.Add(parameter);
                sb.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAHUAbgBsAC4ATwBwAGUAcgBhAHQAbwByAFUAcwBlAHIATgBhAG0AZQAgAGwAaQBrAGUAIAAnAA==") + sqlFragments[12] + TextCodec.DecodeBase64("JwArAEAATwBwAGUAcgBhAHQAbwByAFUAcwBlAHIATgBhAG0AZQArACcAJQAnAA=="));
            }
            // UpdateType joins the filter only when WebHelpers.IsNotGreaterThan returns false
            // against a fixed decoded bound; values it accepts are left out of the filter.
            if (!WebHelpers.IsNotGreaterThan(record.UpdateType, TextCodec.DecodeBase64("MAA=")))
            {
                SqlParameter parameter = new SqlParameter(TextCodec.DecodeBase64("QABVAHAAZABhAHQAZQBUAHkAcABlAA=="), SqlDbType.Int, 32);
                parameter.Value = record.UpdateType;
                parameterList.Add(parameter);
                sb.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAHUAbgBsAC4AVQBwAGQAYQB0AGUAVAB5AHAAZQAgAD0AIABAAFUAcABkAGEAdABlAFQAeQBwAGUA"));
            }
            // With no conditions the builder is empty and nothing is removed, giving an empty
            // where clause and an empty parameter array.
            if (sb.Length > 1)
                sb.Remove(0, 4);
            SqlCommandContext context = new SqlCommandContext();
            context.WhereClause = sb.ToString();
            // ToArray with the element type turns the untyped list into the SqlParameter[] that
            // the repository and QueryBuilder calls take.
            context.Parameters = (SqlParameter[])parameterList.ToArray(typeof(SqlParameter));
            parameterList.Clear();
            parameterList.TrimToSize();
            return context;
        }
        #endregion
    }
}
