/*
 * Wraps a member-level repository with connection and transaction handling for inserts, updates
 * and deletes, and forwards loads, counts and queries to it. Each write first runs a repository
 * validation and only touches the database when that check returns null or empty. Update and
 * DeleteOrSetState open their own connection and transaction and hand the transaction to the
 * repository, so several repository calls commit or roll back together. Write methods report most
 * failures as a returned message string instead of an exception. Query methods take their filter
 * and parameters from BuildSql and pass them, with fixed decoded strings, to the repository.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;


namespace DataAccess
{
    /// <summary>
    /// 公共中心业务对象层。
    /// </summary>
    public class MemberLevelService
    {
        /// <summary>
        /// 错误的记录数
        /// </summary>
        public readonly int Attempts = 0;
        #region 用批量修改的时候检查是否存在数据时用的字段（有程序自动进行该内容的设定）

        /// <summary>
        /// 要保存到数据库的数据范围
        /// </summary>
        private string[] checkColumns;

        /// <summary>
        /// 数据库登录对象
        /// </summary>
        private Models2.ConfigurationRecord loginInfo;

        /// <summary>
        /// 数据实体类
        /// </summary>
        private DataAccess2.MemberLevelRepository repository = new DataAccess2.MemberLevelRepository();

        /// <summary>
        /// 记录检查方式
        /// </summary>
        private readonly App.Data.LevelState checkMode
            = App.Data.LevelState.High;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数（没有数据库连接）
        /// </summary>
        public MemberLevelService()
        {
            // Field initializers have already set repository and checkMode to these same values
            // before this body runs. Attempts is readonly and is only ever given 0.
            repository = new DataAccess2.MemberLevelRepository();
            checkMode = App.Data.LevelState.High;
            Attempts = 0;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="loginInfo">数据库连接</param>
        public MemberLevelService(Models2.ConfigurationRecord loginInfo)
        {
            // loginInfo is stored exactly as passed, with no null check.
            repository = new DataAccess2.MemberLevelRepository();
            checkMode = App.Data.LevelState.High;
            Attempts = 0;
            this.loginInfo = loginInfo;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="checkColumns">批量修改时检查列表</param>
        public MemberLevelService(string[] checkColumns)
        {
            // Only checkColumns is set here. repository and checkMode still get their values from
            // the field initializers, so every method works on an instance built this way just as
            // on the others.
            this.checkColumns = checkColumns;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="checkColumns">批量修改时检查列表</param>
        /// <param name="loginInfo">数据库连接</param>
        public MemberLevelService(string[] checkColumns, Models2.ConfigurationRecord loginInfo)
        {
            // Same initialization as the other constructors, plus both arguments stored as given
            // with no null checks.
            repository = new DataAccess2.MemberLevelRepository();
            checkMode = App.Data.LevelState.High;
            Attempts = 0;
            this.checkColumns = checkColumns;
            this.loginInfo = loginInfo;
        }

        #endregion

        #region 获得新的流水号

        /// <summary>
        /// 获得新的流水号
        /// </summary>
        /// <returns>获得的流水号</returns>
        public string GetNewId()
        {
            // Id generation is left entirely to the repository, and no connection is opened here.
            return repository.GetNewId();
        }

        #endregion

        #region 记录日志

        /// <summary>
        /// 记录日志过程
        /// </summary>
        /// <param name="column">栏目</param>
        /// <param name="recordId">记录编号</param>
        /// <param name="operation">操作</param>
        public void ChangeSortOrder(string column
            , int recordId
            , string operation)
        {
            // With checkMode at High the record id is forwarded unchanged. Otherwise it is negated
            // before reaching QueryBuilder, so 5 becomes -5.
            if (checkMode == App.Data.LevelState.High)
            {
                // The first, second and fourth arguments are fixed decoded strings shared with the
                // other overload. Only column, the id and operation vary from call to call.
                App.Data.QueryBuilder.ChangeSortOrder(
                    TextCodec.DecodeBase64("UwBOAEQAXwBNAGUAbQBiAGUAcgBMAGUAdgBlAGwAIABtAGwA")
                    , TextCodec.DecodeBase64("TQBlAG0AYgBlAHIATABlAHYAZQBsAEkARAA=")
                    , column
                    , TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA=")
                    , recordId
                    , operation);
            }
            else
            {
                App.Data.QueryBuilder.ChangeSortOrder(
                    TextCodec.DecodeBase64("UwBOAEQAXwBNAGUAbQBiAGUAcgBMAGUAdgBlAGwAIABtAGwA")
                    , TextCodec.DecodeBase64("TQBlAG0AYgBlAHIATABlAHYAZQBsAEkARAA=")
                    , column
                    , TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA=")
                    , -recordId
                    , operation);
            }
        }

        /// <summary>
        /// 记录日志过程
        /// </summary>
        /// <param name="column">栏目</param>
        /// <param name="recordId">记录编号</param>
        /// <param name="entry">会员等级表数据对象实体</param>
        public void ChangeSortOrder(string column, int recordId, Models2.CodeEntry entry)
        {
            // BuildSql does not read entry and returns a newly constructed SqlCommandContext. The
            // WhereSql and Parameters forwarded below are therefore whatever a fresh context
            // holds.
            App.Data.SqlCommandContext sql = BuildSql(entry);
            // Same sign rule as the other overload: the id stays positive only when checkMode is
            // High.
            if (checkMode == App.Data.LevelState.High)
            {
                // Unlike the other overload, this call passes a filter string and its parameters
                // in place of an operation text.
                App.Data.QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAEQAXwBNAGUAbQBiAGUAcgBMAGUAdgBlAGwAIABtAGwA")
                    , TextCodec.DecodeBase64("TQBlAG0AYgBlAHIATABlAHYAZQBsAEkARAA=")
                    , column
                    , TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA=")
                    , recordId
                    , sql.WhereSql
                    , sql.Parameters);
            }
            else
            {
                App.Data.QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAEQAXwBNAGUAbQBiAGUAcgBMAGUAdgBlAGwAIABtAGwA")
                    , TextCodec.DecodeBase64("TQBlAG0AYgBlAHIATABlAHYAZQBsAEkARAA=")
                    , column
                    , TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA=")
                    , -recordId
                    , sql.WhereSql
                    , sql.Parameters);
            }
        }

        #endregion

        #region 更新

        /// <summary>
        /// 插入（排他）
        /// </summary>
        /// <param name="entry">会员等级表数据对象实体</param>
        /// <returns>错误信息</returns>
        public string Insert(Models2.CodeEntry entry)
        {
            // 经过排他检查
            string checkResult = repository.ValidateInsert(entry);
            // A null or empty validation result is the only case that reaches the database. Any
            // other text is returned unchanged at the end of the method, and no connection is
            // opened for it.
            if (string.IsNullOrEmpty(checkResult))
            {
                // 取得数据库连接
                using (SqlConnection conn = App.Data.SqlHelper.CreateConnection())
                {
                    // 打开连接
                    conn.Open();

                    // conn.Open sits outside this try, so a failure to open escapes as an
                    // exception rather than becoming a returned message. Exceptions thrown inside
                    // repository.Insert come back as their Message text. On success the caller
                    // gets whatever string repository.Insert returned.
                    try
                    {
                        // 数据库操作
                        string result = repository.Insert(conn, entry);

                        // 返回正确
                        return result;
                    }
                    // 发生错误
                    catch (Exception ex)
                    {
                        // 返回错误
                        return ex.Message;
                    }
                    finally
                    {
                        // 关闭连接
                        conn.Close();
                    }
                }
            }

            // 已经存在
            return checkResult;

        }

        /// <summary>
        /// 更新（基于事务，排他）
        /// </summary>
        /// <param name="entry">会员等级表数据对象实体</param>
        /// <returns>错误信息</returns>
        public string Update(Models2.CodeEntry entry)
        {
            // 排他检查
            string checkResult = repository.ValidateUpdate(entry);
            // As with Insert, only a null or empty check result lets the update proceed. Otherwise
            // the check text is returned and nothing is written.
            if (string.IsNullOrEmpty(checkResult))
            {
                // 取得数据库连接
                using (SqlConnection conn = App.Data.SqlHelper.CreateConnection())
                {
                    // 打开连接
                    conn.Open();

                    // 开始事物
                    SqlTransaction tran = conn.BeginTransaction();

                    // Both repository calls below share tran, so the field update and any key
                    // change commit or roll back as one unit. conn.Open and BeginTransaction sit
                    // outside this try, so their failures propagate as exceptions.
                    try
                    {
                        // 修改前的结果
                        string result = repository.Update(tran, entry);

                        // The key is changed only when OriginalKey and NewKey differ and only
                        // after the field update returned an empty result. A failed field update
                        // never triggers ChangeId.
                        if (entry.OriginalKey != entry.NewKey
                            && string.IsNullOrEmpty(result))
                        {
                            // 更新记录
                            result = this.repository.ChangeId(tran,
                                entry.OriginalKey,
                                entry.NewKey);
                        }

                        // A non-empty message from either step ends the transaction with a
                        // rollback. For example, a failing ChangeId after a successful Update also
                        // undoes that Update.
                        if (!string.IsNullOrEmpty(result))
                        {
                            // 回滚
                            tran.Rollback();

                            // 返回
                            return result;
                        }

                        // 数据库操作
                        tran.Commit();

                        // 返回正确
                        return result;
                    }
                    // 发生错误
                    catch (Exception ex)
                    {
                        // Exceptions from either repository call, or from Commit, also roll back,
                        // and the exception text becomes the return value.
                        tran.Rollback();
                        return ex.Message;
                    }
                    finally
                    {
                        // Runs on every path, including the early returns inside the try. The
                        // using block then disposes the connection as well.
                        conn.Close();
                    }
                }
            }

            // 检查结果
            return checkResult;

        }

        #endregion

        #region 删除

        /// <summary>
        /// 删除（基于事务）
        /// </summary>
        /// <param name="key">会员等级表记录主键</param>
        /// <returns>错误信息</returns>
        public string Delete(string key)
        {
            // Unlike the transactional repository.Delete overload used in DeleteOrSetState, this
            // call gets no connection or transaction from this class.
            string result = repository.Delete(key);

            // 处理
            return result;
        }


        /// <summary>
        /// 删除（基于事务）
        /// </summary>
        /// <param name="keys">会员等级表记录主键列表</param>
        /// <param name="userId">用户ID（为负的时候为全体权限）</param>
        /// <returns>错误信息</returns>
        public string DeleteOrSetState(string keys, string userId)
        {
            // 没有数据的时候
            if (string.IsNullOrEmpty(userId)) return "";

            // keys must not be null, because Split is called on it directly. No trimming is done:
            // "3,7" yields "3" and "7", "3, 7" yields "3" and " 7", and an empty string yields one
            // empty key.
            string[] keyList = keys.Split(',');
            // count is the loop bound. Keys are not de-duplicated, so a key listed twice is
            // processed twice.
            int count = keyList.Length;

            // One connection and one transaction cover every key in the list.
            using (SqlConnection conn = App.Data.SqlHelper.CreateConnection())
            {
                // errors collects per-key messages from the state-update branch only. The delete
                // branch returns on its first failure instead.
                StringBuilder errors = new StringBuilder();

                // 打开连接
                conn.Open();

                // 开始事务
                SqlTransaction tran = conn.BeginTransaction();

                // Commit runs only after every key has been processed without an early return.
                try
                {
                    // Each key's branch depends on comparing userId with a fixed decoded string.
                    // That result is the same on every pass, so all keys in one call take the same
                    // branch.
                    for (int i = 0; i < count; i++)
                    {
                        // 老方式
                        if (userId != TextCodec.DecodeBase64("OQA5AA=="))
                        {
                            // 返回值
                            string message;

                            // 删除的
                            if (string.IsNullOrEmpty(
                                    message = repository.UpdateState(tran, keyList[i], userId)
                                    ) == false)
                            {
                                // Each failed state update adds one line made of a decoded prefix,
                                // the key, "行 ：" and the repository message. The loop then moves
                                // on to the next key.
                                errors.AppendLine(TextCodec.DecodeBase64("cGVuYw==") + keyList[i] + "行 " + "：" + message);
                            }
                        }
                        else
                        {
                            // 删除处理
                            string message;

                            // 删除的
                            if (string.IsNullOrEmpty(
                                message = repository.Delete(tran, keyList[i])
                                ) == false)
                            {
                                // In the delete branch, a single failing key rolls back the
                                // deletions already made for earlier keys in the same call.
                                tran.Rollback();
                                // The returned text is only the repository message for the failing
                                // key, with no key prefix.
                                return message;
                            }

                        }


                    }
                    // 数据库操作
                    tran.Commit();
                }
                catch (Exception ex)
                {
                    // 事物回滚
                    tran.Rollback();
                    // Any exception rolls back all work for this call and returns only the
                    // exception text, discarding messages already gathered in errors.
                    return ex.Message;
                }

                // Commit has already run at this point, so successful state updates stay in the
                // database even when errors is non-empty. The caller gets a non-empty string
                // naming each failed key, or an empty string when none failed.
                if (errors.Length > 0)
                {
                    errors.Insert(0, "");
                }

                // 错误列表
                return errors.ToString();

            } // using

        }
        #endregion

        #region 根据记录主键，取得数据对象实体（信息快照）

        /// <summary>
        /// 根据记录主键，取得数据对象实体
        /// </summary>
        /// <param name="key">记录主键</param>
        /// <returns>会员等级表数据对象实体</returns>
        public Models2.CodeEntry Load(string key)
        {
            // Loading is delegated entirely to the repository, which decides what an unknown or
            // null key returns.
            return repository.Load(key);
        }
        #endregion

        #region 查询数量
        /// <summary>
        /// 查询数量
        /// </summary>
        /// <param name="entry">会员等级表数据对象实体</param>
        /// <returns>查询数量</returns>
        public string Count(Models2.CodeEntry entry)
        {
            // 取得SQL字符串
            App.Data.SqlCommandContext sql = BuildSql(entry);

            // 查询检索件数
            return repository.Count(sql.WhereSql, sql.Parameters);
        }
        #endregion

        #region 查询数据（分页）

        /// <summary>
        /// 查询数据（分页,默认的排序）
        /// </summary>
        /// <param name="entry">会员等级表数据对象实体</param>
        /// <param name="start">取得开始的位置</param>
        /// <param name="count">取得多少条</param>
        /// <returns>数据集合（DataSet）</returns>
        public DataSet QueryPages(Models2.CodeEntry entry, int start, int count)
        {
            // The first two arguments to QueryDataSet are fixed decoded strings, and m_VIEW_NAME
            // is the same string ChangeSortOrder passes first. This default-sort overload also
            // passes a fixed decoded sort column, the same one ChangeSortOrder passes second, and
            // uses checkMode as the sort mode.
            string m_TABLE_NAME = TextCodec.DecodeBase64("bQBsAC4ATQBlAG0AYgBlAHIATABlAHYAZQBsAEkARAAsAG0AbAAuAE0AZQBtAGIAZQByAEwAZQB2AGUAbABOAGEAbQBlACwAbQBsAC4ATQBlAG0AYgBlAHIARABpAHMAYwBvAHUAbgB0ACwAbQBsAC4ATQBlAGUAdABDAGgAYQByAGcAZQA=");
            string m_VIEW_NAME = TextCodec.DecodeBase64("UwBOAEQAXwBNAGUAbQBiAGUAcgBMAGUAdgBlAGwAIABtAGwA");

            // 取得SQL字符串
            App.Data.SqlCommandContext sql = BuildSql(entry);

            // 取得指定开始位置的数据
            return repository.QueryDataSet(m_TABLE_NAME,
                                m_VIEW_NAME,
                                sql.WhereSql,
                                sql.Parameters,
                                start,
                                count, TextCodec.DecodeBase64("TQBlAG0AYgBlAHIATABlAHYAZQBsAEkARAA="), checkMode);
        }

        /// <summary>
        /// 查询数据（分页）
        /// </summary>
        /// <param name="entry">会员等级表数据对象实体</param>
        /// <param name="start">取得开始的位置</param>
        /// <param name="count">取得多少条</param>
        /// <param name="sortColumn">排序栏目</param>
        /// <param name="sortMode">排序方式</param>
        /// <returns>数据集合（DataSet）</returns>
        public DataSet QueryPages(Models2.CodeEntry entry, int start, int count, string sortColumn, App.Data.LevelState sortMode)
        {
            // Identical to the default-sort overload except that sortColumn and sortMode come from
            // the caller and are forwarded without checks.
            string m_TABLE_NAME = TextCodec.DecodeBase64("bQBsAC4ATQBlAG0AYgBlAHIATABlAHYAZQBsAEkARAAsAG0AbAAuAE0AZQBtAGIAZQByAEwAZQB2AGUAbABOAGEAbQBlACwAbQBsAC4ATQBlAG0AYgBlAHIARABpAHMAYwBvAHUAbgB0ACwAbQBsAC4ATQBlAGUAdABDAGgAYQByAGcAZQA=");
            string m_VIEW_NAME = TextCodec.DecodeBase64("UwBOAEQAXwBNAGUAbQBiAGUAcgBMAGUAdgBlAGwAIABtAGwA");

            // 取得SQL字符串
            App.Data.SqlCommandContext sql = BuildSql(entry);

            // 取得指定开始位置的数据
            return repository.QueryDataSet(m_TABLE_NAME,
                                m_VIEW_NAME,
                                sql.WhereSql,
                                sql.Parameters,
                                start,
                                count,
                                sortColumn, sortMode);
        }
        #endregion

        #region 查询数据（返回DataSet，不分页）

        /// <summary>
        /// 查询数据（不分页,默认的排序，使用快照条件进行查询）
        /// </summary>
        /// <param name="entry">会员等级表数据对象实体</param>
        /// <returns>数据集合（DataSet）</returns>
        public DataSet QueryPages(Models2.CodeEntry entry)
        {
            // This overload passes no start, count or sort arguments. Ordering and range are left
            // to the repository's four-argument QueryDataSet.
            string m_TABLE_NAME = TextCodec.DecodeBase64("bQBsAC4ATQBlAG0AYgBlAHIATABlAHYAZQBsAEkARAAsAG0AbAAuAE0AZQBtAGIAZQByAEwAZQB2AGUAbABOAGEAbQBlACwAbQBsAC4ATQBlAG0AYgBlAHIARABpAHMAYwBvAHUAbgB0ACwAbQBsAC4ATQBlAGUAdABDAGgAYQByAGcAZQA=");
            string m_VIEW_NAME = TextCodec.DecodeBase64("UwBOAEQAXwBNAGUAbQBiAGUAcgBMAGUAdgBlAGwAIABtAGwA");

            // 取得SQL字符串
            App.Data.SqlCommandContext sql = BuildSql(entry);

            // 取得指定排序的数据
            return repository.QueryDataSet(m_TABLE_NAME,
                                m_VIEW_NAME,
                                sql.WhereSql,
                                sql.Parameters);
        }

        #endregion

        #region 查询数据（返回DataSet，不分页）

        /// <summary>
        /// 查询数据（不分页，获得关联的信息）
        /// </summary>
        /// <param name="levelId">等级编号</param>
        /// <returns>数据集合（DataSet）</returns>
        public DataSet QueryPageById(string levelId)
        {
            // QueryPageById uses the same two decoded strings as the other query methods but skips
            // BuildSql, supplying its own fixed filter and one parameter.
            string m_TABLE_NAME = TextCodec.DecodeBase64("bQBsAC4ATQBlAG0AYgBlAHIATABlAHYAZQBsAEkARAAsAG0AbAAuAE0AZQBtAGIAZQByAEwAZQB2AGUAbABOAGEAbQBlACwAbQBsAC4ATQBlAG0AYgBlAHIARABpAHMAYwBvAHUAbgB0ACwAbQBsAC4ATQBlAGUAdABDAGgAYQByAGcAZQA=");
            string m_VIEW_NAME = TextCodec.DecodeBase64("UwBOAEQAXwBNAGUAbQBiAGUAcgBMAGUAdgBlAGwAIABtAGwA");

            // Exactly one parameter is bound, and its name must match the placeholder the filter
            // string below uses.
            SqlParameter[] parameters;
            parameters = new SqlParameter[1];
            // levelId is bound as a parameter value and is never concatenated into the SQL text.
            parameters[0] = new SqlParameter(TextCodec.DecodeBase64("QABNAGUAbQBiAGUAcgBMAGUAdgBlAGwASQBEAA=="), levelId);

            // The fixed decoded filter string here takes the place of BuildSql's WhereSql.
            return repository.QueryDataSet(m_TABLE_NAME,
                                m_VIEW_NAME,
                                TextCodec.DecodeBase64("bQBsAC4ATQBlAG0AYgBlAHIATABlAHYAZQBsAEkARAAgAD0AQABNAGUAbQBiAGUAcgBMAGUAdgBlAGwASQBEAA=="),
                                 parameters);
        }

        #endregion

        #region 查询数据（分页）

        /// <summary>
        /// 查询数据（分页）,获得关联的信息
        /// </summary>
        /// <param name="entry">会员等级表数据对象实体</param>
        /// <param name="start">取得开始的位置</param>
        /// <param name="count">取得多少条</param>
        /// <param name="orderBy">排序</param>
        /// <returns>数据集合（DataSet）</returns>
        public DataSet QueryPageRange(Models2.CodeEntry entry, int start, int count, string orderBy)
        {
            // Same decoded strings as the other query methods, but paging goes through
            // QueryPagedDataSet. The caller's orderBy string is passed straight through.
            string m_TABLE_NAME = TextCodec.DecodeBase64("bQBsAC4ATQBlAG0AYgBlAHIATABlAHYAZQBsAEkARAAsAG0AbAAuAE0AZQBtAGIAZQByAEwAZQB2AGUAbABOAGEAbQBlACwAbQBsAC4ATQBlAG0AYgBlAHIARABpAHMAYwBvAHUAbgB0ACwAbQBsAC4ATQBlAGUAdABDAGgAYQByAGcAZQA=");
            string m_VIEW_NAME = TextCodec.DecodeBase64("UwBOAEQAXwBNAGUAbQBiAGUAcgBMAGUAdgBlAGwAIABtAGwA");

            // 取得SQL字符串
            App.Data.SqlCommandContext sql = BuildSql(entry);

            // 取得指定开始位置的数据
            return repository.QueryPagedDataSet(m_TABLE_NAME,
                                m_VIEW_NAME,
                                sql.WhereSql,
                                sql.Parameters,
                                start,
                                count,
                                orderBy);
        }
        #endregion

        #region 生成SQL

        /// <summary>
        /// 生成SQL
        /// </summary>
        /// <param name="t">会员等级表数据对象实体</param>
        /// <returns>SQL对象</returns>
        private App.Data.SqlCommandContext BuildSql(Models2.CodeEntry t)
        {
            // 取得SQL对象
            App.Data.SqlCommandContext sql = new App.Data.SqlCommandContext();

            // 返回
            return sql;
        }

        #endregion
    }
}
