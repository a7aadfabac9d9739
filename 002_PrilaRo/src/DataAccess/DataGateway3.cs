/*
 * Wraps a configuration data-access object in a gateway that validates records, opens SQL
 * connections and builds command contexts for queries. Insert and Update first run the matching
 * validation; a non-empty message stops the write and is returned as it is. Writes, counts and
 * data-set queries all return a string or a DataSet rather than throwing, except where opening the
 * connection fails. The levelState chosen at construction decides whether ChangeSortOrder passes
 * its code unchanged or negated, and it is also the mode that FillPagedDataSet uses.
 */
using Models2;
using DataAccess2;
using App.Data;
using System;
using System.Web;
using System.Data.SqlClient;
using System.Data;

namespace DataAccess
{
    public class DataGateway3
    {
        private string[] connectStrings;
        private ConfigurationRecord configuration;
        private ConfigDataAccess configDataAccess = new ConfigDataAccess();
        /// <summary>
        /// Stays High unless the constructor that takes both connection strings and a configuration
        /// sets it to Normal. Being readonly, it can only change inside a constructor.
        /// </summary>
        private readonly LevelState levelState = LevelState.High;
        /// <summary>
        /// Every constructor leaves this at 0.
        /// </summary>
        public readonly int retryCount = 0;

        /// <summary>
        /// 连接字符集
        /// </summary>
        /// <param name="connectStr"></param>
        public DataGateway3(string[] connectStr)
        {
            connectStrings = connectStr;
        }

        public DataGateway3(ConfigurationRecord config)
        {
            configuration = config;
        }

        /// <summary>
        /// This is the only constructor that sets Normal mode, so only gateways built this way send
        /// negated codes from ChangeSortOrder.
        /// </summary>
        public DataGateway3(string[] connectStr, ConfigurationRecord config)
        {
            levelState = LevelState.Normal;
            retryCount = 0;
            connectStrings = connectStr;
            configuration = config;
        }

        public DataGateway3()
        {
        }
        static DataGateway3()
        {
        }

        public string GetNextSortNumber()
        {
            return configDataAccess.GetNextSortNumber();
        }

        /// <summary>
        /// In High mode the code goes through unchanged. In Normal mode it is negated, so code 5 is
        /// sent as -5.
        /// </summary>
        public void ChangeSortOrder(string logName, int code, string message)
        {
            if (this.levelState == LevelState.High)
                QueryBuilder.ChangeSortOrder(
                    "", "", logName, "", code, message);
            else
                QueryBuilder.ChangeSortOrder(
                    "", "", logName, "", 0 - code, message);
        }

        /// <summary>
        /// Uses the same sign rule as the message overload, but sends the command text and
        /// parameters built from the item in place of a message.
        /// </summary>
        public void ChangeSortOrder(string logName, int code, ItemHeaderRecord item)
        {
            var t = CreateCommandContext(item);

            if (this.levelState == LevelState.High)
                QueryBuilder.ChangeSortOrder(
                    "", "", logName, "", code, t.CommandText, t.Parameters);
            else
                QueryBuilder.ChangeSortOrder(
                    "", "", logName, "", 0 - code, t.CommandText, t.Parameters);
        }

        public string Insert(ItemHeaderRecord item)
        {
            string result;

            // The validation result is assigned inside the condition. An empty or null result
            // means the item passed, and any other text is returned at the end without opening a
            // connection.
            if (string.IsNullOrEmpty(result = configDataAccess.ValidateInsert(item)))
            {
                SqlConnection connection = SqlHelper.CreateConnection();

                // Open is called before the try block, so a failure to connect throws to the
                // caller instead of becoming a returned message.
                connection.Open();
                try
                {
                    return configDataAccess.Insert(connection, item);
                }
                catch (Exception e)
                {

                    // Any exception from the insert is turned into its message text, so callers
                    // must tell success from failure by the string.
                    return e.Message;
                }
                finally
                {
                    // This runs after either return above, so the connection is closed on success
                    // and on error.
                    connection.Close();
                }
            }
            return result;
        }

