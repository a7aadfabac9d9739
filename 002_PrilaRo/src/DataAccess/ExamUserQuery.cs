/*
 * Wraps a LoginLogRepository to insert, delete, load, count and page ItemPageRecord rows, and
 * turns a record's filter fields into SQL search conditions. Most query methods first pass the
 * record to GetSearchCondition, which returns condition text plus a matching SqlParameter array.
 * They then hand that text, the parameters and decoded table and ordering strings to the
 * repository. Insert reads defaults from configuration, and the IP filter reads dataItems, so
 * which constructor was used decides whether those paths work. Write methods report problems as a
 * returned string, and callers test it for emptiness instead of catching exceptions.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Collections;
using System.Collections.Generic;
 

namespace DataAccess
{
    /// <summary>
    /// Summary description for Study_Com
    /// </summary>
    public class ExamUserQuery
    {
        #region 实体类
        /// <summary>
        /// Read only by the IP filter in GetSearchCondition, at index 12. It is null unless an
        /// items constructor was used, and a non-null array with fewer than 13 elements throws
        /// IndexOutOfRangeException there.
        /// </summary>
        private string[] dataItems;
        /// <summary>
        /// Insert dereferences this before anything else, so an instance built with the default or
        /// items-only constructor throws NullReferenceException on Insert.
        /// </summary>
        private Models2.ConfigurationRecord configuration;
        #endregion

        #region 数据层实例
        /// <summary>
        /// Each instance creates its own repository, and every method here delegates to it.
        /// </summary>
        private DataAccess2.LoginLogRepository loginLogRepository = new DataAccess2.LoginLogRepository();
        #endregion

        #region 数据读取方式
        /// <summary>
        /// The default read level passed by the three-argument QueryUsers overload. The
        /// five-argument overload takes the level from its caller instead.
        /// </summary>
        private readonly App.Data.LevelState readMode =
            App.Data.LevelState.High;
        #endregion

        #region 构造函数和析构函数

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public ExamUserQuery() { }

        public readonly int RetryCount = 0;

        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="items"></param>
        public ExamUserQuery(string[] items)
        {
            dataItems=items;   
        }

        /// <summary>
        /// 重载构造函数
        /// 必须传入实体参数
        /// </summary>
        /// <param name="config"></param>
        public ExamUserQuery(Models2.ConfigurationRecord config)
        {
            configuration = config;
        }

        /// <summary>
        /// 全参构造函数
        /// </summary>
        /// <param name="items"></param>
        /// <param name="config"></param>
        public ExamUserQuery(string[] items, Models2.ConfigurationRecord config)
        {
            dataItems = items;
            configuration = config;
        }


        #endregion

        #region 执行添加操作
        /// <summary>
        /// The record's UnitCode is always overwritten with the configured one before validation,
        /// so any value the caller set is discarded. If validation returns a message, it is
        /// returned without opening a connection.
        /// </summary>
        public string Insert(Models2.ItemPageRecord record)
        {
            //初始化默认属性值
            record.UnitCode = configuration.UnitCode;

            string strtemp = this.loginLogRepository.ValidateInsert(record);
            if (!string.IsNullOrEmpty(strtemp)) return strtemp;

            // UserId is filled only when the caller left it empty. The UnitCode check below only
            // changes anything when the configured UnitCode was itself empty.
            if (string.IsNullOrEmpty(record.UserId))
                record.UserId = configuration.UserId;
            if (string.IsNullOrEmpty(record.UnitCode))
                record.UnitCode = configuration.UnitCode;

            SqlConnection connection = App.Data.SqlHelper.CreateConnection();
            // Open sits outside the try, so a connection failure propagates as an exception. Only
            // exceptions from the repository insert become a returned message.
            connection.Open();
            try
            {
                return loginLogRepository.Insert(connection, record);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                // The finally block closes the connection whether the insert returned normally or
                // threw.
                connection.Close();
            }
        }

        /// <summary>
        /// Single-id delete with no transaction of its own, unlike the batched path in
        /// DeleteOrSetState.
        /// </summary>
        public string Delete(string id)
        {
            return loginLogRepository.Delete(id);
        }

        #endregion

        #region 删除学习记录
        /// <summary>
        /// 删除学习记录
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public string DeleteOrSetState(string ids, string type)
        {
            // A null or empty type returns at once, without splitting ids or touching the
            // database.
            if (string.IsNullOrEmpty(type)) return TextCodec.DecodeBase64("");
            // ids is a comma-separated list, for example "3,7" gives two ids. Null ids throws
            // NullReferenceException, and "3,,7" or a trailing comma passes an empty id on to the
            // repository.
            string[] idArray = ids.Split(new char[] { ',' });
            int count = idArray.Length;
            using (SqlConnection connection = App.Data.SqlHelper.CreateConnection())
            {
                StringBuilder stringBuilder = new StringBuilder();
                connection.Open();
                // One transaction covers the whole batch, so a delete failure or an exception
                // undoes every id processed before it.
                SqlTransaction Trans = connection.BeginTransaction();
                try
                {
                    for (int i = 0; i < count; i++)
                    {
                        //开始删除IP记录
                        if (type == TextCodec.DecodeBase64("OQA5AA=="))
                        {
                            string returnMsg = loginLogRepository.Delete(Trans, idArray[i]);
                            if (!string.IsNullOrEmpty(returnMsg))
                            {
                                // The first failed delete rolls back all earlier deletes in the
                                // batch and returns that repository message. The using block then
                                // disposes the connection.
                                Trans.Rollback();
                                return returnMsg;
                            }
                            continue;
                        }

                        //开始删除学习记录
                        string strTemp = loginLogRepository.UpdateLoginState(Trans, idArray[i], type);
                        // Update failures do not stop the loop. Each one adds a line with a
                        // decoded prefix, the id and the message, and the transaction still
                        // commits the updates that succeeded.
                        if (!string.IsNullOrEmpty(strTemp))
                            stringBuilder.AppendLine(string.Concat(TextCodec.DecodeBase64("cGVuYw=="), idArray[i], TextCodec.DecodeBase64(""), strTemp));
                    }
                    // Commit runs only after every id has been processed.
                    Trans.Commit();
                }
                catch (Exception ex)
                {
                    // Any exception from the repository rolls back the whole batch and returns the
                    // exception text instead of the collected lines.
                    Trans.Rollback();
                    return ex.Message;
                }

                // A decoded header goes in front only when at least one update failed. When all
                // succeeded the builder is empty and the method returns an empty string.
                if (stringBuilder.Length != 0)
                {
                    StringBuilder sb = stringBuilder;
                    int index = 0;
                    string value = TextCodec.DecodeBase64("");
                    sb.Insert(index, value);
                }
                return stringBuilder.ToString();
            }
        }
        #endregion

        #region 根据学习编码获取实体对象
        /// <summary>
        /// 根据学习编码获取实体对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Models2.ItemPageRecord Load(string id)
        {
            // Direct pass-through to the repository by id.
            return loginLogRepository.Load(id);
        }
        #endregion
        #region 获取学习记录表的自动编号
        /// <summary>
        /// Uses the same GetSearchCondition filter as the QueryUsers overloads, so the total
        /// matches the rows they page through.
        /// </summary>
        public string Count(Models2.ItemPageRecord record)
        {
            App.Data.SqlCommandContext p = GetSearchCondition(record);
            return this.loginLogRepository.Count(p.SqlText, p.Parameters);
        }
        #endregion

        #region 搜索学习记录
        public DataSet QueryUsers(
            Models2.ItemPageRecord record,
            int pageSize,
            int pageIndex)
        {
            // The table expression below is the same decoded literal in every query method here,
            // so changing the source in one place means changing all of them.
            string strOrderBy = TextCodec.DecodeBase64("");
            string strTable = TextCodec.DecodeBase64(
                "UwBOAEwAXwBVAHMAZQByAEwAbwBnAGkAbgBMAG8AZwAgAHUAbABsACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAHUAbABsAC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAAgAGwAZQBmAHQAIABqAG8AaQBuACAAUwBOAFMAXwBVAG4AaQB0ACAAdQBuACAAbwBuACAAdQBsAGwALgBVAG4AaQB0AEMAbwBkAGUAPQB1AG4ALgBVAG4AaQB0AEMAbwBkAGUA");
            App.Data.SqlCommandContext p = GetSearchCondition(record);
            // Pages with a fixed decoded key column and the instance's readMode.
            return this.loginLogRepository.QueryLoginDataSet(strOrderBy, strTable,
                                p.SqlText, p.Parameters,
                                pageSize, pageIndex,
                                TextCodec.DecodeBase64("VQBzAGUAcgBMAG8AZwBpAG4ASQBEAA=="), readMode);
        }

        /// <summary>
        /// 搜索学习记录
        /// </summary>
        /// <param name="record"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="orderField"></param>
        /// <param name="readType"></param>
        /// <returns></returns>
        public DataSet QueryUsers(
            Models2.ItemPageRecord record,
            int pageSize,
            int pageIndex,
            string orderField,
            App.Data.LevelState readType)
        {
            // Same query as the three-argument overload, but the caller chooses the ordering field
            // and read level.
            string strOrderBy = TextCodec.DecodeBase64("");
            string strTable = TextCodec.DecodeBase64(
                "UwBOAEwAXwBVAHMAZQByAEwAbwBnAGkAbgBMAG8AZwAgAHUAbABsACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAHUAbABsAC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAAgAGwAZQBmAHQAIABqAG8AaQBuACAAUwBOAFMAXwBVAG4AaQB0ACAAdQBuACAAbwBuACAAdQBsAGwALgBVAG4AaQB0AEMAbwBkAGUAPQB1AG4ALgBVAG4AaQB0AEMAbwBkAGUA");
            App.Data.SqlCommandContext p = GetSearchCondition(record);
            return this.loginLogRepository.QueryLoginDataSet(strOrderBy, strTable,
                                p.SqlText, p.Parameters,
                                pageSize, pageIndex,
                                orderField, readType);
        }

        /// <summary>
        /// 学习统计
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        public DataSet QueryUsers(Models2.ItemPageRecord record)
        {
            // No paging arguments are passed, so the repository receives only the filter text and
            // parameters.
            string strOrderBy = TextCodec.DecodeBase64(""),
                strTable = TextCodec.DecodeBase64(
                    "UwBOAEwAXwBVAHMAZQByAEwAbwBnAGkAbgBMAG8AZwAgAHUAbABsACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAHUAbABsAC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAAgAGwAZQBmAHQAIABqAG8AaQBuACAAUwBOAFMAXwBVAG4AaQB0ACAAdQBuACAAbwBuACAAdQBsAGwALgBVAG4AaQB0AEMAbwBkAGUAPQB1AG4ALgBVAG4AaQB0AEMAbwBkAGUA");
            App.Data.SqlCommandContext p = GetSearchCondition(record);
            return loginLogRepository.QueryLoginDataSet(strOrderBy, strTable,
                                p.SqlText, p.Parameters);
        }

        /// <summary>
        /// 根据学习编码获取学习
        /// </summary>
        /// <param name="loginId"></param>
        /// <returns></returns>
        public DataSet QueryByLoginId(string loginId)
        {
            // Skips GetSearchCondition. It filters only by the given id, bound as a single named
            // parameter.
            string strOrderBy = TextCodec.DecodeBase64(""),
                   strTable = TextCodec.DecodeBase64("UwBOAEwAXwBVAHMAZQByAEwAbwBnAGkAbgBMAG8AZwAgAHUAbABsACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAHUAbABsAC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAAgAGwAZQBmAHQAIABqAG8AaQBuACAAUwBOAFMAXwBVAG4AaQB0ACAAdQBuACAAbwBuACAAdQBsAGwALgBVAG4AaQB0AEMAbwBkAGUAPQB1AG4ALgBVAG4AaQB0AEMAbwBkAGUA");
            return this.loginLogRepository.QueryLoginDataSet(strOrderBy,
                strTable, 
                TextCodec.DecodeBase64("dQBsAGwALgBVAHMAZQByAEwAbwBnAGkAbgBJAEQAIAA9AEAAVQBzAGUAcgBMAG8AZwBpAG4ASQBEAA=="),
                new SqlParameter[]
                {
                    new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEwAbwBnAGkAbgBJAEQA"), loginId)
                });
        }
        #endregion

        #region 根据学习ID号获取最新研习数量
        /// <summary>
        /// 根据学习ID号获取最新研习数量
        /// </summary>
        /// <param name="record"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="orderField"></param>
        /// <returns></returns>
        public DataSet QueryUsersFiltered(
            Models2.ItemPageRecord record,
            int pageSize,
            int pageIndex,
            string orderField)
        {
            // Same table and filter as QueryUsers, but goes through QueryLoginPage, which takes no
            // read level.
            string strOrderBy = TextCodec.DecodeBase64("");
            string strTable = TextCodec.DecodeBase64(
                "UwBOAEwAXwBVAHMAZQByAEwAbwBnAGkAbgBMAG8AZwAgAHUAbABsACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAHUAbABsAC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAAgAGwAZQBmAHQAIABqAG8AaQBuACAAUwBOAFMAXwBVAG4AaQB0ACAAdQBuACAAbwBuACAAdQBsAGwALgBVAG4AaQB0AEMAbwBkAGUAPQB1AG4ALgBVAG4AaQB0AEMAbwBkAGUA");
            App.Data.SqlCommandContext p = GetSearchCondition(record);
            return this.loginLogRepository.QueryLoginPage(strOrderBy, strTable,
                                p.SqlText, p.Parameters,
                                pageSize, pageIndex,
                                orderField);
        }
        #endregion

        /// <summary>
        /// 获取搜索的系统维护记录的SQL和SQLPARA
        /// </summary>
        /// <param name="t"></param>
        private App.Data.SqlCommandContext GetSearchCondition(Models2.ItemPageRecord t)
        {
            // Each non-empty field of t adds one parameter to arr and one condition fragment to
            // strSQL. Both lists grow in the same order, and empty fields add neither.
            ArrayList arr = new ArrayList(5);

            //构造搜索字符串
            StringBuilder strSQL = new StringBuilder();

            // One variable is reused for every parameter. Each instance is added to arr before the
            // variable is reassigned, so none is lost.
            SqlParameter studyNumParam;

            //检测学习用户代码是否存在
            if (!string.IsNullOrEmpty(t.UserCode))
            {
                studyNumParam = new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEMAbwBkAGUA"), SqlDbType.VarChar, 32);
                studyNumParam.Value = t.UserCode;
                arr.Add(studyNumParam);
                strSQL.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAHUAcwAuAFUAcwBlAHIAQwBvAGQAZQAgAD0AIABAAFUAcwBlAHIAQwBvAGQAZQA="));
            }

            //检测学习用户编号
            if (!string.IsNullOrEmpty(t.UserId))
            {
                // The string UserId is bound to an Int parameter. Conversion happens when the
                // command runs, so a non-numeric value fails at query time rather than here.
                studyNumParam = new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), SqlDbType.Int, 32);
                studyNumParam.Value = t.UserId;
                arr.Add(studyNumParam);
                strSQL.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAHUAbABsAC4AVQBzAGUAcgBJAEQAIAA9ACAAQABVAHMAZQByAEkARAA="));
            }

            //检测学习起始时间
            if (!string.IsNullOrEmpty(t.LoginTimeStart))
            {
                // Both time bounds are strings bound as DateTime parameters, so they too are
                // converted only at execution.
                studyNumParam = new SqlParameter(TextCodec.DecodeBase64("QABMAG8AZwBpAG4AVABpAG0AZQA="), SqlDbType.DateTime, 32);
                studyNumParam.Value = t.LoginTimeStart;
                arr.Add(studyNumParam);
                strSQL.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAGQAYQB0AGUAZABpAGYAZgAoAHMALAB1AGwAbAAuAEwAbwBnAGkAbgBUAGkAbQBlACwAQABMAG8AZwBpAG4AVABpAG0AZQApADwAPQAwAA=="));
            }

            //检测学习结束时间
            if (!string.IsNullOrEmpty(t.LoginTimeEnd))
            {
                studyNumParam = new SqlParameter(TextCodec.DecodeBase64("QABMAG8AZwBpAG4AVABpAG0AZQBFAG4AZAA="), SqlDbType.DateTime, 32);
                studyNumParam.Value = t.LoginTimeEnd;
                arr.Add(studyNumParam);
                strSQL.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAGQAYQB0AGUAZABpAGYAZgAoAHMALAB1AGwAbAAuAEwAbwBnAGkAbgBUAGkAbQBlACwAQABMAG8AZwBpAG4AVABpAG0AZQBFAG4AZAApAD4APQAwAA=="));
            }

            //检测学习IP的搜索字符
            if (!string.IsNullOrEmpty(t.LoginIp))
            {
                //建立参数
                studyNumParam = new SqlParameter(TextCodec.DecodeBase64("QABMAG8AZwBpAG4ASQBQAA=="), SqlDbType.VarChar, 32);
                // The parameter is added to the list, but the text appended below embeds
                // dataItems[12] directly. Single quotes are doubled so the value stays inside the
                // SQL string literal. A null dataItems or null element 12 embeds an empty value.
                studyNumParam.Value = t.LoginIp;

                arr.Add(studyNumParam);
                strSQL.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAHUAbABsAC4ATABvAGcAaQBuAEkAUAAgAGwAaQBrAGUAIAAnAA==")
                    + (dataItems == null ? string.Empty : dataItems[12] ?? string.Empty).Replace("'", "''") + TextCodec.DecodeBase64(""));
            }

            // Drops the first four characters, which removes the leading connector of the first
            // appended fragment. With no filters the text is empty and nothing is removed.
            if (strSQL.Length > 1)
                strSQL.Remove(0, 4);

            App.Data.SqlCommandContext result = new App.Data.SqlCommandContext();
            result.SqlText = strSQL.ToString();
            // With no filters this yields an empty parameter array and empty condition text.
            result.Parameters = (SqlParameter[])arr.ToArray(typeof(SqlParameter));

            // ToArray already returned a separate array, so clearing the list does not empty the
            // result.
            arr.Clear(); ;
            arr.TrimToSize();

            return result;
        }
    }
}
