/*
 * Gives callers one gateway for reading and changing exam-state rows, handing each request to a
 * single ExamStateRepository held in field m. Writes return a string where null or empty means
 * success and any other text is a validation or error message for the caller. Insert uses a plain
 * connection, while Update and DeleteOrSetState open a connection with one transaction so several
 * repository calls commit or roll back together. Queries build their column list, source and
 * condition, then pass them with paging or ordering settings to the repository.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using Models2;
using App.Data;
using DataAccess2;

namespace DataAccess
{
    public class SqlGateway3
    {
        string[] dropdowndata = null;
        ConfigurationRecord mListType;
        /// <summary>
        /// Every method reaches the database through this repository instance, so any state it
        /// keeps is shared across calls on the same gateway.
        /// </summary>
        ExamStateRepository m = new ExamStateRepository();
        /// <summary>
        /// Chooses the ChangeSortOrder branch and is the level that the short GetPage overload
        /// passes to the repository.
        /// </summary>
        readonly LevelState g_stateType = LevelState.High;
        public readonly Int32 Offset = 0;

        public SqlGateway3(string[] iptddldata)
        {
            this.dropdowndata = iptddldata;
        }

        public SqlGateway3(ConfigurationRecord iptListType)
        {
            this.mListType = iptListType;
        }

        public SqlGateway3(string[] iptddldata, ConfigurationRecord iptListType)
        {
            this.dropdowndata = iptddldata;
            this.mListType = iptListType;
        }

        public SqlGateway3()
        {
        }

        public string GetNewId()
        {
            return m.GetNextId();
        }

        /// <summary>
        /// When the level is anything other than High, the sign of eventid is flipped before it
        /// reaches QueryBuilder; with High, an eventid of 4 is passed as 4.
        /// </summary>
        public void ChangeSortOrder(string paras, int eventid, string rows)
        {
            if (g_stateType != LevelState.High)
            {
                QueryBuilder.ChangeSortOrder(TextCodec.Decode("UwBOAEQAXwBFAHgAYQBtAFMAdABhAHQAZQAgAGUAcwA="), TextCodec.Decode("RQB4AGEAbQBTAHQAYQB0AGUASQBEAA=="), paras, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), -eventid, rows);
            }
            else
            {
                QueryBuilder.ChangeSortOrder(TextCodec.Decode("UwBOAEQAXwBFAHgAYQBtAFMAdABhAHQAZQAgAGUAcwA="), TextCodec.Decode("RQB4AGEAbQBTAHQAYQB0AGUASQBEAA=="), paras, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), eventid, rows);
            }
        }

        /// <summary>
        /// Same branching as the string overload, but the filter comes from BuildContext as a
        /// condition plus bound parameters instead of a raw rows string.
        /// </summary>
        public void ChangeSortOrder(string paras, int eventid, TokenRecord iptRowState)
        {
            SqlCommandContext context = BuildContext(iptRowState);

            if (g_stateType != LevelState.High)
            {
                QueryBuilder.ChangeSortOrder(TextCodec.Decode("UwBOAEQAXwBFAHgAYQBtAFMAdABhAHQAZQAgAGUAcwA="), TextCodec.Decode("RQB4AGEAbQBTAHQAYQB0AGUASQBEAA=="), paras, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), -eventid, context.Condition, context.Parameters);
            }
            else
            {
                QueryBuilder.ChangeSortOrder(TextCodec.Decode("UwBOAEQAXwBFAHgAYQBtAFMAdABhAHQAZQAgAGUAcwA="), TextCodec.Decode("RQB4AGEAbQBTAHQAYQB0AGUASQBEAA=="), paras, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), eventid, context.Condition, context.Parameters);
            }
        }

        /// <summary>
        /// A non-empty result from ValidateInsert is returned before any connection is created, so
        /// invalid input never touches the database.
        /// </summary>
        public string Insert(TokenRecord iptRowState)
        {
            string dd = m.ValidateInsert(iptRowState);
            if (!string.IsNullOrEmpty(dd))
                return dd;

            SqlConnection conn = SqlHelper.CreateConnection();
            // Open sits outside the try, so a failure to connect is thrown to the caller instead
            // of being returned as a message.
            conn.Open();
            try
            {
                return m.SaveState(conn, iptRowState);
            }
            catch (System.Exception ex)
            {
                // Save errors come back as text, not exceptions, matching the string-result
                // convention of the other writes.
                return ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// UpdateState and the optional ReassignExamState share one transaction, so a failure in
        /// either undoes both.
        /// </summary>
        public string Update(TokenRecord iptRowState)
        {
            string dd = m.ValidateUpdate(iptRowState);
            if (!string.IsNullOrEmpty(dd))
                return dd;

            SqlConnection conn = SqlHelper.CreateConnection();
            conn.Open();
            SqlTransaction scoreTran = conn.BeginTransaction();
            try
            {
                string ex = m.UpdateState(scoreTran, iptRowState);

                // Reassignment runs only when the update succeeded and the ID changed; for
                // example, OldStateID "5" and ExamStateID "7" moves references from 5 to 7, while
                // equal IDs skip this step.
                if (string.IsNullOrEmpty(ex) && iptRowState.OldStateID != iptRowState.ExamStateID)
                {
                    ex = m.ReassignExamState(scoreTran, iptRowState.OldStateID, iptRowState.ExamStateID);
                }

                // A message from either step rolls the transaction back instead of throwing, and
                // that message is returned as the result.
                if (string.IsNullOrEmpty(ex))
                    scoreTran.Commit();
                else
                    scoreTran.Rollback();

                return ex;
            }
            catch (System.Exception ex2)
            {
                scoreTran.Rollback();
                return ex2.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Runs without a transaction here, unlike the per-ID deletes in DeleteOrSetState, which
        /// use the transaction overload.
        /// </summary>
        public string Delete(string iptID)
        {
            return m.DeleteState(iptID);
        }

        public string DeleteOrSetState(string iptValues, string iptStatus)
        {
            // With no status given, the method returns at once without opening a connection.
            if (string.IsNullOrEmpty(iptStatus))
                return TextCodec.Decode("");

            // The IDs arrive as one comma-separated string; splitting an empty string still yields
            // one empty ID, and a null string throws here.
            string[] idList = iptValues.Split(new char[] { ',' });
            int count = idList.Length;

            // The using block disposes the connection on every return path, including the early
            // returns inside the loop.
            using (SqlConnection conn = SqlHelper.CreateConnection())
            {
                StringBuilder sb = new StringBuilder();
                conn.Open();
                SqlTransaction topicTran = conn.BeginTransaction();
                try
                {
                    for (int i = 0; i < count; i++)
                    {
                        string ex;
                        // One fixed status value means delete. The first failed delete rolls back
                        // the whole batch and returns its message, so no earlier deletes in the
                        // list are kept.
                        if (iptStatus == TextCodec.Decode("OQA5AA=="))
                        {
                            ex = this.m.DeleteState(topicTran, idList[i]);
                            if (!string.IsNullOrEmpty(ex))
                            {
                                topicTran.Rollback();
                                return ex;
                            }
                        }
                        else
                        {
                            // Any other status updates each ID in turn. A failure does not stop
                            // the loop; its message is collected and later IDs are still
                            // processed.
                            ex = m.UpdateStateStatus(topicTran, idList[i], iptStatus);
                        }

                        if (!string.IsNullOrEmpty(ex))
                        {
                            // Only status-update failures reach this line, because a failed delete
                            // has already returned. Each failure adds one line naming the ID and
                            // its message.
                            sb.AppendLine(string.Concat(TextCodec.Decode("cGVuYw=="), idList[i], TextCodec.Decode(""), ex));
                        }
                    }
                    // The commit happens even when sb holds messages; for example, with "3,4"
                    // where only 4 fails, the change to 3 is committed and the result reports 4.
                    topicTran.Commit();
                }
                catch (Exception e)
                {
                    topicTran.Rollback();
                    return e.Message;
                }

                // A prefix is added only when at least one message was collected, so a fully
                // successful run returns an empty string.
                if (sb.Length != 0)
                    sb.Insert(0, TextCodec.Decode(""));

                return sb.ToString();
            }
        }

        public TokenRecord Load(string iptID)
        {
            return m.GetState(iptID);
        }

        /// <summary>
        /// The filter comes from BuildContext, so counts use the same condition and parameters as
        /// GetPage, GetList and QueryPage.
        /// </summary>
        public string Count(TokenRecord iptRowState)
        {
            SqlCommandContext context = BuildContext(iptRowState);
            return m.CountStates(context.Condition, context.Parameters);
        }

        /// <summary>
        /// Ordering uses a fixed key column and the class's g_stateType; the overload below lets
        /// the caller choose both.
        /// </summary>
        public DataSet GetPage(TokenRecord iptRowState, int pageIndex, int pageSize)
        {
            string fields = TextCodec.Decode("ZQBzAC4ARQB4AGEAbQBTAHQAYQB0AGUASQBEACwAZQBzAC4ARQB4AGEAbQBTAHQAYQB0AGUATgBhAG0AZQA=");
            string table = TextCodec.Decode("UwBOAEQAXwBFAHgAYQBtAFMAdABhAHQAZQAgAGUAcwA=");
            SqlCommandContext context = BuildContext(iptRowState);

            return m.GetStateTable(fields, table, context.Condition, context.Parameters, pageIndex, pageSize, TextCodec.Decode("RQB4AGEAbQBTAHQAYQB0AGUASQBEAA=="), g_stateType);
        }

        public DataSet GetPage(TokenRecord iptRowState, int pageIndex, int pageSize, string orderBy, LevelState level)
        {
            string fields = TextCodec.Decode("ZQBzAC4ARQB4AGEAbQBTAHQAYQB0AGUASQBEACwAZQBzAC4ARQB4AGEAbQBTAHQAYQB0AGUATgBhAG0AZQA=");
            string table = TextCodec.Decode("UwBOAEQAXwBFAHgAYQBtAFMAdABhAHQAZQAgAGUAcwA=");
            SqlCommandContext context = BuildContext(iptRowState);

            return m.GetStateTable(fields, table, context.Condition, context.Parameters, pageIndex, pageSize, orderBy, level);
        }

        public DataSet GetList(TokenRecord iptRowState)
        {
            string fields = TextCodec.Decode("ZQBzAC4ARQB4AGEAbQBTAHQAYQB0AGUASQBEACwAZQBzAC4ARQB4AGEAbQBTAHQAYQB0AGUATgBhAG0AZQA=");
            string table = TextCodec.Decode("UwBOAEQAXwBFAHgAYQBtAFMAdABhAHQAZQAgAGUAcwA=");
            SqlCommandContext context = BuildContext(iptRowState);

            return m.GetStateTable(fields, table, context.Condition, context.Parameters);
        }

        public DataSet QueryById(string iptID)
        {
            string fields = TextCodec.Decode("ZQBzAC4ARQB4AGEAbQBTAHQAYQB0AGUASQBEACwAZQBzAC4ARQB4AGEAbQBTAHQAYQB0AGUATgBhAG0AZQA=");
            string table = TextCodec.Decode("UwBOAEQAXwBFAHgAYQBtAFMAdABhAHQAZQAgAGUAcwA=");
            string condition = TextCodec.Decode("ZQBzAC4ARQB4AGEAbQBTAHQAYQB0AGUASQBEACAAPQBAAEUAeABhAG0AUwB0AGEAdABlAEkARAA=");

            SqlParameter[] parameters = new SqlParameter[1];
            // iptID is bound as a SQL parameter instead of being joined into the condition text.
            parameters[0] = new SqlParameter(TextCodec.Decode("QABFAHgAYQBtAFMAdABhAHQAZQBJAEQA"), (object)iptID);

            return m.GetStateTable(fields, table, condition, parameters);
        }

        public DataSet QueryPage(TokenRecord iptRowState, int pageIndex, int pageSize, string orderBy)
        {
            string fields = TextCodec.Decode("ZQBzAC4ARQB4AGEAbQBTAHQAYQB0AGUASQBEACwAZQBzAC4ARQB4AGEAbQBTAHQAYQB0AGUATgBhAG0AZQA=");
            string table = TextCodec.Decode("UwBOAEQAXwBFAHgAYQBtAFMAdABhAHQAZQAgAGUAcwA=");
            SqlCommandContext context = BuildContext(iptRowState);

            // Uses the repository's separate paged query, with a caller-supplied order clause.
            return m.GetStateTablePaged(fields, table, context.Condition, context.Parameters, pageIndex, pageSize, orderBy);
        }

        /// <summary>
        /// Returns a fresh context on each call, so the condition and parameters are never shared
        /// between queries.
        /// </summary>
        private SqlCommandContext BuildContext(TokenRecord iptRowState)
        {
            SqlCommandContext context = new SqlCommandContext();
            return context;
        }
    }
}
