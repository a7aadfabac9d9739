/*
 * Wraps a UserRepository2 and the static QueryBuilder for one kind of user record. Callers build
 * the gateway with optional keys and an optional ConfigurationRecord. Most methods then hand their
 * arguments to a repository call with null as the first argument. The insert, update and
 * multi-table methods open their own SqlConnection from SqlHelper. For the writes they also open a
 * SqlTransaction, which is committed or rolled back depending on whether the repository returned
 * an empty string. Failures come back as strings, whether a repository message or a caught
 * exception's Message, and are not thrown. Most read methods pair the shared selectFields and
 * fromTables with the WhereClause and Parameters that CreateCommandContext returns.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using DataAccess;
using App.Data;
using Models2;
using DataAccess2;

namespace DataAccess
{
    public partial class UserReportGateway
    {
        private string[] keys;
        /// <summary>
        /// Stays null unless a constructor taking a ConfigurationRecord is used. RunQuery and
        /// SaveChanges read its UserId when a record arrives with an empty OperatorId.
        /// </summary>
        private ConfigurationRecord currentUser  = null;//操作用户

        /// <summary>
        /// The select list that every GetDataSet, GetUserDataSet and GetPagedDataSet call built
        /// from fields passes alongside fromTables. GetDataSet(string) is the one exception, since
        /// it sends the caller's SQL instead.
        /// </summary>
        private string selectFields = TextCodec.DecodeBase64("cgB0AHUALgBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAVQBzAGUAcgBJAEQALAByAHQAdQAuAFUAcwBlAHIASQBEACwAdQBzAC4AVQBzAGUAcgBOAGEAbQBlACwAdQBzAC4AVQBzAGUAcgBDAG8AZABlACwAcgB0AHUALgBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEACwAcgB0AHUALgBGAGkAcgBzAHQASQBuAFQAaQBtAGUALAByAHQAdQAuAEwAYQBzAHQASQBuAFQAaQBtAGUALAByAHQAdQAuAEwAYQBzAHQATABvAGcAaQBuAEkAUAAsAHIAdAB1AC4ASQBuAE4AdQBtACwAcgB0AC4AVABpAHQAbABlACwAcgB0AC4AUABlAHIAaQBvAGQAUwB0AGEAcgB0ACwAcgB0AC4AUABlAHIAaQBvAGQARQBuAGQALAByAHQALgBSAG8AbwBtAE4AYQBtAGUALAByAHQALgBUAGkAbQBlAEwAZQBuAGcAdABoACwAcgB0AC4AVABlAGEAYwBoAFUAcwBlAHIAcwAsAHIAdAAuAFIAYQBuAGQAbwBtAFMAdAByAGkAbgBnAA==");

        private string fromTables = TextCodec.DecodeBase64("UwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAVQBzAGUAcgAgAHIAdAB1ACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAHIAdAB1AC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4AUABfAFIAZQBtAG8AdABlAFQAZQBhAGMAaABpAG4AZwAgAHIAdAAgAG8AbgAgAHIAdAB1AC4AUgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAA9AHIAdAAuAFIAZQBtAG8AdABlAFQAZQBhAGMAaABpAG4AZwBJAEQA");

        private UserRepository2 repository = new UserRepository2();//数据库基本操作类

        /// <summary>
        /// Chooses the sign of the step in both ExecuteProcedure overloads. It is also forwarded as
        /// the mode of the first paged GetDataSet overload.
        /// </summary>
        private readonly LevelState transactionMode = LevelState.High;//事务范围数据库操作属性

        public readonly int InitialState = 0;

        /// <summary>
        /// Sets keys only, so currentUser stays null for this instance.
        /// </summary>
        public UserReportGateway(string[] keys)
        {
            this.keys = keys;
        }
        /// <summary>
        /// Sets currentUser only, leaving keys null.
        /// </summary>
        public UserReportGateway(ConfigurationRecord user)
        {
            currentUser = user;
        }
        public UserReportGateway(string[] keys, ConfigurationRecord user)
        {
            this.keys = keys;
            currentUser = user;
        }
        /// <summary>
        /// Leaves both keys and currentUser null. Only the methods that never read OperatorId from
        /// currentUser fit this instance.
        /// </summary>
        public UserReportGateway()
        {
        }
        /// <summary>
        /// 获取最大ID
        /// </summary>
        /// <returns></returns>
        public string GetConnectionString()
        {
            // Returns whatever GetNextRemoteId produces for a null argument, despite the method's
            // name.
            return repository.GetNextRemoteId(null);
        }
        /// <summary>
        /// 调整远程教研用户排序号
        /// </summary>
        /// <param name="remoteTeachUserId">远程教研用户ID</param>
        /// <param name="step">增减量</param>
        public void ExecuteProcedure(string remoteTeachUserId, int step, string condition)
        {
            // In High mode the step reaches ChangeSortOrder as given. Any other mode sends its
            // negation, so a step of 3 becomes -3. The caller's condition string is passed through
            // unchanged in both cases.
            if (transactionMode == LevelState.High)
            {
                QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAVQBzAGUAcgAgAHIAdAB1AA=="), TextCodec.DecodeBase64("UgBlAG0AbwB0AGUAVABlAGEAYwBoAFUAcwBlAHIASQBEAA=="), remoteTeachUserId, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), step, condition);
                return;
            }
            QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAVQBzAGUAcgAgAHIAdAB1AA=="), TextCodec.DecodeBase64("UgBlAG0AbwB0AGUAVABlAGEAYwBoAFUAcwBlAHIASQBEAA=="), remoteTeachUserId, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -step, condition);
        }
        /// <summary>
        /// 调整远程教研用户排序号
        /// </summary>
        /// <param name="remoteTeachUserId">远程教研用户ID</param>
        /// <param name="step">增减量</param>
        /// <param name="record">用户操作实体类</param>
        public void ExecuteProcedure(string remoteTeachUserId, int step, ItemRecord2 record)
        {
            // Unlike the string overload, the where clause and its parameters come from
            // CreateCommandContext rather than from the caller.
            SqlCommandContext t = CreateCommandContext(record);

            LevelState mode = this.transactionMode;
            if (mode == LevelState.High)
            {
                QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAVQBzAGUAcgAgAHIAdAB1AA=="), TextCodec.DecodeBase64("UgBlAG0AbwB0AGUAVABlAGEAYwBoAFUAcwBlAHIASQBEAA=="), remoteTeachUserId, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), step, t.WhereClause, t.Parameters);
                return;
            }
            QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAVQBzAGUAcgAgAHIAdAB1AA=="), TextCodec.DecodeBase64("UgBlAG0AbwB0AGUAVABlAGEAYwBoAFUAcwBlAHIASQBEAA=="), remoteTeachUserId, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -step, t.WhereClause, t.Parameters);
        }

        /// <summary>
        /// 获取远程教研用户实体
        /// </summary>
        /// <param name="record">用户操作实体类</param>
        /// <returns></returns>
        public string RunQuery(ItemRecord2 record)
        {
            //事务前判断
            string error = repository.BuildUserSelectSql(null, record);
            // BuildUserSelectSql runs as a check before any connection is opened. A non-empty
            // result is returned as it is, and nothing is written.
            if (!String.IsNullOrEmpty(error))
                return error;

            // A record without an OperatorId takes the constructor's user. This needs currentUser
            // to have been supplied, or the UserId read has no object to read from.
            if (String.IsNullOrEmpty(record.OperatorId))
            {
                record.OperatorId = currentUser.UserId;
            }

            using (SqlConnection connection = SqlHelper.CreateConnection())
            {
                connection.Open();
                try
                {
                    // A null transaction is passed, so the insert runs on the open connection
                    // alone. Whatever string the repository returns becomes the method's result.
                    return repository.BuildInsertUserSql(null, connection, record);
                }
                catch (Exception ex)
                {
                    // Exceptions from the repository call become their Message, so callers see
                    // failures only as returned text.
                    return ex.Message;
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// 新增远程教研用户
        /// </summary>
        /// <param name="record">SNP_RemoteTeachUser实体</param>
        /// <returns>错误信息,空为成功</returns>
        public string RunInTransaction(ItemRecord2 record)
        {
            using (SqlConnection connection = SqlHelper.CreateConnection())
            {
                connection.Open();
                // One transaction covers the whole login step. The connection argument to the
                // repository is null, so the work is bound only through the transaction.
                SqlTransaction transaction = connection.BeginTransaction();
                try
                {
                    // There is no check step or OperatorId fill here, unlike RunQuery and
                    // SaveChanges. The record is used exactly as supplied.
                    string result = repository.BuildUserLoginSql(transaction, null, record);
                    if (string.IsNullOrEmpty(result))
                        transaction.Commit();
                    else
                        transaction.Rollback();
                    // An empty result means the transaction was committed. Any other text means it
                    // was rolled back before being returned.
                    return result;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    return ex.Message;
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// 更新远程教研用户
        /// </summary>
        /// <param name="record">SNP_RemoteTeachUser实体</param>
        /// <returns>错误信息,空为成功</returns>
        public string SaveChanges(ItemRecord2 record)
        {
            //事务前判断
            string error = repository.BuildUserDeleteSql(null, record);
            // BuildUserDeleteSql serves as the check before the update. Its non-empty result stops
            // the method before a connection is opened.
            if (!String.IsNullOrEmpty(error))
                return error;

            if (String.IsNullOrEmpty(record.OperatorId))
                record.OperatorId = currentUser.UserId;//设置操作用户

            using (SqlConnection connection = SqlHelper.CreateConnection())
            {
                connection.Open();
                SqlTransaction transaction = connection.BeginTransaction();
                try
                {
                   //表1
                    string result = repository.BuildUpdateUserSql(transaction, null, record);
                    // The second step runs only when the key changed and the update reported no
                    // error. For example, with RemoteTeachUserId "B" and OldRemoteTeachUserId "A",
                    // RequireTransaction gets ("B", "A") inside the same transaction. When both
                    // ids match, only the update runs.
                    if (record.RemoteTeachUserId != record.OldRemoteTeachUserId && string.IsNullOrEmpty(result))
                        result = repository.RequireTransaction(transaction, record.RemoteTeachUserId, record.OldRemoteTeachUserId);
                    // Both steps share one commit, so a failure in the second also undoes the
                    // update.
                    if (string.IsNullOrEmpty(result))
                        transaction.Commit();
                    else
                        transaction.Rollback();
                    return result;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    return ex.Message;
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// 删除多个远程教研用户
        /// </summary>
        /// <param name="ids">要删除的编号集合,以逗号分隔</param>
        /// <returns>错误信息,空为成功</returns>
        public string FormatValue(string ids)
        {
            // The comma-separated id list goes to the repository as one string. Its returned text
            // is passed back unchanged.
            string error = repository.ExecuteInTransaction(ids);
            return error;
        }

        /// <summary>
        /// 删除并级联删除子表
        /// </summary>
        /// <param name="tableNames">要处理的表名,以逗号分隔</param>
        /// <param name="mode">处理方式</param>
        /// <returns>错误信息,空为成功</returns>
        public string JoinValues(string tableNames, string mode)
        {
            // The check on mode comes before the split, so tableNames is not read at all when mode
            // is null or empty.
            if (string.IsNullOrEmpty(mode))
                return TextCodec.DecodeBase64("");

            // Splitting keeps empty entries, so "A,,B" yields three entries and the middle one, an
            // empty name, is processed like the others.
            string[] tables = tableNames.Split(new char[] { ',' });
            //事务范围操作
            int count = tables.Length;
            using (SqlConnection connection = SqlHelper.CreateConnection())
            {
                StringBuilder errors = new StringBuilder();
                connection.Open();
                // A single transaction spans every entry in the loop, and the final Commit or
                // Rollback applies to all work done through it.
                using (SqlTransaction transaction = connection.BeginTransaction())
                {
                    try
                    {
                        for (int i = 0; i < count; i++)
                        {
                            string result;
                            // The mode is compared with a fixed literal on every pass. That
                            // literal chooses between the stop-on-first-failure path and the
                            // collect-errors path.
                            if (mode == TextCodec.DecodeBase64("OQA5AA=="))
                            {
                                // The transaction is not passed to this call. On this path, a
                                // non-empty result rolls back the shared transaction and returns
                                // at once, so later entries are never attempted.
                                result = repository.ExecuteInTransaction(tables[i]);
                                if (!string.IsNullOrEmpty(result))
                                {
                                    transaction.Rollback();
                                    return result;
                                }
                            }
                            else
                            {
                                // This path runs under the shared transaction. A failure does not
                                // stop the loop: for "A,B,C" where only B fails, A and C are still
                                // processed.
                                result = repository.UpdateUserState(transaction, tables[i], mode);
                                if (!string.IsNullOrEmpty(result))
                                {
                                    //报错继续处理其他表,记录错误
                                    errors.AppendLine(TextCodec.DecodeBase64("cGVuYw==") + tables[i] + TextCodec.DecodeBase64("=") + result);
                                }
                            }
                        }
                        // The commit happens even when errors were recorded on the collect path.
                        // Entries that succeeded are kept, and the recorded text is still
                        // returned.
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        // An exception on either path rolls back everything done through the
                        // transaction. Its message is appended after any lines already collected.
                        transaction.Rollback();
                        errors.Append(ex.Message);
                    }
                    if (errors.Length != 0)
                    {
                        // The prefix is added only when something was recorded, so a run without
                        // errors returns an empty string.
                        errors.Insert(0, TextCodec.DecodeBase64("F091AB28"));
                    }
                    return errors.ToString();
                }
            }
        }

        /// <summary>
        /// 按ID获取远程教研用户实体
        /// </summary>
        /// <param name="id">远程教研用户编号</param>
        /// <returns>远程教研用户实体</returns>
        public ItemRecord2 CreateRequest(string id)
        {
            // Looks up a record by its id alone, with a null first argument as in the other
            // repository calls.
            return repository.GetUserByRemoteId(null, id);
        }

        /// <summary>
        /// 获取远程教研用户实体
        /// </summary>
        /// <param name="remoteTeachingId">用户编号</param>
        /// <param name="userId">终端IP</param>
        /// <returns></returns>
        public ItemRecord2 CreateRequest(string remoteTeachingId, string userId)
        {
            // Passes both ids in the order received. The userId parameter is forwarded as it is,
            // whatever its doc comment calls it.
            return repository.GetUserByRemoteIdAndUserId(null, remoteTeachingId, userId);
        }

        /// <summary>
        /// 取在线参加人数
        /// </summary>
        /// <param name="record">远程教研ID</param>
        /// <returns></returns>
        public string ExecuteScalar(ItemRecord2 record)
        {
            SqlCommandContext t = CreateCommandContext(record);
            // The count comes back as a string from CountUsers, filtered only by the context
            // CreateCommandContext builds.
            return repository.CountUsers(null, t.WhereClause, t.Parameters);
        }

        /// <summary>
        /// 按页，排序，条件取DataSet
        /// </summary>
        /// <param name="record">查询条件实体</param>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="recordCount">总记录数(0则自动统计)</param>
        /// <returns>DataSet</returns>
        public DataSet GetDataSet(ItemRecord2 record, int pageSize, int recordCount)
        {
            SqlCommandContext t = CreateCommandContext(record);
            // This overload fixes the order column to a built-in literal and uses the
            // transactionMode field as the mode. The overload below lets the caller choose both.
            return repository.GetUserDataSet(null, selectFields, fromTables, t.WhereClause, t.Parameters, pageSize, recordCount, TextCodec.DecodeBase64("UgBlAG0AbwB0AGUAVABlAGEAYwBoAFUAcwBlAHIASQBEAA=="), transactionMode);
        }
        /// <summary>
        /// 按页，排序，条件取DataSet
        /// </summary>
        /// <param name="record">查询条件实体</param>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="recordCount">总记录数(0则自动统计)</param>
        /// <returns>DataSet</returns>
        public DataSet GetDataSet(ItemRecord2 record, int pageSize, int recordCount,string orderBy, LevelState mode)
        {
            SqlCommandContext t = CreateCommandContext(record);

            // The caller's orderBy and mode go through unchanged. The same select list, from
            // clause and context as the other paged overload are used.
            return repository.GetUserDataSet(null, selectFields, fromTables, t.WhereClause, t.Parameters, pageSize, recordCount, orderBy, mode);
        }

        /// <summary>
        /// 按条件取DataSet
        /// </summary>
        /// <param name="record">查询条件实体</param>
        /// <returns>DataSet</returns>
        public DataSet GetDataSet(ItemRecord2 record)
        {
            SqlCommandContext t = CreateCommandContext(record);
            // This overload sets neither paging nor order, only the shared fields and the
            // context's condition.
            return repository.GetUserDataSet(null, selectFields, fromTables, t.WhereClause, t.Parameters);
        }
        /// <summary>
        /// 按排序，条件取DataSet
        /// </summary>
        /// <param name="record">查询条件实体</param>
        /// <returns>DataSet</returns>
        public DataSet GetDataSet(ItemRecord2 record, string orderBy)
        {
            SqlCommandContext t = CreateCommandContext(record);
            // This is the unpaged query with a caller-supplied order. It uses the same fields,
            // tables and context as the paged forms.
            return repository.GetUserDataSet(null, selectFields, fromTables, t.WhereClause, t.Parameters, orderBy);
        }
        /// <summary>
        /// 按条件取DataSet
        /// </summary>
        /// <param name="sql">要查询的SQL</param>
        /// <returns>DataSet</returns>
        public DataSet GetDataSet(string sql)
        {
            // The caller's SQL takes the place of the select list, with null for the remaining
            // argument. selectFields and fromTables are not used.
            return repository.GetUserDataSet(null, sql, null);
        }

        /// <summary>
        /// 根据远程教研用户ID找到对应的远程教研用户的DataSet
        /// </summary>
        /// <param name="remoteTeachUserId">远程教研用户编号</param>
        /// <returns>DataSet</returns>
        public DataSet GetUserDataSet(string remoteTeachUserId)
        {
            // The condition is a fixed literal that refers to one named parameter. The id is bound
            // through a single SqlParameter rather than joined into the SQL text.
            return repository.GetUserDataSet(null, selectFields, fromTables, TextCodec.DecodeBase64("cgB0AHUALgBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAVQBzAGUAcgBJAEQAIAA9AEAAUgBlAG0AbwB0AGUAVABlAGEAYwBoAFUAcwBlAHIASQBEAA=="), new SqlParameter[1] { new SqlParameter(TextCodec.DecodeBase64("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAVQBzAGUAcgBJAEQA"), remoteTeachUserId) });
        }

        /// <summary>
        /// 按页，排序，条件取DataSet
        /// </summary> 
        /// <returns>DataSet</returns>
        public DataSet GetPagedDataSet(ItemRecord2 record, int pageSize, int recordCount,string orderBy)
        {
            SqlCommandContext t = CreateCommandContext(record);
            // Delegates to GetPagedUserDataSet rather than GetUserDataSet, with the same fields,
            // tables and context, plus the caller's paging and order.
            return repository.GetPagedUserDataSet(null, selectFields, fromTables, t.WhereClause, t.Parameters, pageSize, recordCount, orderBy);
        }
        /// <summary>
        /// The condition and parameters the queries add to their own: none is built here (the tables the
        /// queries name give their columns aliases of their own), so every row is selected, as in the services
        /// whose builder is reserved.
        /// </summary>
        private SqlCommandContext CreateCommandContext(ItemRecord2 record)
        {
            // The record is not read, and each call gets a new SqlCommandContext. Every method
            // that takes a record therefore ends up with the same condition and parameters,
            // whatever the record holds.
            return new SqlCommandContext();
        }
    }
}
