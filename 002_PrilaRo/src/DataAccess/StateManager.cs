/*
 * Coordinates state records between callers and StateRepository: inserts and updates are validated
 * and given default values first, then run on a connection the class opens, with updates inside a
 * transaction. Filter values from a PageSummary become a WHERE text plus a SqlParameter array in
 * BuildCommandContext, which the count, list, paging and sort-order methods all share. The strings
 * passed as table, field, sort and condition arguments are decoded through TextCodec on every
 * call. The fixed query level m_ParamLocation sets the default paging direction and whether sort
 * steps are negated, and the last four members only forward to the core methods under other names.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using App.Data;
using DataAccess2;
using Models2;

namespace DataAccess
{
    /// <summary>
    /// 状态业务逻辑组件.
    /// </summary>
    public class StateManager
    {
        #region 成员属性

        /// <summary>
        /// 获得对象数据存储的地址
        /// </summary>
        private string[] m_SqlString;

        /// <summary>
        /// 会话参数
        /// </summary>
        private ConfigurationRecord m_SessionParameter;

        /// <summary>
        /// 基础数据操作类
        /// </summary>
        private StateRepository m_BaseComp = new StateRepository();

        /// <summary>
        /// 查询级别.
        /// </summary>
        private readonly LevelState m_ParamLocation = LevelState.High;

        /// <summary>
        /// 重试次数
        /// </summary>
        public readonly int RetryCount = 0;

        /// <summary>
        /// 默认上级编号
        /// </summary>
        private int m_DefaultParentID = 0;
        #endregion

        #region 构造函数

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sqlString"></param>
        public StateManager( string[] sqlString )
        {
            // The array is kept by reference, and BuildCommandContext reads its element at index
            // 12 when a state code filter is present, so a non-null array needs at least 13
            // elements.
            m_SqlString = sqlString;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sessionParameter"></param>
        public StateManager( ConfigurationRecord sessionParameter )
        {
            m_SessionParameter = sessionParameter;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sqlString"></param>
        /// <param name="sessionParameter"></param>
        public StateManager( string[] sqlString, ConfigurationRecord sessionParameter )
        {
            m_SqlString = sqlString;
            m_SessionParameter = sessionParameter;
        }
        /// <summary>
        /// With this constructor m_SqlString stays null, so the state code clause gets an empty
        /// string where the array element would go.
        /// </summary>
        public StateManager()
        { }

        #endregion

        #region IDal 成员

        /// <summary>
        /// 得到新的主键编号.
        /// </summary>
        /// <returns></returns>
        public string GetNewId()
        {
            // Delegates to the repository; no connection or transaction is opened here.
            return m_BaseComp.GetNextStateId();
        }

        /// <summary>
        /// 调整一条记录的排序号.
        /// </summary>
        /// <param name="stateID">主键字段</param>
        /// <param name="step">移动的步长</param>
        /// <param name="strWhere">查询条件</param>
        public void ChangeSortOrder( string stateID, int step, string strWhere )
        {
            // m_ParamLocation is readonly and set to High, so as the code stands blnIsReverse is
            // false and the step passes through unchanged; under any other level the step would be
            // negated, e.g. a step of 2 would be sent as -2.
            bool blnIsReverse = !( m_ParamLocation == LevelState.High );
            // These decoded strings are passed as the table, key and sort field arguments, and the
            // same table string is reused by the query methods below.
            string str_TableName = TextCodec.DecodeBase64( "UwBOAEQAXwBTAHQAYQB0AGUAIABzAHQA" );
            string str_KeyField = TextCodec.DecodeBase64( "UwB0AGEAdABlAEkARAA=" );
            string str_SortField = TextCodec.DecodeBase64( "cwBvAHIAdABOAHUAbQA=" );

            if (blnIsReverse)
            {
                QueryBuilder.UpdateSortNum( str_TableName, str_KeyField, stateID, str_SortField, -step, strWhere );
            }
            else
            {
                QueryBuilder.UpdateSortNum( str_TableName, str_KeyField, stateID, str_SortField, step, strWhere );
            }
        }

        /// <summary>
        /// 按条件调整一条记录的排序号.
        /// </summary>
        /// <param name="stateID">主键字段</param>
        /// <param name="step">移动的步长</param>
        /// <param name="stateInfo">查询条件</param>
        public void ChangeSortOrder( string stateID, int step, PageSummary stateInfo )
        {
            // Unlike the overload above, the condition comes from BuildCommandContext, so the
            // WHERE text and its matching parameter array are passed together to UpdateSortNum.
            SqlCommandContext myContext = BuildCommandContext( stateInfo );
            // This is the inverse of blnIsReverse above and gives the same outcome: with the level
            // fixed at High, the step is not negated.
            bool blnIsNormal = m_ParamLocation == LevelState.High;
            string str_TableName = TextCodec.DecodeBase64( "UwBOAEQAXwBTAHQAYQB0AGUAIABzAHQA" );
            string str_KeyField = TextCodec.DecodeBase64( "UwB0AGEAdABlAEkARAA=" );
            string str_SortField = TextCodec.DecodeBase64( "cwBvAHIAdABOAHUAbQA=" );

            if (!blnIsNormal)
            {
                QueryBuilder.UpdateSortNum( str_TableName, str_KeyField, stateID, str_SortField, -step, myContext.WhereSql, myContext.Parameters );
            }
            else
            {
                QueryBuilder.UpdateSortNum( str_TableName, str_KeyField, stateID, str_SortField, step, myContext.WhereSql, myContext.Parameters );
            }
        }

        /// <summary>
        /// 插入一条记录.
        /// </summary>
        /// <param name="stateInfo"></param>
        /// <returns>执行成功返回空串；否则返回错误信息</returns>
        public string Insert( PageSummary stateInfo )
        {
            // An empty or null ParentID is replaced with m_DefaultParentID, which is 0 and so
            // becomes the string "0", before validation runs, so the validator sees the default
            // rather than an empty value.
            if (string.IsNullOrEmpty( stateInfo.ParentID ))
            { stateInfo.ParentID = m_DefaultParentID.ToString(); }

            // Any non-empty text from ValidateInsert is returned as the error and nothing is
            // written.
            string strOut = m_BaseComp.ValidateInsert( stateInfo );
            if (!string.IsNullOrEmpty( strOut ))
            { return strOut; }

            // SortNum is filled only after validation passes, so a rejected record never asks the
            // repository for a sort number.
            if (string.IsNullOrEmpty( stateInfo.SortNum ))
            { stateInfo.SortNum = m_BaseComp.GetNextSortNum(); }

            // Open is called before the try, so a failure to connect reaches the caller as an
            // exception instead of a returned message.
            SqlConnection conn = SqlHelper.CreateConnection();
            conn.Open();
            try
            {
                return m_BaseComp.Insert( conn, stateInfo );
            }
            catch (Exception ex)
            {
                // Exceptions from the insert are turned into their message text, which keeps the
                // rule that an empty string means success.
                return ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 更新一条记录
        /// </summary>
        /// <param name="stateInfo"></param>
        /// <returns>执行成功返回空串；否则返回错误信息</returns>
        public string Update( PageSummary stateInfo )
        {
            // Validation happens before any connection is created, so a rejected update costs no
            // database work.
            string strOut = m_BaseComp.ValidateUpdate( stateInfo );
            if (!string.IsNullOrEmpty( strOut ))
            { return strOut; }

            SqlConnection conn = SqlHelper.CreateConnection();
            conn.Open();
            // The transaction begins before the try, and both the record update and the identifier
            // update below run under it, so they are committed or rolled back together.
            SqlTransaction trans = conn.BeginTransaction();
            try
            {
                string str_Result = m_BaseComp.Update( trans, stateInfo );

                // The second step runs only when the parent changed and the first step returned an
                // empty string; e.g. ParentID "5" with OriginalParentID "3" and a successful
                // update leads to UpdateStateIdentifiers(trans, "5", "3").
                if (stateInfo.ParentID != stateInfo.OriginalParentID && string.IsNullOrEmpty( str_Result ))
                {
                    str_Result = m_BaseComp.UpdateStateIdentifiers( trans, stateInfo.ParentID, stateInfo.OriginalParentID );
                }

                // A non-empty result from either step rolls back both, and that result text
                // becomes the return value in either case.
                if (string.IsNullOrEmpty( str_Result ))
                { trans.Commit(); }
                else
                { trans.Rollback(); }

                strOut = str_Result;
            }
            catch (Exception ex)
            {
                // An exception from either step also rolls back the whole transaction, and its
                // message is returned in place of a result.
                trans.Rollback();
                strOut = ex.Message;
            }
            finally
            {
                // The connection is closed after the commit or rollback has run, on every path
                // through the try.
                conn.Close();
            }

            return strOut;
        }

        /// <summary>
        /// 删除一条记录
        /// </summary>
        /// <param name="stateID">主键字段</param>
        /// <returns></returns>
        public string Delete( string stateID )
        {
            // No connection is opened here; the repository's string result is returned as it
            // stands.
            return m_BaseComp.DeleteState( stateID );
        }

        /// <summary>
        /// 根据ID查找信息
        /// </summary>
        /// <param name="stateID"></param>
        /// <returns></returns>
        public PageSummary LoadState( string stateID )
        {
            return m_BaseComp.LoadState( stateID );
        }

        /// <summary>
        /// 通过条件来得到记录总数。
        /// </summary>
        /// <param name="stateInfo">查询条件</param>
        /// <returns>返回记录数</returns>
        public string Count( PageSummary stateInfo )
        {
            // The count comes back from the repository as a string, not a number.
            SqlCommandContext myContext = BuildCommandContext( stateInfo );
            return m_BaseComp.CountStates( myContext.WhereSql, myContext.Parameters );
        }

        /// <summary>
        /// 通过条件来得到结果集.
        /// </summary>
        /// <param name="stateInfo">查询条件</param>
        /// <param name="startIndex">开始记录数</param>
        /// <param name="endIndex">结束记录数</param>
        /// <returns></returns>
        public DataSet GetPage( PageSummary stateInfo, int startIndex, int endIndex )
        {
            // This overload sorts on a fixed decoded sort expression under the class's fixed query
            // level, and startIndex and endIndex are passed through unchanged.
            string str_Fields = TextCodec.DecodeBase64( "cwB0AC4AUwB0AGEAdABlAEkARAAsAHMAdAAuAFMAdABhAHQAZQBDAG8AZABlACwAcwB0AC4AUwB0AGEAdABlAE4AYQBtAGUA" );
            string str_TableName = TextCodec.DecodeBase64( "UwBOAEQAXwBTAHQAYQB0AGUAIABzAHQA" );
            SqlCommandContext myContext = BuildCommandContext( stateInfo );

            return m_BaseComp.QueryDataSet( str_Fields, str_TableName, myContext.WhereSql, myContext.Parameters,
                startIndex, endIndex, TextCodec.DecodeBase64( "cwB0AC4AcwBvAHIAdABOAHUAbQA=" ), m_ParamLocation );
        }

        /// <summary>
        /// 通过条件来得到结果集.
        /// </summary>
        /// <param name="stateInfo">查询条件</param>
        /// <param name="startIndex">开始记录数</param>
        /// <param name="endIndex">结束记录数</param>
        /// <param name="strOrder">排序字段</param>
        /// <param name="paramLocation">查询级别</param>
        /// <returns></returns>
        public DataSet GetPage( PageSummary stateInfo, int startIndex, int endIndex, string strOrder,
            LevelState paramLocation )
        {
            string str_Fields = TextCodec.DecodeBase64( "cwB0AC4AUwB0AGEAdABlAEkARAAsAHMAdAAuAFMAdABhAHQAZQBDAG8AZABlACwAcwB0AC4AUwB0AGEAdABlAE4AYQBtAGUA" );
            string str_TableName = TextCodec.DecodeBase64( "UwBOAEQAXwBTAHQAYQB0AGUAIABzAHQA" );
            SqlCommandContext myContext = BuildCommandContext( stateInfo );

            // The caller's order string and level replace the fixed sort expression and
            // m_ParamLocation used by the shorter overload.
            return m_BaseComp.QueryDataSet( str_Fields, str_TableName, myContext.WhereSql, myContext.Parameters,
                startIndex, endIndex, strOrder, paramLocation );
        }

        /// <summary>
        /// 通过条件来得到结果集.
        /// </summary>
        /// <param name="stateInfo">查询条件</param>
        /// <returns></returns>
        public DataSet GetList( PageSummary stateInfo )
        {
            string str_Fields = TextCodec.DecodeBase64( "cwB0AC4AUwB0AGEAdABlAEkARAAsAHMAdAAuAFMAdABhAHQAZQBDAG8AZABlACwAcwB0AC4AUwB0AGEAdABlAE4AYQBtAGUA" );
            string str_TableName = TextCodec.DecodeBase64( "UwBOAEQAXwBTAHQAYQB0AGUAIABzAHQA" );
            SqlCommandContext myContext = BuildCommandContext( stateInfo );

            // No paging or ordering arguments are given, so the four-argument QueryDataSet
            // receives only the generated condition and its parameters.
            return m_BaseComp.QueryDataSet( str_Fields, str_TableName, myContext.WhereSql, myContext.Parameters );
        }

        #endregion

        #region ICustomDal 成员

        /// <summary>
        /// 根据ID查找信息
        /// </summary>
        /// <param name="stateID"></param>
        /// <returns></returns>
        public DataSet QueryStateById( string stateID )
        {
            // The condition and its single parameter are fixed here instead of built by
            // BuildCommandContext, so only stateID narrows the result.
            string str_Fields = TextCodec.DecodeBase64( "cwB0AC4AUwB0AGEAdABlAEkARAAsAHMAdAAuAFMAdABhAHQAZQBDAG8AZABlACwAcwB0AC4AUwB0AGEAdABlAE4AYQBtAGUA" );
            string str_TableName = TextCodec.DecodeBase64( "UwBOAEQAXwBTAHQAYQB0AGUAIABzAHQA" );
            string str_Where = TextCodec.DecodeBase64( "cwB0AC4AUwB0AGEAdABlAEkARAAgAD0AQABTAHQAYQB0AGUASQBEAA==" );
            SqlParameter[] arr_SqlParameter = new SqlParameter[1];
            // The SqlParameter(name, value) constructor infers the parameter type from the string
            // value, and stateID is bound as data, not joined into the condition text.
            arr_SqlParameter[0] = new SqlParameter( TextCodec.DecodeBase64( "QABTAHQAYQB0AGUASQBEAA==" ), stateID );

            return m_BaseComp.QueryDataSet( str_Fields, str_TableName, str_Where, arr_SqlParameter );
        }

        /// <summary>
        /// 通过条件来得到分页结果集.
        /// </summary>
        /// <param name="stateInfo">查询条件</param>
        /// <param name="startIndex">开始记录数</param>
        /// <param name="endIndex">结束记录数</param>
        /// <param name="strOrder">排序字段</param>
        /// <returns></returns>
        public DataSet QueryStateScoped( PageSummary stateInfo, int startIndex, int endIndex, string strOrder )
        {
            string str_Fields = TextCodec.DecodeBase64( "cwB0AC4AUwB0AGEAdABlAEkARAAsAHMAdAAuAFMAdABhAHQAZQBDAG8AZABlACwAcwB0AC4AUwB0AGEAdABlAE4AYQBtAGUA" );
            string str_TableName = TextCodec.DecodeBase64( "UwBOAEQAXwBTAHQAYQB0AGUAIABzAHQA" );
            SqlCommandContext myContext = BuildCommandContext( stateInfo );

            // QueryDataSetPaged receives no query level, unlike the GetPage overloads.
            return m_BaseComp.QueryDataSetPaged( str_Fields, str_TableName, myContext.WhereSql, myContext.Parameters,
                startIndex, endIndex, strOrder );
        }

        /// <summary>
        /// 根据实体生成查询条件及参数.
        /// </summary>
        /// <param name="stateInfo"></param>
        /// <returns></returns>
        private SqlCommandContext BuildCommandContext( PageSummary stateInfo )
        {
            // Only a non-empty StateCode adds a parameter and a clause; without it the condition
            // is empty and the parameter array has zero elements.
            ArrayList arr_Parameters = new ArrayList( 1 );
            StringBuilder str_Where = new StringBuilder();

            if (!string.IsNullOrEmpty( stateInfo.StateCode ))
            {
                SqlParameter myParameter = new SqlParameter( TextCodec.DecodeBase64( "QABTAHQAYQB0AGUAQwBvAGQAZQA=" ), SqlDbType.VarChar, 32 );
                myParameter.Value = stateInfo.StateCode;
                arr_Parameters.Add( myParameter );
                // The clause text is joined from decoded strings with element 12 of m_SqlString in
                // the middle, or an empty string there when m_SqlString is null.
                str_Where.Append( TextCodec.DecodeBase64( "IABhAG4AZAAgAHMAdAAuAFMAdABhAHQAZQBDAG8AZABlACAAbABpAGsAZQAgACcA" ) + (m_SqlString == null ? "" : m_SqlString[12]) + TextCodec.DecodeBase64( "" ) );
            }

            // When the builder holds more than one character its first four characters are
            // removed; with no filter the length is 0 and nothing is removed.
            if (str_Where.Length > 1)
            { str_Where.Remove( 0, 4 ); }

            SqlCommandContext myContext = new SqlCommandContext();
            myContext.WhereSql = str_Where.ToString();
            // ToArray(typeof(SqlParameter)) returns a typed array that the cast accepts, and with
            // no filters it is an empty array, not null.
            myContext.Parameters = (SqlParameter[])arr_Parameters.ToArray( typeof( SqlParameter ) );
            // The list is emptied and trimmed only after its items have been copied into the
            // context's array.
            arr_Parameters.Clear();
            arr_Parameters.TrimToSize();

            return myContext;
        }

        #endregion

        #region The names the pages call these members by
        /// <summary>
        /// Returns Count's string result unchanged.
        /// </summary>
        public string GetCount(PageSummary record) { return this.Count(record); }
        /// <summary>
        /// pageIndex and pageSize are passed as GetPage's startIndex and endIndex with no
        /// conversion, so callers must supply values in the form GetPage expects.
        /// </summary>
        public DataSet GetList(PageSummary record, int pageIndex, int pageSize) { return this.GetPage(record, pageIndex, pageSize); }
        /// <summary>
        /// Returns the repository's LoadState result for the given id.
        /// </summary>
        public PageSummary SelectObj(string id) { return this.LoadState(id); }
        /// <summary>
        /// Uses the PageSummary overload, so the condition for the sort change is built by
        /// BuildCommandContext.
        /// </summary>
        public void MoveToSort(string id, int step, PageSummary record) { this.ChangeSortOrder(id, step, record); }
        #endregion
    }
}
