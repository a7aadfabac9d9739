/*
 * Wraps a RecordStore to read and write NineSlotRecord rows. It adds connection and transaction
 * handling for writes, and one filter builder that all queries share. Insert and Update first ask
 * the store to validate the record, and they touch the database only when that check returns an
 * empty string. Count, the GetDataSet overloads and the record-based ChangeSortOrder all turn a
 * record into a parameterised clause through BuildFilter. BuildFilter reads the settings array and
 * the configuration record passed to the constructor, so which constructor was used decides which
 * filters can run.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Data.SqlClient;

namespace DataAccess
{
    public class DataAccessor2
    {
        #region 属性信息

        /// <summary>
        /// BuildFilter reads settings[12] whenever Title or Content is non-empty, so in that case
        /// the array must have at least 13 entries. The parameterless and configuration-only
        /// constructors leave it null.
        /// </summary>
        private string[] settings;
        /// <summary>
        /// Only BuildFilter reads this, taking UserId from it when the record's Type is set. The
        /// settings-only and parameterless constructors leave it null.
        /// </summary>
        private Models2.ConfigurationRecord configuration;
        /// <summary>
        /// Each accessor creates its own store, and every data method delegates to it.
        /// </summary>
        private DataAccess2.RecordStore store = new DataAccess2.RecordStore();
        /// <summary>
        /// Set to High here and changed by no constructor. It picks the sign of count in
        /// ChangeSortOrder and is passed as the level to the three-argument GetDataSet.
        /// </summary>
        private readonly App.Data.LevelState level = App.Data.LevelState.High;
        /// <summary>
        /// Stays zero because no constructor assigns it.
        /// </summary>
        public readonly int RetryCount = 0;

        #endregion

        #region 构造函数

        public DataAccessor2(String[] settings)
        {
            this.settings = settings;
        }

        public DataAccessor2(Models2.ConfigurationRecord configuration)
        {
            this.configuration = configuration;
        }

        public DataAccessor2(String[] settings, Models2.ConfigurationRecord configuration)
        {
            this.settings = settings;
            this.configuration = configuration;
        }

        public DataAccessor2() { }

        #endregion

        #region 帮助管理方法

        public String GetConnectionString()
        {
            // The string comes from the store; this class holds no connection data of its own.
            return store.RunTextQueryDeferred();
        }

        /// <summary>
        /// Forwards name, count and remark to QueryBuilder.ChangeSortOrder together with a fixed
        /// column argument. While level is High, count passes unchanged; otherwise it is negated,
        /// so 3 would become -3.
        /// </summary>
        public void ChangeSortOrder(String name, Int32 count, String remark)
        {
            if (level == App.Data.LevelState.High)
            {
                App.Data.QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64(""), TextCodec.DecodeBase64(""), name, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), count, remark);
            }
            else
            {
                App.Data.QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64(""), TextCodec.DecodeBase64(""), name, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -count, remark);
            }
        }

        public void ChangeSortOrder(String name, Int32 count, Models2.NineSlotRecord record)
        {
            // The filter clause and parameters from the record limit which rows the reorder
            // touches.
            App.Data.SqlCommandContext ssq = BuildFilter(record);
            if (level == App.Data.LevelState.High)
            {
                App.Data.QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64(""), TextCodec.DecodeBase64(""), name, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), count, ssq.CommandText, ssq.Parameters);
            }
            else
            {
                App.Data.QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64(""), TextCodec.DecodeBase64(""), name, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -count, ssq.CommandText, ssq.Parameters);
            }
        }

        public String Insert(Models2.NineSlotRecord record)
        {
            // A non-empty validation message skips the database and is returned as the result.
            String insid = this.store.ValidateInsert(record);
            #region
            // The body ends in break, so it runs at most once and only when validation passed.
            while (string.IsNullOrEmpty(insid))
            {
                System.Data.SqlClient.SqlConnection connection = App.Data.SqlHelper.CreateConnection();
                // Open is outside the try, so a failure to open reaches the caller as an exception
                // rather than being turned into a message.
                connection.Open();
                try
                {
                    insid = this.store.Insert(connection, record);
                }
                catch (Exception ex)
                {
                    // The exception text becomes the return value, so callers receive a string
                    // instead of an exception. The connection is still closed in finally.
                    insid = ex.Message;
                }
                finally
                {
                    connection.Close();
                }
                break;
            }
            #endregion
            return insid;
        }


        /// <summary>
        /// 插入用户回复信息2
        /// </summary>
        /// <returns></returns>
        public String Update(Models2.NineSlotRecord record)
        {
            // Follows the same gate as Insert: any non-empty validation text is returned without
            // opening a connection.
            string lno = this.store.ValidateUpdate(record);

            while (string.IsNullOrEmpty(lno))
            {
                SqlConnection con = App.Data.SqlHelper.CreateConnection();
                con.Open();
                // One transaction covers both the update and the follow-up check, so their effects
                // are committed or rolled back together.
                SqlTransaction sqlt = con.BeginTransaction();
                try
                {
                    lno = this.store.Update(sqlt, record);
                    // The extra check runs only when the update reported nothing and the list id
                    // has changed, for example ListId "B" with OriginalListId "A".
                    if (record.ListId != record.OriginalListId && string.IsNullOrEmpty(lno))
                    {
                        lno = this.store.CheckRecordState(sqlt, record.ListId, record.OriginalListId);
                    }

                    // A non-empty message from either step rolls back. An empty one commits, and
                    // that empty string is what the caller gets.
                    if (!string.IsNullOrEmpty(lno))
                    {
                        sqlt.Rollback();
                    }
                    else
                    {
                        sqlt.Commit();
                    }
                }
                catch (Exception ex)
                {
                    // On an exception the work is rolled back and its message is returned, and the
                    // connection is closed in finally.
                    sqlt.Rollback();
                    lno = ex.Message;
                }
                finally
                {
                    con.Close();
                }
                break;
            }
            return lno;
        }


        /// <summary>
        /// 查询单字段
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public String Delete(String key)
        {
            // Passes the key straight to the store and returns its string unchanged.
            return store.Delete(key);
        }

        public Models2.NineSlotRecord Load(string key)
        {
            return store.Load(key);
        }

        public String Count(Models2.NineSlotRecord record)
        {
            App.Data.SqlCommandContext ssq = BuildFilter(record);
            // Counts only rows matching the record's non-empty fields, as built by BuildFilter.
            return store.Count(ssq.CommandText, ssq.Parameters);
        }


        /// <summary>
        /// 取得回复信息
        /// </summary>
        /// <param name="record">操作实体类</param>
        /// <param name="pageSize">分页尺寸</param>
        /// <param name="currentPage">前台页</param>
        /// <returns>回复信息</returns>
        public DataSet GetDataSet(Models2.NineSlotRecord record, int pageSize, int currentPage)
        {
            string fields = TextCodec.DecodeBase64("aABsAC4ASABlAGwAcABDAG8AbgB0AGUAbgB0ACwAaABsAC4ASABlAGwAcABMAGkAcwB0AEkARAAsAGgAbAAuAEgAZQBsAHAAVABpAHQAbABlACwAaABsAC4ASABlAGwAcABUAGkAbQBlACwAdQBzADEALgB1AHMAZQByAGMAbwBkAGUAIABoAGUAbABwAFUAcwBlAHIAQwBvAGQAZQAsACAAdQBzADEALgB1AHMAZQByAE4AYQBtAGUAIABIAGUAbABwAFUAcwBlAHIATgBhAG0AZQAsAGgAbAAuAEgAZQBsAHAAVQBzAGUAcgAsAHUAcwAyAC4AdQBzAGUAcgBOAGEAbQBlACAASABlAGwAcABUAG8AVQBzAGUAcgBOAGEAbQBlACwAaABsAC4ASABlAGwAcABUAG8AVQBzAGUAcgAsAEkAcwBWAGkAZQB3AGUAZAA9AGMAYQBzAGUAIABoAGwALgBJAHMAVgBpAGUAdwBlAGQAIAB3AGgAZQBuACAAMQAgAHQAaABlAG4AIAAnAPJd+4snACAAZQBsAHMAZQAgACcAKmf7iycAIABlAG4AZAA=");
            string tables = TextCodec.DecodeBase64("UwBOAEkAXwBIAGUAbABwAEwAaQBzAHQAIABoAGwAIABsAGUAZgB0ACAAagBvAGkAbgAgAFMAbgBzAF8AVQBzAGUAcgAgAHUAcwAxACAAbwBuACAAaABsAC4ASABlAGwAcABVAHMAZQByAD0AdQBzADEALgB1AHMAZQByAGkAZAAgAGwAZQBmAHQAIABqAG8AaQBuACAAUwBuAHMAXwBVAHMAZQByACAAdQBzADIAIABvAG4AIABoAGwALgBIAGUAbABwAFQAbwBVAHMAZQByAD0AdQBzADIALgB1AHMAZQByAGkAZAA=");
            App.Data.SqlCommandContext filter = BuildFilter(record);
            // Uses this accessor's level rather than a caller-supplied one.
            return store.FillRecordPage(fields, tables, filter.CommandText, filter.Parameters, pageSize, currentPage, TextCodec.DecodeBase64(""), level);
        }

        /// <summary>
        /// 取得回复信息
        /// </summary>
        /// <param name="record">操作实体类</param>
        /// <param name="pageSize">分页尺寸</param>
        /// <param name="currentPage">前台页</param>
        /// <param name="condition">其它条件</param>
        /// <param name="dbLevel">数据库类型</param>
        /// <returns>回复信息</returns>
        public DataSet GetDataSet(Models2.NineSlotRecord record, int pageSize, int currentPage, string condition, App.Data.LevelState dbLevel)
        {
            string fields = TextCodec.DecodeBase64("");
            string tables = TextCodec.DecodeBase64("");
            App.Data.SqlCommandContext filter = BuildFilter(record);
            // Unlike the three-argument overload, the caller supplies the extra condition and the
            // database level.
            return store.FillRecordPage(fields, tables, filter.CommandText, filter.Parameters, pageSize, currentPage, condition, dbLevel);
        }

        /// <summary>
        /// 列出回复
        /// </summary>
        /// <param name="record">操作实体类</param>
        /// <returns>回复信息</returns>
        public DataSet GetDataSet(Models2.NineSlotRecord record)
        {
            string fields = TextCodec.DecodeBase64("aABsAC4ASABlAGwAcABDAG8AbgB0AGUAbgB0ACwAaABsAC4ASABlAGwAcABMAGkAcwB0AEkARAAsAGgAbAAuAEgAZQBsAHAAVABpAHQAbABlACwAaABsAC4ASABlAGwAcABUAGkAbQBlACwAdQBzADEALgB1AHMAZQByAGMAbwBkAGUAIABoAGUAbABwAFUAcwBlAHIAQwBvAGQAZQAsACAAdQBzADEALgB1AHMAZQByAE4AYQBtAGUAIABIAGUAbABwAFUAcwBlAHIATgBhAG0AZQAsAGgAbAAuAEgAZQBsAHAAVQBzAGUAcgAsAHUAcwAyAC4AdQBzAGUAcgBOAGEAbQBlACAASABlAGwAcABUAG8AVQBzAGUAcgBOAGEAbQBlACwAaABsAC4ASABlAGwAcABUAG8AVQBzAGUAcgAsAEkAcwBWAGkAZQB3AGUAZAA9AGMAYQBzAGUAIABoAGwALgBJAHMAVgBpAGUAdwBlAGQAIAB3AGgAZQBuACAAMQAgAHQAaABlAG4AIAAnAPJd+4snACAAZQBsAHMAZQAgACcAKmf7iycAIABlAG4AZAA=");
            string tables = TextCodec.DecodeBase64("UwBOAEkAXwBIAGUAbABwAEwAaQBzAHQAIABoAGwAIABsAGUAZgB0ACAAagBvAGkAbgAgAFMAbgBzAF8AVQBzAGUAcgAgAHUAcwAxACAAbwBuACAAaABsAC4ASABlAGwAcABVAHMAZQByAD0AdQBzADEALgB1AHMAZQByAGkAZAAgAGwAZQBmAHQAIABqAG8AaQBuACAAUwBuAHMAXwBVAHMAZQByACAAdQBzADIAIABvAG4AIABoAGwALgBIAGUAbABwAFQAbwBVAHMAZQByAD0AdQBzADIALgB1AHMAZQByAGkAZAA=");
            Models2.NineSlotRecord current = record;
            App.Data.SqlCommandContext filter = BuildFilter(current);
            // Calls the store's overload that takes no page size or page number.
            return store.FillRecordPage(fields, tables, filter.CommandText, filter.Parameters);
        }

        /// <summary>
        /// 取得回复信息
        /// </summary>
        /// <param name="record">操作实体类</param>
        /// <param name="pageSize">分页尺寸</param>
        /// <param name="currentPage">前台页</param>
        /// <param name="sql">Sql语句</param>
        /// <returns>回复信息</returns>
        public DataSet GetDataSetPage(Models2.NineSlotRecord record, int pageSize, int currentPage, string sql)
        {
            string fields = TextCodec.DecodeBase64("");
            string tables = TextCodec.DecodeBase64("");
            App.Data.SqlCommandContext filter = BuildFilter(record);
            // The caller's sql text goes to FillRecordPageByQuery along with the filter built from
            // the record.
            return store.FillRecordPageByQuery(fields, tables, filter.CommandText, filter.Parameters, pageSize, currentPage, sql);
        }


        #endregion

        #region Other

        /// <summary>
        /// 返回操作实体类
        /// </summary>
        /// <param name="t">操作实体类</param>
        /// <returns>返回操作实体类</returns>
        private App.Data.SqlCommandContext BuildFilter(Models2.NineSlotRecord t)
        {
            // Adds one SqlParameter and one clause for each non-empty field among Title,
            // StartTime, Content, Type and ListId. That gives at most five parameters, which
            // matches the initial capacity.
            ArrayList List = new ArrayList(5);
            SqlParameter pram;
            StringBuilder Sql = new StringBuilder();
            if (!string.IsNullOrEmpty(t.Title))
            {
                pram = new SqlParameter(TextCodec.DecodeBase64("QABIAGUAbABwAFQAaQB0AGwAZQA="), System.Data.SqlDbType.VarChar, 32);
                pram.Value = t.Title;
                List.Add(pram);
                // The clause includes settings[12], so settings must be set whenever Title is
                // non-empty.
                Sql.Append(TextCodec.DecodeBase64("") + settings[12] + TextCodec.DecodeBase64(""));
            }
            if (!string.IsNullOrEmpty(t.StartTime))
            {
                pram = new SqlParameter(TextCodec.DecodeBase64("QABIAGUAbABwAFQAaQBtAGUA"), System.Data.SqlDbType.DateTime, 32);
                // A string is given to a DateTime parameter, so it must be text the server can
                // convert to a date when the command runs.
                pram.Value = t.StartTime;
                List.Add(pram);
                Sql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAGQAYQB0AGUAZABpAGYAZgAoAHMALABoAGwALgBIAGUAbABwAFQAaQBtAGUALABAAEgAZQBsAHAAVABpAG0AZQApADwAPQAwAA=="));
            }
            if (!string.IsNullOrEmpty(t.Content))
            {
                pram = new SqlParameter(TextCodec.DecodeBase64("QABIAGUAbABwAEMAbwBuAHQAZQBuAHQA"), System.Data.SqlDbType.VarChar, 32);
                pram.Value = t.Content;
                List.Add(pram);
                Sql.Append(TextCodec.DecodeBase64("") + settings[12] + TextCodec.DecodeBase64(""));
            }
            if (!string.IsNullOrEmpty(t.Type))
            {
                pram = new SqlParameter(TextCodec.DecodeBase64("QABIAGUAbABwAFUAcwBlAHIA"), System.Data.SqlDbType.VarChar, 32);
                // Type only chooses the clause; the value bound is configuration.UserId, so
                // configuration must be non-null whenever Type is set.
                pram.Value = configuration.UserId;
                List.Add(pram);
                // A Type equal to this fixed code selects the first clause, and any other
                // non-empty Type selects the second. Both compare against the same parameter.
                if (t.Type == TextCodec.DecodeBase64("MQA="))
                {
                    Sql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAGgAbAAuAEgAZQBsAHAAVQBzAGUAcgA9AEAASABlAGwAcABVAHMAZQByAA=="));
                }
                else
                {
                    Sql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAGgAbAAuAEgAZQBsAHAAVABvAFUAcwBlAHIAPQBAAEgAZQBsAHAAVQBzAGUAcgA="));
                }
            }
            if (!string.IsNullOrEmpty(t.ListId))
            {
                pram = new SqlParameter(TextCodec.DecodeBase64("QABIAGUAbABwAEwAaQBzAHQASQBEAA=="), System.Data.SqlDbType.VarChar, 32);
                pram.Value = t.ListId;
                List.Add(pram);
                Sql.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAGgAbAAuAEgAZQBsAHAATABpAHMAdABJAEQAIAA9AEAASABlAGwAcABMAGkAcwB0AEkARAA="));
            }
            // Cuts the first four characters, so each clause fragment must start with a
            // four-character prefix that is unwanted at the front. With only ListId set, the text
            // becomes that one clause minus its first four characters, alongside one parameter.
            if (Sql.Length > 1)
            {
                Sql.Remove(0, 4);
            }

            App.Data.SqlCommandContext result = new App.Data.SqlCommandContext();
            result.CommandText = Sql.ToString();
            // The typed ToArray gives the SqlParameter[] the store expects. When no field is set,
            // this is an empty array and CommandText is empty.
            result.Parameters = (System.Data.SqlClient.SqlParameter[])List.ToArray(typeof(System.Data.SqlClient.SqlParameter));
            List.Clear();
            List.TrimToSize();
            return result;
        }
        #endregion

        #region The names the pages call these members by
        /// <summary>
        /// Hands the ids and state to BatchRunner.Run with two store operations as callbacks, and
        /// returns the string Run produces.
        /// </summary>
        public string BatchUpdate(string ids, string state) { return BatchRunner.Run(ids, state, this.store.DeleteHelpInTransaction, this.store.UpdateHelpStatus); }
        #endregion
    }
}