        public string Update(ItemHeaderRecord item)
        {
            string result = configDataAccess.ValidateUpdate(item);
            if (!string.IsNullOrEmpty(result))
                return result;

            SqlConnection connection = SqlHelper.CreateConnection();

            connection.Open();
            // The row update and any key change share this transaction, so both are committed
            // together or neither is.
            SqlTransaction transaction = connection.BeginTransaction();

            try
            {
                result = configDataAccess.Update(transaction, item);

                if (string.IsNullOrEmpty(result))
                {
                    // The key is only rewritten when it changed. For example, OriginalId "A" with
                    // CurrentId "B" calls ChangeId, and the transaction commits only if that also
                    // returns an empty result.
                    if (item.OriginalId != item.CurrentId)
                    {
                        result =
                            configDataAccess.ChangeId(transaction, item.OriginalId, item.CurrentId);
                        if (string.IsNullOrEmpty(result))
                            transaction.Commit();
                        else
                            transaction.Rollback();
                    }
                    else transaction.Commit();
                }
                else transaction.Rollback();

                return result;
            }
            catch (Exception e)
            {
                // Rolls back before returning the message, so a partial update is not left behind.
                transaction.Rollback();

                return e.Message;
            }
            finally
            {
                connection.Close();
            }
        }

        public string Delete(string key)
        {
            return configDataAccess.Delete(key);
        }

        public ItemHeaderRecord Load(string key)
        {
            return configDataAccess.Load(key);
        }

        /// <summary>
        /// Builds the command context from the item and passes its text and parameters to the count
        /// query. The count comes back as a string.
        /// </summary>
        public string Count(ItemHeaderRecord item)
        {
            var t = CreateCommandContext(item);
            return configDataAccess.Count(
                        t.CommandText,
                        t.Parameters);
        }

        /// <summary>
        /// 根据语句得到表数据
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DataSet FillPagedDataSet(ItemHeaderRecord item, int pageIndex, int pageSize)
        {
            string tableName = "";
            var t = CreateCommandContext(item);

            return configDataAccess.GetDataSet(
                tableName,
                "",
                t.CommandText,
                t.Parameters,
                pageIndex,
                pageSize, "", this.levelState);
        }

        /// <summary>
        /// Unlike FillPagedDataSet, the caller supplies both the extra condition and the mode here,
        /// instead of the gateway's own levelState.
        /// </summary>
        public DataSet FillPagedDataSetWithMode(ItemHeaderRecord item, int pageIndex, int pageSize,
            string condition, LevelState mode)
        {
            string tableName = "";
            var t = CreateCommandContext(item);

            return configDataAccess.GetDataSet(
                tableName,
                "",
                t.CommandText,
                t.Parameters,
                pageIndex,
                pageSize,
                condition, mode);
        }
        /// <summary>
        /// 返回管理的数据集合
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public DataSet FillDataSet(ItemHeaderRecord item)
        {
            string tableName = "";
            string fieldList = "";
            var t = CreateCommandContext(item);
            return configDataAccess.GetDataSet(
                tableName,
                fieldList,
                t.CommandText,
                t.Parameters);
        }

        public DataSet FillDataSetByKey(string userKey)
        {
            string tableName = "";
            string fieldList = "";
            // The user key is bound as a SQL parameter value rather than placed into the statement
            // text.
            return configDataAccess.GetDataSet(
                tableName,
                fieldList,
                "选择文章编辑的用户= @x54eb8ae591f2b02e",
                new SqlParameter[] { new SqlParameter("@x54eb8ae591f2b02e", userKey) });
        }

        public DataSet FillDataSetWithFilter(ItemHeaderRecord item, int pageIndex, int pageSize, string filter)
        {
            string tableName = "";
            string fieldList = "";

            var t = CreateCommandContext(item);
            // Uses the separate paged query method with a caller-supplied filter, together with
            // the text and parameters of the built context.
            return configDataAccess.GetPagedDataSet(
                tableName,
                fieldList,
                t.CommandText,
                t.Parameters,
                pageIndex,
                pageSize,
                           filter);
        }
        /// <summary>
        /// 创建数据等对象
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private SqlCommandContext CreateCommandContext(ItemHeaderRecord item)
        {
            // Each query method reads CommandText and Parameters from the context returned here.
            SqlCommandContext context = new SqlCommandContext();



            return context;
        }
    }
}
