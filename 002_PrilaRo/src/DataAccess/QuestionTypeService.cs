/*
 * Wraps QuestionTypeRepository (_dac) with create, update, delete, sort-order and query operations
 * for question type records. ToData turns a DetailRecord into filter text plus SqlParameters,
 * which Count, GetPage, GetList, SelectPagedDataSet and one ChangeSortOrder overload pass on.
 * Insert and Update run a repository check first and write only when it returns null or empty.
 * Update and DeleteOrSetState do their work in one transaction on a connection they open, and
 * return exception messages as strings instead of throwing. The last region maps the names the
 * pages call onto these methods.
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
    public class QuestionTypeService
    {
        private string[] _messageCodes;
        private ConfigurationRecord _lang;
        /// <summary>
        /// Each service instance creates its own repository, and every data call below goes through
        /// it.
        /// </summary>
        private QuestionTypeRepository _dac = new QuestionTypeRepository();
        /// <summary>
        /// Readonly and set to High; it is the sort type passed by the three-argument GetPage, and
        /// in ChangeSortOrder it decides whether pSortNum is passed as is or negated.
        /// </summary>
        private readonly LevelState _level = LevelState.High;
        public readonly int RetryCount = 0;

        public QuestionTypeService(string[] pMessageCode)
        {
            _messageCodes = pMessageCode;
        }

        public QuestionTypeService(ConfigurationRecord pLang)
        {
            _lang = pLang;
        }

        public QuestionTypeService(string[] pMessageCode, ConfigurationRecord pLang)
        {
            _messageCodes = pMessageCode;
            _lang = pLang;
        }

        public QuestionTypeService()
        {
        }

        public string GetNewId()
        {
            return _dac.GetNextQuestionTypeId();
        }

        /// <summary>
        /// pWhere takes the place of the filter text the other overload builds with ToData, and no
        /// parameters go with it.
        /// </summary>
        public void ChangeSortOrder(string pKeyValue, int pSortNum, string pWhere)
        {
            string strBaseTable = TextCodec.DecodeBase64("UwBOAEQAXwBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQAgAHEAdAA=");
            string strKeyColumn = TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAA==");
            string strSortColumn = TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA=");

            if (_level == LevelState.High)
            {
                QueryBuilder.ChangeSortOrder(strBaseTable, strKeyColumn, pKeyValue, strSortColumn, pSortNum, pWhere);
            }
            else
            {
                QueryBuilder.ChangeSortOrder(strBaseTable, strKeyColumn, pKeyValue, strSortColumn, -pSortNum, pWhere);
            }
        }

        /// <summary>
        /// The filter text and its parameters come from ToData, so a record with an empty id gives
        /// empty text and an empty parameter array.
        /// </summary>
        public void ChangeSortOrder(string pKeyValue, int pSortNum, DetailRecord tHSQUESTIONTYPE)
        {
            SqlCommandContext parms = ToData(tHSQUESTIONTYPE);
            string strBaseTable = TextCodec.DecodeBase64("UwBOAEQAXwBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQAgAHEAdAA=");
            string strKeyColumn = TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAA==");
            string strSortColumn = TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA=");

            if (_level == LevelState.High)
            {
                QueryBuilder.ChangeSortOrder(strBaseTable, strKeyColumn, pKeyValue, strSortColumn, pSortNum, parms.CommandText, parms.Parameters);
            }
            else
            {
                QueryBuilder.ChangeSortOrder(strBaseTable, strKeyColumn, pKeyValue, strSortColumn, -pSortNum, parms.CommandText, parms.Parameters);
            }
        }

        /// <summary>
        /// A non-empty result from the save check is returned as is and nothing is written.
        /// Otherwise the insert runs on a newly opened connection, and an exception is caught and
        /// its Message returned, so callers get errors as strings.
        /// </summary>
        public string Insert(DetailRecord tHSEARCH)
        {
            string xPK = _dac.CheckQuestionTypeForSave(tHSEARCH);
            if (string.IsNullOrEmpty(xPK))
            {
                using (SqlConnection cnn = SqlHelper.CreateConnection())
                {
                    cnn.Open();

                    try
                    {
                        return _dac.InsertQuestionType(cnn, tHSEARCH);
                    }
                    catch (Exception ex)
                    {
                        return ex.Message;
                    }
                    finally
                    {
                        cnn.Close();
                    }
                }
            }
            else
            {
                return xPK;
            }
        }

        /// <summary>
        /// Same check-then-write shape as Insert, but the update and any reassignment share one
        /// transaction, so both commit or neither does.
        /// </summary>
        public string Update(DetailRecord tHSEARCH)
        {
            string xPK = _dac.CheckQuestionTypeForUpdate(tHSEARCH);
            if (string.IsNullOrEmpty(xPK))
            {
                using (SqlConnection cnn = SqlHelper.CreateConnection())
                {
                    cnn.Open();
                    SqlTransaction trans = cnn.BeginTransaction();
                    try
                    {

                        string strErr = _dac.UpdateQuestionType(trans, tHSEARCH);
                        // Reassignment runs only when the update reported nothing and the record's
                        // x6150eabd6cb9af49 differs from xc1d14666580e00d1; equal values skip it.
                        if (tHSEARCH.x6150eabd6cb9af49 != tHSEARCH.xc1d14666580e00d1 && string.IsNullOrEmpty(strErr))
                        {
                            strErr = _dac.ReassignQuestionType(trans, tHSEARCH.x6150eabd6cb9af49, tHSEARCH.xc1d14666580e00d1);
                        }
                        // Any non-empty text from either step counts as failure and rolls back
                        // everything done in trans.
                        if (!string.IsNullOrEmpty(strErr))
                        {

                            trans.Rollback();

                            return strErr;
                        }
                        // Reached only with strErr null or empty, so the value returned below
                        // signals success.
                        trans.Commit();

                        return strErr;

                    }
                    catch (Exception ex)
                    {
                        // An exception from either repository call also rolls back, and its
                        // message is returned.
                        trans.Rollback();
                        return ex.Message;
                    }
                    finally
                    {
                        cnn.Close();
                    }
                }
            }
            else
            {
                return xPK;
            }
        }

        /// <summary>
        /// No transaction is passed here, unlike the innerTrx overload used by DeleteOrSetState.
        /// </summary>
        public string Delete(string sQUESTIONTYPEID)
        {
            return _dac.DeleteQuestionType(sQUESTIONTYPEID);
        }

        /// <summary>
        /// pLabID is a comma-separated list of ids, e.g. "3,7" gives two iterations, all in one
        /// transaction; pSortNum picks between deleting each id and passing it to
        /// ShiftQuestionTypeSortOrder. An empty pSortNum returns before any connection is opened.
        /// </summary>
        public string DeleteOrSetState(string pLabID, string pSortNum)
        {
            if (string.IsNullOrEmpty(pSortNum))
            {
                return TextCodec.DecodeBase64("");
            }
            else
            {
                char[] caSEP = new char[1];
                caSEP[0] = ',';
                // Split keeps empty entries, so "3,,7" yields three ids including an empty one,
                // and an empty pLabID yields one empty id; a null pLabID throws here, outside any
                // try block.
                String[] strLabIDs = pLabID.Split(caSEP);
                int iL = strLabIDs.Length;
                using (SqlConnection trx3 = SqlHelper.CreateConnection())
                {
                    StringBuilder xRetMsg = new StringBuilder();
                    trx3.Open();
                    using (SqlTransaction innerTrx = trx3.BeginTransaction())
                    {
                        try
                        {
                            for (int iCntr = 0; iCntr < iL; iCntr++)
                            {
                                String strRetOne;
                                // Compared on every iteration against the same decoded constant;
                                // when equal, the id is deleted.
                                if (pSortNum == TextCodec.DecodeBase64("OQA5AA=="))
                                {
                                    strRetOne = _dac.DeleteQuestionType(innerTrx, strLabIDs[iCntr]);
                                    // The first failed delete rolls back all deletes made so far
                                    // in this call and returns that error alone.
                                    if (!string.IsNullOrEmpty(strRetOne))
                                    {
                                        innerTrx.Rollback();
                                        return strRetOne;
                                    }
                                }
                                else
                                {
                                    // A non-empty shift result does not stop the loop; it is only
                                    // collected below.
                                    strRetOne = _dac.ShiftQuestionTypeSortOrder(innerTrx, strLabIDs[iCntr], pSortNum);
                                }
                                if (!string.IsNullOrEmpty(strRetOne))
                                {
                                    // Each line holds a decoded prefix, the id, a decoded
                                    // separator and the repository's text.
                                    xRetMsg.AppendLine(string.Concat(TextCodec.DecodeBase64("cGVuYw=="), strLabIDs[iCntr], TextCodec.DecodeBase64(""), strRetOne));
                                }
                            }
                            // Commit runs even when messages were collected, so the shifts that
                            // succeeded are kept alongside the reported ones.
                            innerTrx.Commit();
                        }
                        catch (Exception ex)
                        {
                            innerTrx.Rollback();
                            return ex.Message;
                        }
                        // The decoded header goes at position 0 only when at least one line was
                        // collected; with none, the empty builder returns an empty string.
                        if (xRetMsg.Length > 0)
                        {
                            xRetMsg.Insert(0, TextCodec.DecodeBase64(""));
                        }
                        return xRetMsg.ToString();
                    }
                }
            }
        }


        public DetailRecord Load(string sQUESTIONTYPEID)
        {
            return _dac.GetQuestionType(sQUESTIONTYPEID);
        }

        /// <summary>
        /// Count and the paging methods share ToData, so they filter on the same id condition; with
        /// no id set they get empty text and no parameters.
        /// </summary>
        public string Count(DetailRecord tHSQUESTIONTYPE)
        {
            SqlCommandContext parms = ToData(tHSQUESTIONTYPE);
            return _dac.CountQuestionTypes(parms.CommandText, parms.Parameters);
        }

        /// <summary>
        /// The final two arguments sort by the decoded key column, in the direction held in _level.
        /// </summary>
        public DataSet GetPage(DetailRecord tHSQUESTIONTYPE, int iFrom, int iCount)
        {
            string strMainSQL = TextCodec.DecodeBase64("cQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACwAcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQAsAHEAdAAuAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAFMAdQBmAGYAaQB4ACwAcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATQBlAG0AbwA=");
            string strBaseTable = TextCodec.DecodeBase64("UwBOAEQAXwBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQAgAHEAdAA=");
            SqlCommandContext parms = ToData(tHSQUESTIONTYPE);
            return _dac.LoadQuestionTypeDataSet(strMainSQL, strBaseTable, parms.CommandText, parms.Parameters, iFrom, iCount, TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAA=="), _level);
        }

        /// <summary>
        /// The caller picks sort column and direction; sSortColumn is passed on unchanged.
        /// </summary>
        public DataSet GetPage(DetailRecord tHSQUESTIONTYPE, int iFrom, int iCount, string sSortColumn, LevelState iSortType)
        {
            string strMainSQL = TextCodec.DecodeBase64("cQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACwAcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQAsAHEAdAAuAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAFMAdQBmAGYAaQB4ACwAcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATQBlAG0AbwA=");
            string strBaseTable = TextCodec.DecodeBase64("UwBOAEQAXwBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQAgAHEAdAA=");
            SqlCommandContext parms = ToData(tHSQUESTIONTYPE);
            return _dac.LoadQuestionTypeDataSet(strMainSQL, strBaseTable, parms.CommandText, parms.Parameters, iFrom, iCount, sSortColumn, iSortType);
        }

        /// <summary>
        /// The full statement is built here instead of in the repository: the six parts are joined
        /// in order, and sqlParts[4] is filled only when ToData produced text. With an id set it is
        /// a decoded prefix plus ToData's condition, and ToData's parameters go with it; with no id
        /// it stays empty and the query has no filter.
        /// </summary>
        public DataSet GetList(DetailRecord tHSQUESTIONTYPE)
        {
            string strMainSQL = TextCodec.DecodeBase64("cQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACwAcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQAsAHEAdAAuAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAFMAdQBmAGYAaQB4ACwAcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATQBlAG0AbwA=");
            string strBaseTable = TextCodec.DecodeBase64("UwBOAEQAXwBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQAgAHEAdAA=");
            SqlCommandContext sqlParms = ToData(tHSQUESTIONTYPE);
            string strConnection = SqlHelper.GetConnectionString();

            string[] sqlParts = new string[6];
            sqlParts[0] = TextCodec.DecodeBase64("");
            sqlParts[1] = strMainSQL;
            sqlParts[2] = TextCodec.DecodeBase64("IABmAHIAbwBtACAA");
            sqlParts[3] = strBaseTable;
            if (string.IsNullOrEmpty(sqlParms.CommandText))
            {
                sqlParts[4] = "";
            }
            else
            {
                sqlParts[4] = string.Concat(TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="), sqlParms.CommandText);
            }
            sqlParts[5] = TextCodec.DecodeBase64("IABvAHIAZABlAHIAIABiAHkAIABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQA");

            return SqlHelper.ExecuteDataSet(strConnection, CommandType.Text, string.Concat(sqlParts), sqlParms.Parameters);
        }

        /// <summary>
        /// A single parameter built from sQUESTIONTYPEID goes to the four-argument repository
        /// overload, with no paging.
        /// </summary>
        public DataSet SelectByKey(string sQUESTIONTYPEID)
        {
            string strMainSQL = TextCodec.DecodeBase64("cQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACwAcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQAsAHEAdAAuAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAFMAdQBmAGYAaQB4ACwAcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATQBlAG0AbwA=");
            string strBaseTable = TextCodec.DecodeBase64("UwBOAEQAXwBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQAgAHEAdAA=");
            SqlParameter[] parms = new SqlParameter[1];
            parms[0] = new SqlParameter(TextCodec.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQA"), sQUESTIONTYPEID);
            return _dac.LoadQuestionTypeDataSet(strMainSQL, strBaseTable, TextCodec.DecodeBase64("cQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACAAPQBAAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAA="), parms);
        }

        /// <summary>
        /// Takes the same inputs as GetPage plus a sort column, but calls LoadQuestionTypePage and
        /// passes no direction.
        /// </summary>
        public DataSet SelectPagedDataSet(DetailRecord tHSQUESTIONTYPE, int iFrom, int iCount, string sSortColumn)
        {
            string strMainSQL = TextCodec.DecodeBase64("cQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACwAcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATgBhAG0AZQAsAHEAdAAuAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAFMAdQBmAGYAaQB4ACwAcQB0AC4AUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUATQBlAG0AbwA=");
            string strBaseTable = TextCodec.DecodeBase64("UwBOAEQAXwBRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQAgAHEAdAA=");
            SqlCommandContext parms = ToData(tHSQUESTIONTYPE);
            return _dac.LoadQuestionTypePage(strMainSQL, strBaseTable, parms.CommandText, parms.Parameters, iFrom, iCount, sSortColumn);
        }

        #region Convert POCO into ParameterStructure (SqlCommandContext)
        /// <summary>
        /// Adds one parameter and one condition only when the record's x6150eabd6cb9af49 is
        /// non-empty; otherwise CommandText is empty and Parameters is an empty array, which
        /// GetList treats as no filter.
        /// </summary>
        private SqlCommandContext ToData(DetailRecord t)
        {
            ArrayList parms = new ArrayList(0);
            StringBuilder sqlText = new StringBuilder();
            string QUESTIONTYPEID = t.x6150eabd6cb9af49;

            if (!string.IsNullOrEmpty(QUESTIONTYPEID))
            {
                // The parameter is typed Int with size 32 while its value is the string field, so
                // the string must convert to an integer when the command executes.
                SqlParameter parm = new SqlParameter(TextCodec.DecodeBase64("QABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBJAEQA"), SqlDbType.Int, 32);
                parm.Value = t.x6150eabd6cb9af49;
                parms.Add(parm);
                sqlText.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkARAA9AEAAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAA=="));
            }


            // Remove(0, 4) assumes every appended condition starts with the same four-character
            // prefix.
            if (sqlText.Length > 1)
                sqlText.Remove(0, 4);	// Remove Prefixed "AND"

            SqlCommandContext rv = new SqlCommandContext();

            rv.CommandText = sqlText.ToString();
            // TrimToSize and Clear act only on the list; rv.Parameters holds the separate array
            // made by ToArray.
            parms.TrimToSize();
            rv.Parameters = (SqlParameter[])(parms.ToArray(typeof(SqlParameter)));
            parms.Clear();
            return rv;
        }
        #endregion

        #region The names the pages call these members by
        /// <summary>Adds the type when it has no id it had (OLDTYPEID), else changes it.</summary>
        public string InsertOrUpdateItem(DetailRecord record)
        {
            // IsNullOrEmpty routes an empty OLDTYPEID to Insert, just like null.
            return string.IsNullOrEmpty(record.OLDTYPEID) ? this.Insert(record) : this.Update(record);
        }
        public string GetRecordCount(DetailRecord record) { return this.Count(record); }
        /// <summary>
        /// pageIndex and pageSize go to GetPage as iFrom and iCount, with no conversion here.
        /// </summary>
        public DataSet GetList(DetailRecord record, int pageIndex, int pageSize) { return this.GetPage(record, pageIndex, pageSize); }
        public DetailRecord GetModelByType(string id) { return this.Load(id); }
        /// <summary>
        /// Uses the record-based ChangeSortOrder, so the filter comes from ToData.
        /// </summary>
        public void SortList(string id, int step, DetailRecord record) { this.ChangeSortOrder(id, step, record); }
        #endregion
    }
}
