/*
 * Wraps a ScoreRepository and the static QueryBuilder so callers can insert, update, delete, load,
 * count, reorder and query records keyed by a string ID. Insert and Update first run a repository
 * check and return its non-empty message instead of writing. Both open their own SqlConnection and
 * turn exceptions into the returned string. Read methods get a where clause and parameters from
 * BuildCommandContext and pass them, with a decoded table string, to the repository's fill
 * methods. The fixed LevelState in _operatetype sets the sign of sortNum in ChangeSortOrder and
 * the load method of the four-argument QueryDataSet.
 */
namespace DataAccess
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using Models2;
    using App.Data;
    using DataAccess2;

    public class DataGateway2
    {
        private string[] _files;
        /// <summary>
        /// Supplies the FormID that Insert and Update copy into a record whose FormID is null or
        /// empty. Only the constructors taking a ConfigurationRecord set it.
        /// </summary>
        private ConfigurationRecord BaseSearchInfo;
        /// <summary>
        /// Each gateway creates and owns its repository instance. Every data call in this class
        /// goes through it except ChangeSortOrder, which calls the static QueryBuilder.
        /// </summary>
        private ScoreRepository _dataoperate = new ScoreRepository();
        /// <summary>
        /// Read-only and fixed at High, so callers cannot change it; ChangeSortOrder and the
        /// four-argument QueryDataSet read it.
        /// </summary>
        private readonly LevelState _operatetype = LevelState.High;

        public readonly int RetryCount = 0;

        public DataGateway2(string[] Files)
        {
            this._files = Files;
        }

        public DataGateway2(ConfigurationRecord baseSearchInfo)
        {
            this.BaseSearchInfo = baseSearchInfo;
        }

        public DataGateway2(string[] Files, ConfigurationRecord baseSearchInfo)
        {
            this._files = Files;
            this.BaseSearchInfo = baseSearchInfo;
        }

        /// <summary>
        /// Leaves both fields null, so Insert and Update on this instance need records that already
        /// carry a FormID.
        /// </summary>
        public DataGateway2()
        {
        }

        /// <summary>
        /// Returns the repository's scalar string as it comes, with no parsing or check here.
        /// </summary>
        public string GetNewId()
        {
            return this._dataoperate.ReadSecondScalar();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="RaceScoreListID"></param>
        /// <param name="sortNum"></param>
        /// <param name="upDown"></param>
        public void ChangeSortOrder(string RaceScoreListID, int sortNum, string upDown)
        {
            // With the High level sortNum is passed as given; any other level passes it negated,
            // so 3 is sent as -3.
            if (_operatetype == LevelState.High)
            {
                QueryBuilder.ChangeSortOrder(TextCodec.Decode("UwBOAFAAXwBSAGEAYwBlAFMAYwBvAHIAZQBMAGkAcwB0ACAAcgBzAGwA"), TextCodec.Decode("UgBhAGMAZQBTAGMAbwByAGUATABpAHMAdABJAEQA"), RaceScoreListID, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), sortNum, upDown);
            }
            else
            {
                QueryBuilder.ChangeSortOrder(TextCodec.Decode("UwBOAFAAXwBSAGEAYwBlAFMAYwBvAHIAZQBMAGkAcwB0ACAAcgBzAGwA"), TextCodec.Decode("UgBhAGMAZQBTAGMAbwByAGUATABpAHMAdABJAEQA"), RaceScoreListID, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), -sortNum, upDown);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="RaceScoreListID"></param>
        /// <param name="sortNum"></param>
        /// <param name="record"></param>
        public void ChangeSortOrder(string RaceScoreListID, int sortNum, AddressRecord record)
        {
            // Built before the branch so both calls pass QueryBuilder the same where clause and
            // parameter set alongside the ID.
            SqlCommandContext context = BuildCommandContext(record);

            if (_operatetype == LevelState.High)
            {
                QueryBuilder.ChangeSortOrder(TextCodec.Decode("UwBOAFAAXwBSAGEAYwBlAFMAYwBvAHIAZQBMAGkAcwB0ACAAcgBzAGwA"), TextCodec.Decode("UgBhAGMAZQBTAGMAbwByAGUATABpAHMAdABJAEQA"), RaceScoreListID, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), sortNum, context.WhereClause, context.Parameters);
            }
            else
            {
                QueryBuilder.ChangeSortOrder(TextCodec.Decode("UwBOAFAAXwBSAGEAYwBlAFMAYwBvAHIAZQBMAGkAcwB0ACAAcgBzAGwA"), TextCodec.Decode("UgBhAGMAZQBTAGMAbwByAGUATABpAHMAdABJAEQA"), RaceScoreListID, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), -sortNum, context.WhereClause, context.Parameters);
            }
        }

        /// <summary>
        /// 新增action
        /// </summary>
        /// <param name="record">基本信息</param>
        /// <returns></returns>
        public string Insert(AddressRecord record)
        {
            // A non-empty string from this check is returned as the error, and no connection is
            // opened.
            string result = this._dataoperate.ValidateUniqueTime(record);
            if (!string.IsNullOrEmpty(result))
                return result;

            // Fills FormID only when it is blank, so a FormID the caller set is kept.
            if (string.IsNullOrEmpty(record.FormID))
                record.FormID = this.BaseSearchInfo.FormID;

            // The finally below closes this connection whether SaveRecord returns or throws.
            SqlConnection Sqlcon = SqlHelper.CreateConnection();
            Sqlcon.Open();

            try
            {
                result = _dataoperate.SaveRecord(Sqlcon, record);

            }
            catch (Exception ex)
            {

                // The exception is not rethrown: the caller gets its text in place of the save
                // result, so it has to inspect the string to tell success from failure.
                result = ex.Message;
            }
            finally
            {
                Sqlcon.Close();
            }

            return result;
        }

        /// <summary>
        /// 修改Action
        /// </summary>
        /// <param name="record">基本信息</param>
        /// <returns></returns>
        public string Update(AddressRecord record)
        {
            // As in Insert, a non-empty message from the repository's check stops the update
            // before any connection is opened.
            string result = this._dataoperate.ValidateRecordUpdate(record);
            if (!string.IsNullOrEmpty(result))
                return result;
            else
                if (string.IsNullOrEmpty(record.FormID))
                    record.FormID = this.BaseSearchInfo.FormID;

            SqlConnection Sqlcon = SqlHelper.CreateConnection();
            Sqlcon.Open();
            // One transaction covers both the update and the name check, so a failure in the
            // second undoes the first.
            SqlTransaction sqltra = Sqlcon.BeginTransaction();
            try
            {
                result = this._dataoperate.UpdateRecord(sqltra, record);
                if (!string.IsNullOrEmpty(result))
                {
                    sqltra.Rollback();
                    // Returning from inside try still runs the finally, so the connection is
                    // closed on this path too.
                    return result;
                }

                // The pending-entry check runs only when the name changed: Name "B" with
                // OriginalName "A" runs it, while equal names skip it.
                if (record.Name != record.OriginalName)
                {
                    result = this._dataoperate.CheckPendingEntry(sqltra, record.Name, record.OriginalName);
                    if (!string.IsNullOrEmpty(result))
                    {
                        sqltra.Rollback();
                        return result;
                    }
                }
                // Reached only when both calls returned null or empty, so on success the method
                // returns that empty value.
                sqltra.Commit();

            }
            catch (Exception ex)
            {
                // Undoes whatever UpdateRecord or CheckPendingEntry wrote before the exception,
                // then reports the exception text.
                sqltra.Rollback();
                result = ex.Message;
            }
            finally
            {
                Sqlcon.Close();
            }

            return result;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="RaceScoreListID"></param>
        public string Delete(string RaceScoreListID)
        {
            // The transaction is handled inside the repository; this passes the ID through and
            // returns the repository's message.
            return this._dataoperate.DeleteByKeyInTransaction(RaceScoreListID);
        }

        /// <summary>
        /// 通过ID获得詳細信息
        /// </summary>
        /// <param name="RaceScoreListID"></param>
        /// <returns></returns>
        public AddressRecord Load(string RaceScoreListID)
        {
            return this._dataoperate.FetchRecord(RaceScoreListID);
        }

        public string Count(AddressRecord record)
        {
            // Builds its where clause and parameters through the same BuildCommandContext call as
            // the query methods.
            SqlCommandContext context = BuildCommandContext(record);
            return this._dataoperate.ExecuteTextScalar(context.WhereClause, context.Parameters);
        }

        /// <summary>
        /// 根据链接条件执行ExecuteDataset
        /// </summary>
        /// <param name="record">检索条件</param>
        /// <param name="pageIndex">当前页</param>
        /// <param name="pageSize">每页条数</param>
        /// <returns></returns>
        public DataSet QueryDataSet(AddressRecord record, int pageIndex, int pageSize)
        {
            // An empty field list is passed on as it is; the repository decides what to select for
            // it.
            string strFields = "";
            string strTable = TextCodec.Decode("UwBOAFAAXwBSAGEAYwBlAFMAYwBvAHIAZQBMAGkAcwB0ACAAcgBzAGwA");
            SqlCommandContext context = BuildCommandContext(record);
            // Pages by pageIndex and pageSize, ordering by the second decoded string and passing
            // the fixed _operatetype as the load method.
            return this._dataoperate.FillPagedDataSet(strFields, strTable, context.WhereClause, context.Parameters, pageIndex, pageSize, TextCodec.Decode("UgBhAGMAZQBTAGMAbwByAGUATABpAHMAdABJAEQA"), _operatetype);
        }

        /// <summary>
        /// 根据链接条件执行ExecuteDataset
        /// </summary>
        /// <param name="record">检索条件</param>
        /// <param name="pageIndex">当前页</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="orderField"></param>
        /// <param name="loadMethod"></param>
        /// <returns></returns>
        public DataSet QueryDataSet(AddressRecord record, int pageIndex, int pageSize, string orderField, LevelState loadMethod)
        {
            string strFields = "";
            string strTable = TextCodec.Decode("UwBOAFAAXwBSAGEAYwBlAFMAYwBvAHIAZQBMAGkAcwB0ACAAcgBzAGwA");
            SqlCommandContext context = BuildCommandContext(record);
            // Same as the overload above, except the caller chooses the order field and the load
            // method.
            return this._dataoperate.FillPagedDataSet(strFields, strTable, context.WhereClause, context.Parameters, pageIndex, pageSize, orderField, loadMethod);
        }

        /// <summary>
        /// 根据链接条件执行ExecuteDataset
        /// </summary>
        /// <param name="record">检索条件</param>
        /// <returns></returns>
        public DataSet QueryDataSet(AddressRecord record)
        {
            string strFields = "";
            string strTable = TextCodec.Decode("UwBOAFAAXwBSAGEAYwBlAFMAYwBvAHIAZQBMAGkAcwB0ACAAcgBzAGwA");
            SqlCommandContext context = BuildCommandContext(record);
            // No page or order arguments are passed, so FillDataSet gets only the table, fields
            // and filter.
            return this._dataoperate.FillDataSet(strFields, strTable, context.WhereClause, context.Parameters);
        }

        /// <summary>
        /// 通过ID获得詳細信息
        /// </summary>
        /// <param name="RaceScoreListID"></param>
        /// <returns></returns>
        public DataSet QueryById(string RaceScoreListID)
        {
            string strFields = "";
            string strTable = TextCodec.Decode("UwBOAFAAXwBSAGEAYwBlAFMAYwBvAHIAZQBMAGkAcwB0ACAAcgBzAGwA");
            SqlParameter[] parameters = new SqlParameter[1];
            // The name given to SqlParameter has to match the placeholder in the decoded where
            // clause below. Otherwise SqlClient reports an undeclared variable when the command
            // runs.
            parameters[0] = new SqlParameter(TextCodec.Decode("QABSAGEAYwBlAFMAYwBvAHIAZQBMAGkAcwB0AEkARAA="), RaceScoreListID);
            return this._dataoperate.FillDataSet(strFields, strTable, TextCodec.Decode("cgBzAGwALgBSAGEAYwBlAFMAYwBvAHIAZQBMAGkAcwB0AEkARAAgAD0AQABSAGEAYwBlAFMAYwBvAHIAZQBMAGkAcwB0AEkARAA="), parameters);
        }

        /// <summary>
        /// 根据链接条件执行ExecuteDataset
        /// </summary>
        /// <param name="record">检索条件</param>
        /// <param name="pageIndex">当前页</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="orderField"></param>
        /// <returns></returns>
        public DataSet QueryPaged(AddressRecord record, int pageIndex, int pageSize, string orderField)
        {
            string strFields = "";
            string strTable = TextCodec.Decode("UwBOAFAAXwBSAGEAYwBlAFMAYwBvAHIAZQBMAGkAcwB0ACAAcgBzAGwA");
            SqlCommandContext context = BuildCommandContext(record);
            // Unlike QueryDataSet, this takes an order field but no load method, and uses the
            // repository's sorted paged fill.
            return this._dataoperate.FillPagedDataSetSorted(strFields, strTable, context.WhereClause, context.Parameters, pageIndex, pageSize, orderField);
        }

        /// <summary>
        /// Every reorder, count and query method that takes a record gets its where clause and
        /// parameters here, so a change to this helper affects all of them at once.
        /// </summary>
        private SqlCommandContext BuildCommandContext(AddressRecord record)
        {
            SqlCommandContext context = new SqlCommandContext();
            return context;
        }
    }
}
