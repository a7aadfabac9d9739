/*
 * Reads, counts, pages, inserts, updates, deletes and reorders ItemRecord data by delegating to a
 * FileBoxRepository2 instance and to QueryBuilder. Every query and reorder call names the same
 * encoded source string. Writes are validated by the repository before SqlHelper supplies a
 * connection, and Update runs its update and optional rename in one transaction. Record-based
 * queries first turn the record into a condition and parameters through BuildCommandContext. A
 * ConfigurationRecord given to the constructor supplies the default OrganizationId that Insert and
 * Update fill in.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Models2;
using App.Data;
using DataAccess2;

namespace DataAccess
{
    /// <summary>
    /// 文件柜用户可见关系数据访问类
    /// </summary>
    public class DataGateway5
    {
        #region 变量
        /// <summary>
        /// 参数集合
        /// </summary>
        private string[] _paramet;

        /// <summary>
        /// 配置信息
        /// </summary>
        private ConfigurationRecord _df;
        /// <summary>
        /// 数据访问对象
        /// </summary>
        private FileBoxRepository2 d_fac = new FileBoxRepository2();
        /// <summary>
        /// 排序方式
        /// </summary>
        private readonly LevelState dbtype = LevelState.High;
        /// <summary>
        /// 重试次数
        /// </summary>
        public readonly int RetryCount = 0;
        #endregion

        /// <summary>
        /// 传递变量构造函数
        /// </summary>
        /// <param name="paramter"></param>
        public DataGateway5(string[] paramter)
        {
            // This overload leaves _df null, so Insert and Update then need a record whose
            // OrganizationId is already set, or reading _df.OrganizationId throws
            // NullReferenceException.
            _paramet = paramter;
        }

        /// <summary>
        /// 传递配置构造函数
        /// </summary>
        /// <param name="df"></param>
        public DataGateway5(ConfigurationRecord df)
        {
            // _df is where Insert and Update take the fallback OrganizationId from.
            _df = df;
        }

        /// <summary>
        /// 传递变量构造函数
        /// </summary>
        /// <param name="paramter"></param>
        /// <param name="df"></param>
        public DataGateway5(string[] paramter, ConfigurationRecord df)
        {
            _paramet = paramter;

            _df = df;
        }

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public DataGateway5()
        {
        }

        /// <summary>
        /// 获取当前值
        /// </summary>
        /// <returns></returns>
        public string GetLatestArticleId()
        {
            // Delegates straight to the repository; no connection or configuration from this
            // gateway is involved.
            return d_fac.GetLatestArticleId();
        }

        /// <summary>
        /// 调整排序号
        /// </summary>
        /// <param name="id"></param>
        /// <param name="step"></param>
        /// <param name="condition"></param>
        public void ChangeSortOrder(string id, int step, string condition)
        {
            // dbtype is readonly and initialised to High, so this branch is the one taken and step
            // reaches QueryBuilder unchanged; the else branch passes -step instead, e.g. 2 becomes
            // -2.
            if (dbtype == LevelState.High)
            {
                QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABWAGkAZQB3AFUAcwBlAHIAIAByAGYAdgA="), TextCodec.DecodeBase64("SQBEAA=="), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), step, condition);
            }
            else
            {
                QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABWAGkAZQB3AFUAcwBlAHIAIAByAGYAdgA="), TextCodec.DecodeBase64("SQBEAA=="), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -step, condition);
            }
        }

        /// <summary>
        /// 按查询条件调整排序号
        /// </summary>
        /// <param name="id"></param>
        /// <param name="step"></param>
        /// <param name="record"></param>
        public void ChangeSortOrder(string id, int step, ItemRecord record)
        {
            // Unlike the string overload, the condition and its parameter array come from
            // BuildCommandContext and are passed to QueryBuilder together.
            SqlCommandContext context = BuildCommandContext(record);
            if (dbtype == LevelState.High)
            {
                QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABWAGkAZQB3AFUAcwBlAHIAIAByAGYAdgA="), TextCodec.DecodeBase64("SQBEAA=="), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), step, context.Condition, context.Parameters);
            }
            else
            {
                QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABWAGkAZQB3AFUAcwBlAHIAIAByAGYAdgA="), TextCodec.DecodeBase64("SQBEAA=="), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -step, context.Condition, context.Parameters);
            }
        }

        /// <summary>
        /// 添加数据，成功返回空字符串，否则返回错误信息
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        public string Insert(ItemRecord record)
        {
            // Validation runs before any connection is opened; a non-empty message is returned as
            // is, so callers treat an empty string as success.
            string message = d_fac.ValidateInsert(record);
            if (!string.IsNullOrEmpty(message))
            {
                return message;
            }
            // A null or empty OrganizationId is filled from the configuration, which changes the
            // caller's record object; this needs _df, which only the ConfigurationRecord
            // constructors set.
            if (string.IsNullOrEmpty(record.OrganizationId))
            {
                record.OrganizationId = _df.OrganizationId;
            }

            SqlConnection conn = SqlHelper.CreateConnection();
            // Open sits outside the try, so a failure to open reaches the caller as an exception
            // instead of a returned message.
            conn.Open();
            try
            {
                return d_fac.Insert(conn, record);
            }
            catch (Exception ex)
            {
                // Any exception from the repository insert is turned into its message, keeping the
                // string-return contract.
                return ex.Message;
            }
            finally
            {
                // Closing in finally releases the connection on every path after Open has
                // succeeded.
                conn.Close();
            }
        }

        /// <summary>
        /// 在事务中修改数据，成功返回空字符串，否则返回错误信息
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        public string Update(ItemRecord record)
        {
            string message = d_fac.ValidateUpdate(record);
            if (!string.IsNullOrEmpty(message))
            {
                return message;
            }
            if (string.IsNullOrEmpty(record.OrganizationId))
            {
                record.OrganizationId = _df.OrganizationId;
            }

            SqlConnection conn = SqlHelper.CreateConnection();
            conn.Open();
            // The update and the optional rename share this transaction, so both commit or neither
            // does.
            SqlTransaction tran = conn.BeginTransaction();
            try
            {
                string result = d_fac.Update(tran, record);
                // ChangeId runs only when the name changed and the update reported success; e.g.
                // OriginalName "A", Name "B" and an empty update result trigger the rename, while
                // a non-empty update result skips it and leads to rollback.
                if (record.OriginalName != record.Name && string.IsNullOrEmpty(result))
                {
                    result = d_fac.ChangeId(tran, record.OriginalName, record.Name);
                }

                // An empty result is the success signal; a message from either step rolls back
                // everything done in the transaction.
                if (string.IsNullOrEmpty(result))
                {
                    tran.Commit();
                }
                else
                {
                    tran.Rollback();
                }
                return result;
            }
            catch (Exception ex)
            {
                // Exceptions also roll back before their message is returned, so a failed rename
                // does not leave the update committed.
                tran.Rollback();
                return ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public string Delete(string ids)
        {
            // ids is forwarded unchanged; no connection, transaction or validation from this
            // gateway is applied.
            return d_fac.Delete(ids);
        }

        /// <summary>
        /// 获取单条记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ItemRecord Load(string id)
        {
            return d_fac.Load(id);
        }

        /// <summary>
        /// 获取记录数
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        public string Count(ItemRecord record)
        {
            // The count comes back as a string, built from the same BuildCommandContext condition
            // and parameters that the FetchDataSet overloads use.
            SqlCommandContext context = BuildCommandContext(record);

            return d_fac.Count(context.Condition, context.Parameters);
        }

        /// <summary>
        /// 填充DataSet
        /// </summary>
        /// <param name="record"></param>
        /// <param name="startIndex"></param>
        /// <param name="endIndex"></param>
        /// <returns></returns>
        public DataSet FetchDataSet(ItemRecord record, int startIndex, int endIndex)
        {
            // fields and table are the same pair of encoded literals in every fetch method; table
            // matches the first argument given to QueryBuilder.ChangeSortOrder.
            string fields = TextCodec.DecodeBase64("");
            string table = TextCodec.DecodeBase64("UwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABWAGkAZQB3AFUAcwBlAHIAIAByAGYAdgA=");
            SqlCommandContext context = BuildCommandContext(record);

            // Rows are limited to startIndex through endIndex and ordered by the same encoded
            // column literal passed to ChangeSortOrder, with dbtype as the LevelState.
            return d_fac.LoadFileBoxDataSet(fields, table, context.Condition, context.Parameters, startIndex, endIndex, TextCodec.DecodeBase64("SQBEAA=="), dbtype);
        }

        /// <summary>
        /// 填充DataSet
        /// </summary>
        /// <param name="record"></param>
        /// <param name="startIndex"></param>
        /// <param name="endIndex"></param>
        /// <param name="sort"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public DataSet FetchDataSet(ItemRecord record, int startIndex, int endIndex, string sort, LevelState order)
        {
            string fields = TextCodec.DecodeBase64("");
            string table = TextCodec.DecodeBase64("UwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABWAGkAZQB3AFUAcwBlAHIAIAByAGYAdgA=");
            SqlCommandContext context = BuildCommandContext(record);

            // Same source and condition as the previous overload, but the caller picks the sort
            // column and the LevelState order.
            return d_fac.LoadFileBoxDataSet(fields, table, context.Condition, context.Parameters, startIndex, endIndex, sort, order);
        }

        /// <summary>
        /// 填充DataSet
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        public DataSet FetchDataSet(ItemRecord record)
        {
            string fields = TextCodec.DecodeBase64("");
            string table = TextCodec.DecodeBase64("UwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABWAGkAZQB3AFUAcwBlAHIAIAByAGYAdgA=");
            SqlCommandContext context = BuildCommandContext(record);

            // No range or sort arguments are given, so the repository's overload without them is
            // used.
            return d_fac.LoadFileBoxDataSet(fields, table, context.Condition, context.Parameters);
        }

        /// <summary>
        /// 按编号填充DataSet
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataSet FetchById(string id)
        {
            string fields = TextCodec.DecodeBase64("");
            string table = TextCodec.DecodeBase64("UwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABWAGkAZQB3AFUAcwBlAHIAIAByAGYAdgA=");
            SqlParameter[] values = new SqlParameter[1];
            // id is bound as a SqlParameter and sent alongside the fixed condition literal instead
            // of being placed in the SQL text.
            values[0] = new SqlParameter(TextCodec.DecodeBase64("QABJAEQA"), id);

            return d_fac.LoadFileBoxDataSet(fields, table, TextCodec.DecodeBase64("cgBmAHYALgBJAEQAIAA9AEAASQBEAA=="), values);
        }

        /// <summary>
        /// 分页填充DataSet
        /// </summary>
        /// <param name="record"></param>
        /// <param name="startIndex"></param>
        /// <param name="endIndex"></param>
        /// <param name="sort"></param>
        /// <returns></returns>
        public DataSet FetchPage(ItemRecord record, int startIndex, int endIndex, string sort)
        {
            string fields = TextCodec.DecodeBase64("");
            string table = TextCodec.DecodeBase64("UwBOAFIAZQBsAF8ARgBpAGwAZQBCAG8AeABWAGkAZQB3AFUAcwBlAHIAIAByAGYAdgA=");
            SqlCommandContext context = BuildCommandContext(record);

            // Calls the repository's page method with a caller-given sort string and no
            // LevelState, unlike the ranged FetchDataSet overloads.
            return d_fac.LoadFileBoxPage(fields, table, context.Condition, context.Parameters, startIndex, endIndex, sort);
        }

        /// <summary>
        /// 生成查询条件
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        private SqlCommandContext BuildCommandContext(ItemRecord record)
        {
            // Every record-based method gets its condition and parameters here; as written it
            // returns a new SqlCommandContext without reading record, so the result does not
            // depend on the record's fields.
            SqlCommandContext context = new SqlCommandContext();
            return context;
        }
    }
}
