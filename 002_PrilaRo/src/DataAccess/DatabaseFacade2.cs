/*
 * Wraps JobSubjectRelationService with transaction and error handling for one relation record
 * type, and returns outcomes as strings where an empty string means success and any other text is
 * an error message. Write paths validate first, then open a SqlHelper connection and run the
 * service calls inside a single SqlTransaction, committing only when every call reported no
 * message. Read paths build a SqlCommandContext through initHX2Model and pass its sql and parms,
 * together with fixed decoded constants, to the service's query methods. The DBMode field selects
 * the branch in ChangeSortOrder and is the default mode for paged reads.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Models2;
using App.Data;
using DataAccess2;

namespace DataAccess
{
	public class DatabaseFacade2 
	{
        private string[] parms;

        private ConfigurationRecord model;

        private JobSubjectRelationService relationService = new JobSubjectRelationService();

        /// <summary>
        /// Set only by this initializer and never assigned by any constructor, so every instance
        /// runs in LevelState.High.
        /// </summary>
        readonly private LevelState DBMode = LevelState.High;

        public readonly int RetryCount = 0;

		public DatabaseFacade2(string[] parms)
		{
			this.parms=parms;
		}

        public DatabaseFacade2(ConfigurationRecord model)
		{
			this.model=model;
		}

        public DatabaseFacade2(string[] parms, ConfigurationRecord model)
		{
			this.parms=parms;
			this.model=model;
		}

		public DatabaseFacade2()
		{
		}

		public string GetNextSortNumber()
		{
            return relationService.GetNextSortNumber();
		}

		/// <summary>
		/// Passes the caller's sql, timeout and parameter string to QueryBuilder.MoveSortOrder,
		/// together with the same three decoded constants that the other overload uses.
		/// </summary>
		public void ChangeSortOrder(string sql, int initTimeout, string parms)
		{
            if (DBMode == LevelState.High)
            {
                QueryBuilder.MoveSortOrder(TextCodec.DecodeBase64("UwBOAFIAZQBsAF8ASgBvAGIASgBvAGkAbgBTAHUAYgBqAGUAYwB0ACAAcgBmAHMA"), TextCodec.DecodeBase64("SQBEAA=="), sql, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), initTimeout, parms);
            }
            else
            {
                QueryBuilder.MoveSortOrder(TextCodec.DecodeBase64("UwBOAFIAZQBsAF8ASgBvAGIASgBvAGkAbgBTAHUAYgBqAGUAYwB0ACAAcgBmAHMA"), TextCodec.DecodeBase64("SQBEAA=="), sql, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -initTimeout, parms);
            }
        }

		/// <summary>
		/// Works like the string overload, but takes the extra sql and parameters from the context
		/// that initHX2Model builds for the model.
		/// </summary>
		public void ChangeSortOrder(string sql, int initTimeout, NameTriple model)
		{
            SqlCommandContext myModel = initHX2Model(model);
            if (DBMode == LevelState.High)
            {
                QueryBuilder.MoveSortOrder(TextCodec.DecodeBase64("UwBOAFIAZQBsAF8ASgBvAGIASgBvAGkAbgBTAHUAYgBqAGUAYwB0ACAAcgBmAHMA"), TextCodec.DecodeBase64("SQBEAA=="), sql, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), initTimeout, myModel.sql, myModel.parms);
            }
            else
            {
                QueryBuilder.MoveSortOrder(TextCodec.DecodeBase64("UwBOAFIAZQBsAF8ASgBvAGIASgBvAGkAbgBTAHUAYgBqAGUAYwB0ACAAcgBmAHMA"), TextCodec.DecodeBase64("SQBEAA=="), sql, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -initTimeout, myModel.sql, myModel.parms);
            }
        }

		#region  BasicMethod

        /// <summary>
        /// Splits ids on commas and handles every id in one transaction. In delete mode the first
        /// failure rolls back all ids and returns that service message unchanged. In state mode
        /// failures are only collected, and the transaction still commits. A null ids throws before
        /// any connection is opened.
        /// </summary>
        public string DeleteOrSetState(string ids, string strWhere)
        {
            // With no mode given, nothing is touched and the call counts as a success.
            if (string.IsNullOrEmpty(strWhere))
                return "";
            string[] strWhereArr = ids.Split(',');
            int strWhereArrLen = strWhereArr.Length;
            using (SqlConnection conn = SqlHelper.CreateConnection())
            {
                StringBuilder myRetStr=new StringBuilder();
                conn.Open();
                using (SqlTransaction tran = conn.BeginTransaction())
                {
                    try
                    {
                        for (int i = 0; i < strWhereArrLen; i++)
                        {
                            string ret;
                            // Only this exact mode value deletes rows; any other non-empty
                            // strWhere is passed to UpdateRelationState as the new state.
                            if (strWhere == TextCodec.DecodeBase64("OQA5AA=="))
                            {
                                ret = relationService.Delete(tran, strWhereArr[i]);
                                if (!string.IsNullOrEmpty(ret))
                                {
                                    tran.Rollback();
                                    return ret;
                                }
                            }
                            else
                            {
                                ret = relationService.UpdateRelationState(tran, strWhereArr[i], strWhere);
                            }
                            if (!string.IsNullOrEmpty(ret))
                            {
                                // Example: ids "7,8" where only 8 fails with "busy" gives one line
                                // made of the decoded prefix, then "8:busy", ended by
                                // Environment.NewLine.
                                myRetStr.AppendLine(TextCodec.DecodeBase64("cGVuYw==") + strWhereArr[i] + ":" + ret);
                            }
                        }
                        tran.Commit();

                    }
                    catch (Exception ex)
                    {
                        // Any exception undoes every id handled so far, including state changes
                        // that had already succeeded.
                        tran.Rollback();
                        return ex.Message;
                    }
                }
                if (myRetStr.Length>0)
                {
                    // A leading comma marks a non-empty result as a list of failures, and a fully
                    // successful run still returns "".
                    myRetStr.Insert(0, ",");
                }
                return myRetStr.ToString();
            }
        }

        /// <summary>
        /// Returns the validation message if there is one, and otherwise the message of the first
        /// service step that failed.
        /// </summary>
        public string Update(NameTriple model)
		{
            string retValue = relationService.ValidateUpdate(model);
            if (!string.IsNullOrEmpty(retValue))
                return retValue;
            using (SqlConnection conn = SqlHelper.CreateConnection())
            {
                conn.Open();
                SqlTransaction tran = conn.BeginTransaction();
                try
                {
                    retValue = relationService.Update(tran, model);
                    // The key change runs only after the field update succeeded and in the same
                    // transaction, so a failed ChangeId also undoes the field update.
                    if (model.OriginalKey != model.CurrentKey && string.IsNullOrEmpty(retValue))
                    {
                        retValue = relationService.ChangeId(tran, model.OriginalKey, model.CurrentKey);
                    }
                    if (string.IsNullOrEmpty(retValue))
                    {
                        tran.Commit();
                    }
                    else
                    {
                        tran.Rollback();
                    }
                    return retValue;
                }
                catch (Exception ex)
                {
                    tran.Rollback();
                    return ex.Message;
                }
                finally
                {
                    // The transaction is not disposed here, so the connection is closed explicitly
                    // on every path, including the early return.
                    conn.Close();
                }
            }
		}


        #endregion  BasicMethod



        #region ExtensionMethod

        public string Delete(string id)
        {
            return relationService.Delete(id);

        }

        public NameTriple Load(string id)
        {
            return relationService.Load(id);
        }

        public string Count(NameTriple model)
        {
            SqlCommandContext myModel = initHX2Model(model);
            return relationService.Count(myModel.sql, myModel.parms);
        }

        #region Insert

        /// <summary>
        /// Unlike Update, this opens no transaction: the service receives the open connection, and
        /// an exception is turned into its message text.
        /// </summary>
        public string Insert(NameTriple model)
        {

            string retValue = relationService.ValidateInsert(model);
            if (!string.IsNullOrEmpty(retValue))
                return retValue;
            using (SqlConnection conn = SqlHelper.CreateConnection())
            {
                conn.Open();
                try
                {
                    return relationService.Insert(conn, model);
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
                finally
                {
                    conn.Close();
                }
            }
        }
        #endregion

        #endregion


        #region  Method

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet FillDataSet(NameTriple myModel)
        {
            SqlCommandContext dTmpModel = initHX2Model(myModel);
            return relationService.QueryDataSet("", TextCodec.DecodeBase64("UwBOAFIAZQBsAF8ASgBvAGIASgBvAGkAbgBTAHUAYgBqAGUAYwB0ACAAcgBmAHMA"), dTmpModel.sql, dTmpModel.parms);
        }

        /// <summary>
        /// Pages the list with the decoded constant as its ordering argument and with this
        /// instance's DBMode.
        /// </summary>
        public DataSet FillDataSet(NameTriple myModel, int pageIndex, int pageSize)
        {
            SqlCommandContext dTmpModel = initHX2Model(myModel);
            return relationService.QueryDataSet("", TextCodec.DecodeBase64("UwBOAFIAZQBsAF8ASgBvAGIASgBvAGkAbgBTAHUAYgBqAGUAYwB0ACAAcgBmAHMA"), dTmpModel.sql, dTmpModel.parms, pageIndex, pageSize, TextCodec.DecodeBase64("SQBEAA=="), DBMode);
        }

        /// <summary>
        /// Lets the caller choose the ordering field and the mode instead of the fixed constant and
        /// DBMode.
        /// </summary>
        public DataSet FillDataSet(NameTriple myModel, int pageIndex, int pageSize, string orderField, LevelState dbMode)
        {
            SqlCommandContext dTmpModel = initHX2Model(myModel);
            return relationService.QueryDataSet("", TextCodec.DecodeBase64("UwBOAFIAZQBsAF8ASgBvAGIASgBvAGkAbgBTAHUAYgBqAGUAYwB0ACAAcgBmAHMA"), dTmpModel.sql, dTmpModel.parms, pageIndex, pageSize, orderField, dbMode);
        }

        public DataSet FillDataSetByKey(string id)
        {
            // The single parameter binds id to the named placeholder used in the decoded filter
            // below, so the id is never joined into the SQL text.
            SqlParameter[] parms = new SqlParameter[1] { new SqlParameter(TextCodec.DecodeBase64("QABJAEQA"), id) };
            return relationService.QueryDataSet("", TextCodec.DecodeBase64("UwBOAFIAZQBsAF8ASgBvAGIASgBvAGkAbgBTAHUAYgBqAGUAYwB0ACAAcgBmAHMA"), TextCodec.DecodeBase64("cgBmAHMALgBJAEQAIAA9AEAASQBEAA=="), parms);
        }

        /// <summary>
        /// Uses the service's paged query, which also takes the caller's filter string.
        /// </summary>
        public DataSet FillDataSetWithFilter(NameTriple myModel, int pageIndex, int pageSize, string filter)
        {
            SqlCommandContext dTmpModel = initHX2Model(myModel);
            return relationService.QueryPagedDataSet("", TextCodec.DecodeBase64("UwBOAFIAZQBsAF8ASgBvAGIASgBvAGkAbgBTAHUAYgBqAGUAYwB0ACAAcgBmAHMA"), dTmpModel.sql, dTmpModel.parms, pageIndex, pageSize, filter);
        }

        /// <summary>
        /// Builds the command context from which Count, FillDataSet, FillDataSetWithFilter and the
        /// model overload of ChangeSortOrder read sql and parms.
        /// </summary>
        private SqlCommandContext initHX2Model(NameTriple model)
        {
            SqlCommandContext returnModel = new SqlCommandContext();
            return returnModel;

        }
        #endregion  Method
	}
}
