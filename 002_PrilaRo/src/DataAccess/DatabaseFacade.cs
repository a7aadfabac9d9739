/*
 * Offers insert, update, delete, load, count, sort-order and DataSet queries for one entity type
 * by delegating to a repository and a static query builder. Constructors store optional column
 * names and a configuration record, whose UserId fills a blank UserId before insert or update.
 * Most query methods first build a command context and pass its command text and parameters on,
 * together with encoded names that are decoded at each call. Update runs its steps in one
 * transaction that commits only when every step returns an empty message. Insert and Update report
 * failures, including caught exception messages, as returned strings rather than throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;


namespace  DataAccess
{
	/// <summary>
	/// 基于SqlServer数据库的操作类
	/// </summary>	
	public class DatabaseFacade
	{
        private string[] strColumnName;
        /// <summary>
        /// Stays null unless a constructor taking a configuration record sets it; Insert and Update
        /// read its UserId only when the entity's own UserId is empty.
        /// </summary>
        private Models2.ConfigurationRecord userEntity = null;
        /// <summary>
        /// Each facade instance creates its own repository, which does all validation and SQL work.
        /// </summary>
        private DataAccess2.UserMarkingQuestionTypeRepository repository = new DataAccess2.UserMarkingQuestionTypeRepository();

        /// <summary>
        /// Fixed at High, so it picks the branch taken in ChangeSortOrder and is the level passed
        /// by the first paged QueryDataSet overload.
        /// </summary>
        private readonly App.Data.LevelState levelState =
            App.Data.LevelState.High;
        /// <summary>
        /// Every constructor leaves this at zero.
        /// </summary>
        public readonly int ResultOffset = 0;
        
		public DatabaseFacade(string[] ColumnName)
		{
			strColumnName = ColumnName;
		}
        public DatabaseFacade(Models2.ConfigurationRecord _UserEntity)
		{
            ResultOffset = 0;
            userEntity = _UserEntity;
		}
        public DatabaseFacade(string[] ColumnName, Models2.ConfigurationRecord _UserEntity)
        {
            ResultOffset = 0;
            strColumnName = ColumnName;
            userEntity = _UserEntity;
        }
        public DatabaseFacade()
        {
            ResultOffset = 0;
        }
        public string GetNextId()
        {
            return repository.GetNextId();
        }

        /// <summary>
        /// At level High the sort number is passed unchanged; at any other level it is negated, so
        /// 3 would become -3. Table, key and sort-column names are identical in both branches.
        /// </summary>
        public void ChangeSortOrder(string strOpType, int intSortNum, string strRemark)
        {
            if (levelState == App.Data.LevelState.High)
            {
                App.Data.QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcgB1AHEA"),
                    TextCodec.DecodeBase64("SQBEAA=="),
                    strOpType, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), intSortNum, strRemark);              
            }
            else
            {
                App.Data.QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcgB1AHEA"),
                    TextCodec.DecodeBase64("SQBEAA=="),
                    strOpType, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -intSortNum, strRemark);
            }
        }

        /// <summary>
        /// Same sign rule as the overload above, but it also forwards command text and parameters
        /// built from the entity.
        /// </summary>
        public void ChangeSortOrder(string strOpType, int intSortNum, Models2.TextPair _UserManarkingQuestion)
        {
            App.Data.SqlCommandContext _DbInfo = CreateCommandContext(_UserManarkingQuestion);
            if (levelState == App.Data.LevelState.High)
            {
                App.Data.QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcgB1AHEA"),
                    TextCodec.DecodeBase64("SQBEAA=="),
                    strOpType, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), intSortNum, _DbInfo.CommandText, _DbInfo.Parameters);
            }
            else
            {
                App.Data.QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcgB1AHEA"),
                    TextCodec.DecodeBase64("SQBEAA=="),
                    strOpType, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -intSortNum, _DbInfo.CommandText, _DbInfo.Parameters);
            }
        }

        #region 增加方法
		/// <summary>
		/// Validation runs first; a non-empty message such as a failed field check is returned at
		/// once and nothing is written.
		/// </summary>
		public string Insert(Models2.TextPair  _UserManarkingQuestion)
		{
			string strResult = repository.ValidateInsert(_UserManarkingQuestion);
			if(!string.IsNullOrEmpty(strResult))
			{
				return strResult;
			}
			if( string.IsNullOrEmpty(_UserManarkingQuestion.UserId) )
			{
                _UserManarkingQuestion.UserId =  userEntity.UserId ;
			}
            // The using block disposes the connection even when the save throws; the exception
            // text becomes the return value.
            using (SqlConnection conn = App.Data.SqlHelper.CreateConnection())
			{
                conn.Open();
                try
                {
                    return repository.SaveQuestionType(conn, _UserManarkingQuestion);
                }
                catch (Exception Ex)
				{						
					return Ex.Message;
				}
			}
		}
        #endregion

        #region 修改方法
        /// <summary>
        /// Returns an empty string only when validation, the update and any follow-up delete all
        /// return empty messages.
        /// </summary>
        public string Update(Models2.TextPair  _UserManarkingQuestion)
		{
			string strResult = repository.ValidateUpdate(_UserManarkingQuestion);
			if(!string.IsNullOrEmpty(strResult))
			{
				return strResult;
			}
			if( string.IsNullOrEmpty(_UserManarkingQuestion.UserId) )
			{
                _UserManarkingQuestion.UserId = userEntity.UserId;
			}
            using (SqlConnection conn = App.Data.SqlHelper.CreateConnection())
			{
				conn.Open();
				// The update and the conditional delete share this transaction, so either both
				// take effect or neither does.
				SqlTransaction tran=conn.BeginTransaction();
				try
				{
                    strResult = repository.UpdateQuestionType(tran, _UserManarkingQuestion);
                    // The delete runs only when the key was changed (Id differs from OriginalId)
                    // and the update returned no message; it receives both the new and the
                    // original id.
                    if (_UserManarkingQuestion.Id != _UserManarkingQuestion.OriginalId && string.IsNullOrEmpty(strResult))
                    {
                        strResult = repository.DeleteQuestionTypes(tran, _UserManarkingQuestion.Id, _UserManarkingQuestion.OriginalId);
                    }
					// Any non-empty message from either step rolls back everything, and that
					// message is what the method returns.
					if(!string.IsNullOrEmpty(strResult))
					{
						tran.Rollback();
					}
					else
					{
						tran.Commit();
					}
				}
				catch(Exception Ex)
				{
					// On an exception the transaction is rolled back before its message is
					// returned; the normal path falls through to return strResult.
					tran.Rollback();
					return Ex.Message;
				}
			}
			return strResult;
		}
        #endregion

        #region 删除方法
        //删除接口
        public string Delete(string strId)
        {
            // The id is passed straight through and the repository's result string is returned
            // unchanged.
            return repository.DeleteUserQuestionTypes(strId);
        }
        #endregion

		#region 获取实体对象
		public Models2.TextPair Load(string strId)
		{
			return (repository.GetQuestionType(strId));
		}
		#endregion

        /// <summary>
        /// The count comes back as a string from the repository, filtered by the context's command
        /// text and parameters.
        /// </summary>
        public string Count(Models2.TextPair _UserManarkingQuestion)
        {
            App.Data.SqlCommandContext _DbInfo = CreateCommandContext(_UserManarkingQuestion);
            return repository.CountQuestionTypes(_DbInfo.CommandText, _DbInfo.Parameters);
        }

        #region 获取dataset方法
        /// <summary>
        /// Passes an empty procedure name and this instance's levelState, with iStart and iLen
        /// selecting the page.
        /// </summary>
        public DataSet QueryDataSet(Models2.TextPair _UserManarkingQuestion, int iStart, int iLen)
        {
            App.Data.SqlCommandContext _DbInfo;
            _DbInfo = CreateCommandContext(_UserManarkingQuestion);
            return repository.QueryQuestionTypeDataSet("", TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcgB1AHEA"),
                _DbInfo.CommandText, _DbInfo.Parameters, iStart, iLen, TextCodec.DecodeBase64("SQBEAA=="), levelState);
        }
        /// <summary>
        /// Unlike the overload above, the caller supplies the columns and the level, and a named
        /// stored procedure is used for paging.
        /// </summary>
        public DataSet QueryDataSet(Models2.TextPair _UserManarkingQuestion, int iStart, int iLen, string strColumnNames, App.Data.LevelState level)
        {
            string strProcName = "";
            string strSqlName = "";
            strProcName = "POWSN_UserManarkingQuestion_GetDataPage";
            strSqlName = TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcgB1AHEA");
            App.Data.SqlCommandContext _DbInfo;
            _DbInfo = CreateCommandContext(_UserManarkingQuestion);
            return repository.QueryQuestionTypeDataSet(strProcName, strSqlName,
                _DbInfo.CommandText, _DbInfo.Parameters, iStart, iLen, strColumnNames, level);
        }
        /// <summary>
        /// Unpaged variant: there are no start or length arguments, so the repository receives only
        /// names, command text and parameters.
        /// </summary>
        public DataSet QueryDataSet(Models2.TextPair _UserManarkingQuestion)
        {
            App.Data.SqlCommandContext _DbInfo;
            string strSqlName = TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcgB1AHEA");
            string strProcName = "";
            _DbInfo = CreateCommandContext(_UserManarkingQuestion);
            return repository.QueryQuestionTypeDataSet(strProcName, strSqlName,
                _DbInfo.CommandText, _DbInfo.Parameters);
        }

        /// <summary>
        /// Builds its own filter and single parameter from strId instead of calling
        /// CreateCommandContext, so the entity-based filter is not involved.
        /// </summary>
        public DataSet QuerySingle(string strId)
        {
            string strProcName = "";
            string strSqlName = "";
            strProcName = "POWSN_UserManarkingQuestion_Select";
            strSqlName = TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcgB1AHEA");
            string strWhere = TextCodec.DecodeBase64("cgB1AHEALgBJAEQAIAA9AEAASQBEAA==");
            SqlParameter[] prams={
							 new SqlParameter(TextCodec.DecodeBase64("QABJAEQA"),strId)
							};
            return repository.QueryQuestionTypeDataSet(strProcName, strSqlName, strWhere, prams);
        }
        /// <summary>
        /// The extra key argument goes to the repository's paged search method under a separate
        /// find procedure.
        /// </summary>
        public DataSet QueryDataSet(Models2.TextPair _UserManarkingQuestion, int iStart, int iLen, string key)
        {
            string strProcName = "";
            string strSqlName = "";
            strProcName = "POWSN_UserManarkingQuestion_GetDataPage_Find";
            strSqlName = TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVQBzAGUAcgBNAGEAcgBrAGkAbgBnAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlACAAcgB1AHEA");
            App.Data.SqlCommandContext _DbInfo;
            _DbInfo = CreateCommandContext(_UserManarkingQuestion);
            return repository.QueryQuestionTypeDataSetPaged(strProcName, strSqlName,
               _DbInfo.CommandText, _DbInfo.Parameters, iStart, iLen, key);
        }
        #endregion

        /// <summary>
        /// Each call yields a separate context object, so callers never share command text or
        /// parameter collections.
        /// </summary>
        private App.Data.SqlCommandContext CreateCommandContext(Models2.TextPair _Entity)
        {
            App.Data.SqlCommandContext _DbInfo = new App.Data.SqlCommandContext();

            return _DbInfo;
        }
    }
}
