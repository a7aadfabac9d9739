/*
 * Wraps a RaceRepository to load one AccountRecord2 by id and to query a DataSet filtered by a
 * record's SubjectId. QueryResults joins decoded column, separator and table strings into one
 * query text. The subject value is bound through a named parameter rather than written into that
 * text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
 

namespace DataAccess
{
    /// <summary>
    /// Summary description for SyZou_Com
    /// </summary>
    public class RaceSetService
    {
        #region 数据层实例
        private string[] dataItems;
        private Models2.ConfigurationRecord configuration;
        /// <summary>
        /// Each instance creates its own repository, which both methods delegate to.
        /// </summary>
        private DataAccess2.RaceRepository raceRepository = new DataAccess2.RaceRepository();
        #endregion

        #region 构造函数
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public RaceSetService() { }

        public readonly int RetryCount = 0;

        /// <summary>
        /// 有参构造函数
        /// </summary>
        /// <param name="items"></param>
        public RaceSetService(string[] items)
        {
            dataItems = items;
        }

        /// <summary>
        /// 重载构造函数
        /// 必须传入实体参数
        /// </summary>
        /// <param name="config"></param>
        public RaceSetService(Models2.ConfigurationRecord config)
        {
            configuration = config;
        }

        /// <summary>
        /// 全参构造函数
        /// </summary>
        /// <param name="items"></param>
        /// <param name="config"></param>
        public RaceSetService(string[] items, Models2.ConfigurationRecord config)
        {
            dataItems = items;
            configuration = config;
        }
        #endregion

        #region 获取实体对象
        /// <summary>
        /// Direct pass-through to the repository's GetRace with the given id.
        /// </summary>
        public Models2.AccountRecord2 GetCriteria(string id)
        {
            return raceRepository.GetRace(id);
        }
        #endregion
        #region 搜索试题集信息
        /// <summary>
        /// 搜索试题集信息
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        public DataSet QueryResults(Models2.AccountRecord2 record)
        {
            string strOrderBy = TextCodec.DecodeBase64("cgBzAC4AUgBhAGMAZQBTAGUAdABJAEQALABkAHQALgBEAGkAZgBmAGkAYwB1AGwAdAB5AEkARAAsAGQAdAAuAEQAaQBmAGYAaQBjAHUAbAB0AHkATgBhAG0AZQAsAHIAcwAuAFEAdQBlAHMAdABpAG8AbgBDAG8AdQBuAHQALAByAHMALgBQAGEAcwBzAEMAbwB1AG4AdAAsAHIAcwAuAFIAYQBjAGUAVABpAG0AZQBDAG8AdQBuAHQALAByAHMALgBSAGEAYwBlAEcAZQB0AFMAYwBvAHIAZQAsAHIAcwAuAEMAYQBuAFIAYQBjAGUAQwBvAHUAbgB0ACwAcgBzAC4AQwBvAHMAdABOAGUAdABNAG8AbgBlAHkA");
            // The parameter name is appended after the decoded table expression, so the subject
            // filter compares against a bound value and the subject value never enters the SQL
            // text.
            string strTable = TextCodec.DecodeBase64("UwBOAFAAXwBSAGEAYwBlAFMAZQB0ACAAcgBzACAAcgBpAGcAaAB0ACAAagBvAGkAbgAgAFMATgBEAF8ARABpAGYAZgBpAGMAdQBsAHQAeQAgAGQAdAAgAG8AbgAgAHIAcwAuAEQAaQBmAGYAaQBjAHUAbAB0AHkASQBEAD0AZAB0AC4ARABpAGYAZgBpAGMAdQBsAHQAeQBJAEQAIAAgAGEAbgBkACAAcgBzAC4AUwB1AGIAagBlAGMAdABJAEQAPQA=") + "@SubjectId";
            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@SubjectId", (object)record.SubjectId ?? DBNull.Value)
            };
            // Final text order is decoded prefix, column list, decoded separator, then table
            // expression. It is sent to FetchRaceDataSet with the single parameter.
            return raceRepository.FetchRaceDataSet(TextCodec.DecodeBase64("") + strOrderBy + TextCodec.DecodeBase64("IABmAHIAbwBtACAA") + strTable, parameters);
        }
        #endregion
    }
}
