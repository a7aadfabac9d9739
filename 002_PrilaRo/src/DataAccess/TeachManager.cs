/*
 * Gives callers one class for reading and writing the teaching list records, with
 * TeachListRepository doing the data work and App.Data helpers supplying connections and
 * sort-order moves. Insert and Update first ask the repository to validate the record, then fill
 * blank fields, then write through a connection they open and always close. Update also wraps the
 * record write and an optional sort-number change in one transaction. Both return an empty string
 * on success and a message otherwise. The list, page and count methods join fixed select and from
 * text with the condition from eSurdUxFm, except FetchById, which supplies its own parameterised
 * condition.
 */
namespace DataAccess
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// 业务逻辑层
    /// </summary>
    public partial class TeachManager
    {
        /// <summary>
        /// 名称数组
        /// </summary>
        private string[] names;

        /// <summary>
        /// 上下文
        /// </summary>
        private Models2.ConfigurationRecord context;

        /// <summary>
        /// 数据访问层
        /// </summary>
        private DataAccess2.TeachListRepository repository = new DataAccess2.TeachListRepository();

        /// <summary>
        /// 默认排列顺序
        /// </summary>
        private readonly App.Data.LevelState orderLevel = App.Data.LevelState.High;

        /// <summary>
        /// Fixed at zero for every instance, since no constructor assigns it.
        /// </summary>
        public readonly int MaxRetries = 0;

        /// <summary>
        /// [构造函数]
        /// </summary>
        /// <param name="names">名称数组.</param>
        public TeachManager(string[] names)
        {
            // Only the names are set here, so context stays null. Insert and Update read context
            // whenever the record's name field is blank, so an instance built this way needs
            // records whose name field is already filled.
            this.names = names;
        }

        /// <summary>
        /// 初始化一个新的业务逻辑实例
        /// </summary>
        /// <param name="context">上下文</param>
        public TeachManager(Models2.ConfigurationRecord context)
        {
            // The names array stays null. No method in this class reads it, so this constructor is
            // enough for every operation here.
            this.context = context;
        }

        /// <summary>
        /// 初始化一个新的业务逻辑实例
        /// </summary>
        /// <param name="names">名称数组</param>
        /// <param name="context">上下文</param>
        public TeachManager(string[] names, Models2.ConfigurationRecord context)
        {
            // Both fields are stored as given, with no null checks.
            this.names = names;
            this.context = context;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public TeachManager()
        {
        }

        /// <summary>
        /// 取得数据层的查询结果
        /// </summary>
        /// <returns></returns>
        public string GetConnectionString()
        {
            // Passes straight through to the repository's RunTextQuery and returns its string
            // unchanged. No connection string is built or read here, whatever the method name
            // says.
            return this.repository.RunTextQuery();
        }

        /// <summary>
        /// 记录需要跳转的URL
        /// </summary>
        /// <param name="url">URL</param>
        /// <param name="step">步数</param>
        /// <param name="condition">条件</param>
        public void ChangeSortOrder(string url, int step, string condition)
        {
            // orderLevel is readonly and set to High at its declaration, and no constructor
            // changes it, so this first branch is the one taken. The else branch only differs in
            // negating step.
            if (this.orderLevel == App.Data.LevelState.High)
            {
                // The table, key and sort column names are fixed encoded arguments, decoded on
                // every call. url, step and condition are handed to QueryBuilder exactly as
                // received.
                App.Data.QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAFAAXwBUAGUAYQBjAGgATABpAHMAdAAgAHQAbAA="), TextCodec.DecodeBase64("VABlAGEAYwBoAEwAaQBzAHQASQBEAA=="), url, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), step, condition);
            }
            else
            {
                // The same call with the step sign flipped. For example, a step of 3 is sent as
                // -3, so the move runs the opposite way under the other ordering.
                App.Data.QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAFAAXwBUAGUAYQBjAGgATABpAHMAdAAgAHQAbAA="), TextCodec.DecodeBase64("VABlAGEAYwBoAEwAaQBzAHQASQBEAA=="), url, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -step, condition);
            }
        }

        /// <summary>
        /// 记录需要跳转的URL
        /// </summary>
        /// <param name="url">URL</param>
        /// <param name="step">步数</param>
        /// <param name="record">业务实体</param>
        public void ChangeSortOrder(string url, int step, Models2.ProfileRecord2 record)
        {
            // The condition comes from eSurdUxFm. It returns a newly built SqlCommandContext
            // without reading the record, so CommandText and Parameters are whatever a new context
            // holds.
            App.Data.SqlCommandContext ta = this.eSurdUxFm(record);

            // Same branch rule as the string overload: High passes step as given, and any other
            // level would pass -step.
            if (this.orderLevel == App.Data.LevelState.High)
            {
                // Same move as the string overload, but the filter travels as command text plus a
                // parameter collection instead of one condition string.
                App.Data.QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAFAAXwBUAGUAYQBjAGgATABpAHMAdAAgAHQAbAA="), TextCodec.DecodeBase64("VABlAGEAYwBoAEwAaQBzAHQASQBEAA=="), url, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), step, ta.CommandText, ta.Parameters);
            }
            else
            {
                // Negated-step form of the call above. It is reached only if orderLevel is not
                // High.
                App.Data.QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAFAAXwBUAGUAYQBjAGgATABpAHMAdAAgAHQAbAA="), TextCodec.DecodeBase64("VABlAGEAYwBoAEwAaQBzAHQASQBEAA=="), url, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -step, ta.CommandText, ta.Parameters);
            }
        }

        /// <summary>
        /// 插入业务对象
        /// </summary>
        /// <param name="record">业务实体</param>
        /// <returns>操作结果</returns>
        public string Insert(Models2.ProfileRecord2 record)
        {
            // 检查编号是否重复
            string rv = this.repository.ValidateInsert(record);

            // 当检查失败时
            if (!string.IsNullOrEmpty(rv))
            {
                // Validation failure returns before any field is defaulted or any connection is
                // opened, so the caller's record is left exactly as passed in.
                return rv;
            }

            // 当编号为空时
            if (string.IsNullOrEmpty(record.x76d9ab2fe869bf71))
            {
                // 取得编号
                record.x76d9ab2fe869bf71 = this.repository.ReadNextSortValue();
            }

            // 当名称为空时
            if (string.IsNullOrEmpty(record.x5c3d4eea3455c0ad))
            {
                // 设置名称
                record.x5c3d4eea3455c0ad = this.context.x5c3d4eea3455c0ad;
            }

            // 取得数据库连接
            SqlConnection data = App.Data.SqlHelper.CreateConnection();

            // 打开数据库连接
            data.Open();

            // The connection is opened before this try, so an exception from CreateConnection or
            // Open reaches the caller as an exception. Once open, any exception from SaveTeachList
            // is turned into its Message text, and the finally block closes the connection on both
            // paths.
            try
            {
                // 插入业务实体
                return this.repository.SaveTeachList(data, record);
            }
            catch (Exception ex)
            {
                // 返回结果
                return ex.Message;
            }
            finally
            {
                // 关闭数据库连接
                data.Close();
            }
        }

        /// <summary>
        /// 更新业务对象
        /// </summary>
        /// <param name="record">业务实体</param>
        /// <returns>操作结果</returns>
        public string Update(Models2.ProfileRecord2 record)
        {
            // 检查是否重复
            string rv = this.repository.ValidateUpdate(record);

            // 当检查失败时
            if (!string.IsNullOrEmpty(rv))
            {
                // Like Insert, a failed check returns before the name default is applied and
                // before any connection exists.
                return rv;
            }

            // 当名称为空时
            if (string.IsNullOrEmpty(record.x5c3d4eea3455c0ad))
            {
                // The blank name is copied from the context record. This dereferences context, so
                // it must have been supplied through a constructor.
                record.x5c3d4eea3455c0ad = this.context.x5c3d4eea3455c0ad;
            }
            // 取得数据库连接
            SqlConnection data = App.Data.SqlHelper.CreateConnection();

            // 打开数据库连接
            data.Open();

            // 开始事务
            SqlTransaction transaction = data.BeginTransaction();

            // Opening the connection and beginning the transaction happen before this try, so
            // failures there propagate as exceptions and no rollback is attempted. Inside, the
            // second repository call runs only when the two sort fields differ and the first call
            // returned empty. For example, values 5 and 7 trigger it, while 5 and 5 do not. Any
            // non-empty result rolls back both writes together, and only a fully empty result
            // commits.
            try
            {
                // 更新业务实体
                rv = this.repository.Update(transaction, record);

                // 当排序号不一致时
                if (record.xf37a82246aae7549 != record.x6b4d92744aa61b58)
                {
                    // 当成功时
                    if (string.IsNullOrEmpty(rv))
                    {
                        // 更新排序号
                        rv = this.repository.UpdateTeachListContent(transaction, record.xf37a82246aae7549, record.x6b4d92744aa61b58);
                    }
                }

                // 当失败时
                if (!string.IsNullOrEmpty(rv))
                {
                    // 回滚事务
                    transaction.Rollback();
                }
                else
                {
                    // 提交事务
                    transaction.Commit();
                }

                // 返回结果
                return rv;
            }
            catch (Exception ex)
            {
                // 回滚事务
                transaction.Rollback();

                // 返回消息
                return ex.Message;
            }
            finally
            {
                // 关闭数据库连接
                data.Close();
            }
        }

        /// <summary>
        /// 删除业务对象
        /// </summary>
        /// <param name="key">编号</param>
        /// <returns>操作结果</returns>
        public string Delete(string key)
        {
            // Runs without a caller-supplied transaction. BatchExecute uses the repository's
            // transactional delete overload instead, one id at a time.
            return this.repository.DeleteTeachList(key);
        }

        /// <summary>
        /// 取得业务对象
        /// </summary>
        /// <param name="key">编号</param>
        /// <returns>业务对象</returns>
        public Models2.ProfileRecord2 Load(string key)
        {
            // Returns the repository's record directly, with no defaulting or checks applied here.
            return this.repository.GetTeachList(key);
        }

        /// <summary>
        /// 统计业务对象
        /// </summary>
        /// <param name="record">业务实体</param>
        /// <returns>统计结果</returns>
        public string Count(Models2.ProfileRecord2 record)
        {
            // The count is returned as a string. Because the condition context is always empty,
            // the same total comes back whatever fields the record carries.
            App.Data.SqlCommandContext t = this.eSurdUxFm(record);

            // 返回结果
            return this.repository.CountTeachLists(t.CommandText, t.Parameters);
        }

        /// <summary>
        /// 查询业务对象
        /// </summary>
        /// <param name="record">业务实体</param>
        /// <param name="startIndex">开始条目</param>
        /// <param name="count">取得条数</param>
        /// <returns>DataSet</returns>
        public DataSet GetPage(Models2.ProfileRecord2 record, int startIndex, int count)
        {
            // 创建语句
            string selectText = TextCodec.DecodeBase64("dABsAC4AVABlAGEAYwBoAEwAaQBzAHQASQBEACwAdABsAC4AVABlAGEAYwBoAFQAeQBwAGUASQBEACwAdAB0AC4AVABlAGEAYwBoAFQAeQBwAGUATgBhAG0AZQAsAHQAbAAuAFQAZQBhAGMAaABOAGEAbQBlACwAdABsAC4AUABhAGcAZQBDAG8AdQBuAHQALAB0AGwALgBXAG8AcgBkAEMAbwB1AG4AdAAsAHQAbAAuAFYAaQBlAHcAQwBvAHUAbgB0ACwAdABsAC4AUABhAGcAZQBJAG0AYQBnAGUA");

            // 创建From语句
            string fromText = TextCodec.DecodeBase64("UwBOAFAAXwBUAGUAYQBjAGgATABpAHMAdAAgAHQAbAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFQAZQBhAGMAaABUAHkAcABlACAAdAB0ACAAbwBuACAAdABsAC4AVABlAGEAYwBoAFQAeQBwAGUASQBEAD0AdAB0AC4AVABlAGEAYwBoAFQAeQBwAGUASQBEAA==");

            // 取得where语句
            App.Data.SqlCommandContext t = this.eSurdUxFm(record);

            // 返回结果
            return this.repository.GetTeachListDataSet(selectText, fromText, t.CommandText, t.Parameters, startIndex, count, TextCodec.DecodeBase64("dABsAC4AcwBvAHIAdABOAHUAbQA="), this.orderLevel);
        }

        /// <summary>
        /// 查询业务对象
        /// </summary>
        /// <param name="record">业务实体</param>
        /// <param name="startIndex">开始条目</param>
        /// <param name="count">取得条数</param>
        /// <param name="orderField">排列字段</param>
        /// <param name="orderLevel">排列顺序</param>
        /// <returns>DataSet</returns>
        public DataSet GetPage(Models2.ProfileRecord2 record, int startIndex, int count, string orderField, App.Data.LevelState orderLevel)
        {
            // 创建语句
            string selectText = TextCodec.DecodeBase64("dABsAC4AVABlAGEAYwBoAEwAaQBzAHQASQBEACwAdABsAC4AVABlAGEAYwBoAFQAeQBwAGUASQBEACwAdAB0AC4AVABlAGEAYwBoAFQAeQBwAGUATgBhAG0AZQAsAHQAbAAuAFQAZQBhAGMAaABOAGEAbQBlACwAdABsAC4AUABhAGcAZQBDAG8AdQBuAHQALAB0AGwALgBXAG8AcgBkAEMAbwB1AG4AdAA=");

            // 创建From语句
            string fromText = TextCodec.DecodeBase64("UwBOAFAAXwBUAGUAYQBjAGgATABpAHMAdAAgAHQAbAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFQAZQBhAGMAaABUAHkAcABlACAAdAB0ACAAbwBuACAAdABsAC4AVABlAGEAYwBoAFQAeQBwAGUASQBEAD0AdAB0AC4AVABlAGEAYwBoAFQAeQBwAGUASQBEAA==");

            // 取得where语句
            App.Data.SqlCommandContext t = this.eSurdUxFm(record);

            // 返回结果
            return this.repository.GetTeachListDataSet(selectText, fromText, t.CommandText, t.Parameters, startIndex, count, orderField, orderLevel);
        }

        /// <summary>
        /// 查询业务对象
        /// </summary>
        /// <param name="record">业务实体</param>
        /// <returns>DataSet</returns>
        public DataSet GetList(Models2.ProfileRecord2 record)
        {
            // 创建语句
            string selectText = TextCodec.DecodeBase64("dABsAC4AVABlAGEAYwBoAEwAaQBzAHQASQBEACwAdABsAC4AVABlAGEAYwBoAFQAeQBwAGUASQBEACwAdAB0AC4AVABlAGEAYwBoAFQAeQBwAGUATgBhAG0AZQAsAHQAbAAuAFQAZQBhAGMAaABOAGEAbQBlACwAdABsAC4AUABhAGcAZQBDAG8AdQBuAHQALAB0AGwALgBXAG8AcgBkAEMAbwB1AG4AdAA=");

            // 创建From语句
            string fromText = TextCodec.DecodeBase64("UwBOAFAAXwBUAGUAYQBjAGgATABpAHMAdAAgAHQAbAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFQAZQBhAGMAaABUAHkAcABlACAAdAB0ACAAbwBuACAAdABsAC4AVABlAGEAYwBoAFQAeQBwAGUASQBEAD0AdAB0AC4AVABlAGEAYwBoAFQAeQBwAGUASQBEAA==");

            // 取得where语句
            App.Data.SqlCommandContext t = this.eSurdUxFm(record);

            // 返回结果
            return this.repository.GetTeachListDataSet(selectText, fromText, t.CommandText, t.Parameters);
        }

        /// <summary>
        /// 查询业务对象
        /// </summary>
        /// <param name="id">编号</param>
        /// <returns>DataSet</returns>
        public DataSet FetchById(string id)
        {
            // 创建语句
            string selectText = TextCodec.DecodeBase64("dABsAC4AVABlAGEAYwBoAEwAaQBzAHQASQBEACwAdABsAC4AVABlAGEAYwBoAFQAeQBwAGUASQBEACwAdAB0AC4AVABlAGEAYwBoAFQAeQBwAGUATgBhAG0AZQAsAHQAbAAuAFQAZQBhAGMAaABOAGEAbQBlACwAdABsAC4AUABhAGcAZQBDAG8AdQBuAHQALAB0AGwALgBXAG8AcgBkAEMAbwB1AG4AdAA=");

            // 创建From语句
            string fromText = TextCodec.DecodeBase64("UwBOAFAAXwBUAGUAYQBjAGgATABpAHMAdAAgAHQAbAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFQAZQBhAGMAaABUAHkAcABlACAAdAB0ACAAbwBuACAAdABsAC4AVABlAGEAYwBoAFQAeQBwAGUASQBEAD0AdAB0AC4AVABlAGEAYwBoAFQAeQBwAGUASQBEAA==");

            // 取得数据访问层
            var dataLayer = this.repository;

            // 定义参数
            var parameters = new SqlParameter[]
                {
                new SqlParameter(TextCodec.DecodeBase64("QABUAGUAYQBjAGgATABpAHMAdABJAEQA"), id)
                };

            // 定义条件
            var whereText = TextCodec.DecodeBase64("dABsAC4AVABlAGEAYwBoAEwAaQBzAHQASQBEACAAPQBAAFQAZQBhAGMAaABMAGkAcwB0AEkARAA=");

            // 返回结果
            return dataLayer.GetTeachListDataSet(selectText, fromText, whereText, parameters);
        }

        /// <summary>
        /// 查询业务对象
        /// </summary>
        /// <param name="record">业务实体</param>
        /// <param name="startIndex">开始条目</param>
        /// <param name="count">取得条数</param>
        /// <param name="fieldName">字段名称</param>
        /// <returns>DataSet</returns>
        public DataSet FetchSortedPage(Models2.ProfileRecord2 record, int startIndex, int count, string fieldName)
        {
            // 创建语句
            string selectText = TextCodec.DecodeBase64("dABsAC4AVABlAGEAYwBoAEwAaQBzAHQASQBEACwAdABsAC4AVABlAGEAYwBoAFQAeQBwAGUASQBEACwAdAB0AC4AVABlAGEAYwBoAFQAeQBwAGUATgBhAG0AZQAsAHQAbAAuAFQAZQBhAGMAaABOAGEAbQBlACwAdABsAC4AUABhAGcAZQBDAG8AdQBuAHQALAB0AGwALgBXAG8AcgBkAEMAbwB1AG4AdAA=");

            // 创建From语句
            string fromText = TextCodec.DecodeBase64("UwBOAFAAXwBUAGUAYQBjAGgATABpAHMAdAAgAHQAbAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARABfAFQAZQBhAGMAaABUAHkAcABlACAAdAB0ACAAbwBuACAAdABsAC4AVABlAGEAYwBoAFQAeQBwAGUASQBEAD0AdAB0AC4AVABlAGEAYwBoAFQAeQBwAGUASQBEAA==");

            // 取得where语句
            App.Data.SqlCommandContext t = this.eSurdUxFm(record);

            // 返回结果
            return this.repository.GetTeachListDataSetOrdered(selectText, fromText, t.CommandText, t.Parameters, startIndex, count, fieldName);
        }

        /// <summary>
        /// 取得名称路径
        /// </summary>
        /// <param name="t">编号</param>
        /// <returns></returns>
        private string GetPathName(string t)
        {
            // 取得数据
            SqlDataReader data = null;

            // Builds a name path by reading one row, then calling itself with a value from that
            // row and joining the parent's result, a fixed separator and this row's name. Every
            // failure ends in an empty string: an unparsable id, no row, or any exception, which
            // the catch swallows. The reader is closed in finally whenever it was obtained.
            try
            {
                // 取得数据库链接
                string d = App.Data.SqlHelper.GetConnectionString();

                // 当编号无效时
                long id;
                // Only text that parses as a long gets past here. The number is then rewritten
                // with invariant culture before being appended to the SQL, so the query text
                // receives digits only. For example, "42" appends "42", while "abc", an empty
                // string or null returns empty at once without running any query.
                if (!long.TryParse(t, out id))
                {
                    // Returning from inside try still runs finally, but the reader is still null
                    // at this point, so nothing is closed.
                    return string.Empty;
                }

                // 设置SQL语句
                string sql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIAB0AGMALgBTAE4AUABfAFQAZQBhAGMAaABDAG8AbgB0AGUAbgB0AEkARAAsAHQAYwAuAFQAZQBhAGMAaABOAGEAbQBlACAAZgByAG8AbQAgAFMATgBQAF8AVABlAGEAYwBoAEMAbwBuAHQAZQBuAHQAIAB0AGMAIAB3AGgAZQByAGUAIAAgAHQAYwAuAFQAZQBhAGMAaABDAG8AbgB0AGUAbgB0AEkARAAgAD0AIAA=") + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

                // 取得数据
                data = App.Data.SqlHelper.ExecuteReader(d, CommandType.Text, sql);

                // 当有数据时
                if (data.Read())
                {
                    // 初始化名称
                    string parentName = string.Empty;

                    // 当有上级时
                    if (data[TextCodec.DecodeBase64("VABlAGEAYwBoAE4AYQBtAGUA")].ToString() != TextCodec.DecodeBase64("MAA="))
                    {
                        // 查询上级名称
                        parentName = this.GetPathName(Convert.ToString(data[TextCodec.DecodeBase64("")]));

                        // 名称
                        return parentName + TextCodec.DecodeBase64("JgBuAGIAcwBwADsAPgA+ACYAbgBiAHMAcAA7AA==") + Convert.ToString(data[TextCodec.DecodeBase64("VABlAGEAYwBoAE4AYQBtAGUA")]);
                    }

                    // 名称
                    return Convert.ToString(data[TextCodec.DecodeBase64("VABlAGEAYwBoAE4AYQBtAGUA")]);
                }
            }
            catch (Exception)
            {
                // 错误发生时
            }
            finally
            {
                // 当关闭数据库时
                if (data != null)
                {
                    // 关闭数据库
                    data.Close();
                }
            }

            // 返回空字符
            return string.Empty;
        }
        /// <summary>
        /// The condition and parameters the queries add to their own: none is built here (the tables the
        /// queries name give their columns aliases of their own), so every row is selected, as in the services
        /// whose builder is reserved.
        /// </summary>
        private App.Data.SqlCommandContext eSurdUxFm(Models2.ProfileRecord2 record)
        {
            // The record argument is never read. Count, both GetPage overloads, GetList,
            // FetchSortedPage and the record overload of ChangeSortOrder therefore all receive the
            // same fresh context, whatever the record contains.
            return new App.Data.SqlCommandContext();
        }

        #region The names the pages call these members by
        /// <summary>
        /// Same validation, defaulting and error-to-message behaviour as Insert, because it simply
        /// returns Insert's result.
        /// </summary>
        public string AddRecord(Models2.ProfileRecord2 record) { return this.Insert(record); }
        /// <summary>
        /// Returns Update's result, so the transaction and rollback rules above apply unchanged.
        /// </summary>
        public string UpdateRecord(Models2.ProfileRecord2 record) { return this.Update(record); }
        /// <summary>
        /// The id is forwarded as the key, and the deletion runs without a caller-supplied
        /// transaction.
        /// </summary>
        public string DeleteRecordByID(string id) { return this.Delete(id); }
        /// <summary>
        /// Forwards to Load and returns the repository's record as is.
        /// </summary>
        public Models2.ProfileRecord2 GetSingleRecord(string id) { return this.Load(id); }
        /// <summary>
        /// Despite the name, this overload returns the count string from Count, not a list.
        /// </summary>
        public string GetTeachList(Models2.ProfileRecord2 record) { return this.Count(record); }
        /// <summary>
        /// pageIndex and pageSize are passed unchanged as startIndex and count. No page-to-offset
        /// arithmetic happens here, and ordering uses the fixed sort field with orderLevel.
        /// </summary>
        public DataSet GetTeachList(Models2.ProfileRecord2 record, int pageIndex, int pageSize) { return this.GetPage(record, pageIndex, pageSize); }
        /// <summary>
        /// The id is passed as the url argument of the record overload, so the step sign again
        /// depends on orderLevel.
        /// </summary>
        public void UpdateSortNum(string id, int step, Models2.ProfileRecord2 record) { this.ChangeSortOrder(id, step, record); }
        /// <summary>
        /// Hands the id list and state text to BatchRunner.Run along with two operations. A lambda
        /// adapts the transactional DeleteTeachList to a transaction-and-id delegate, and
        /// UpdateTeachListStatus is passed as a method group.
        /// </summary>
        public string BatchExecute(string ids, string state) { return BatchRunner.Run(ids, state, (SqlTransaction transaction, string id) => this.repository.DeleteTeachList(transaction, id), this.repository.UpdateTeachListStatus); }
        #endregion
    }
}
