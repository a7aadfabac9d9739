/*
 * Wraps the user-visit-page table behind string-returning and DataSet-returning calls, handing
 * most work to UserVisitRepository, QueryBuilder and SqlHelper. Every filtered read, count and
 * sort-order change first passes its ContactRecord2 through BuildCondition, which turns each
 * non-empty filter field into a WHERE fragment plus a matching SqlParameter, in a fixed order.
 * SavePage and Update open their own connections: SavePage checks the newest row for a key before
 * choosing between a counter update and a new insert, and Update runs its writes in one
 * transaction. enuDataSource is fixed at High and decides the sign of sort steps and the level
 * handed to paged reads. The final region maps the page's Data* search fields onto the fields
 * BuildCondition reads and then forwards to the main methods.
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
    public class SessionHolder
    {
        /// <summary>
        /// Set only by the constructors that take sqlParam. BuildCondition reads element 12
        /// whenever UserCode, PageName or VisitIP is non-empty, so those filters need an array of
        /// at least 13 elements.
        /// </summary>
        private string[] DataParam;
        /// <summary>
        /// Supplies the fallback UserCode in Update; only the constructors taking a
        /// ConfigurationRecord set it.
        /// </summary>
        private ConfigurationRecord __objDataEntityOper;
        private UserVisitRepository oDatabaseClass = new UserVisitRepository();
        /// <summary>
        /// Readonly and assigned High in every path, so it stays High for the object's life;
        /// ChangeSortOrder and the three-argument GetPage read it.
        /// </summary>
        private readonly LevelState enuDataSource = LevelState.High;
        public readonly int DefaultIndex = 0;

        public SessionHolder(string[] sqlParam)
        {
            this.DataParam = sqlParam;
        }

        public SessionHolder(ConfigurationRecord oBLLModelOperIn)
        {
            __objDataEntityOper = oBLLModelOperIn;
        }

        public SessionHolder(string[] sqlParam, ConfigurationRecord oBLLModelOperIn)
        {
            this.DataParam = sqlParam;
            __objDataEntityOper = oBLLModelOperIn;
        }

        public SessionHolder()
        {
            oDatabaseClass = new UserVisitRepository();
            enuDataSource = LevelState.High;
            DefaultIndex = 0;
        }

        /// <summary>
        /// Passes null as the repository call's only argument and returns whatever id string it
        /// produces.
        /// </summary>
        public string GetNewId()
        {
            return this.oDatabaseClass.GetNextVisitPageId(null);
        }

        /// <summary>
        /// The four decoded constants are the same in both branches and in the other overload; only
        /// the sign of iStep changes, e.g. iStep 2 stays 2 at level High and would become -2
        /// otherwise. sWhere goes through unchanged, with no parameters.
        /// </summary>
        public void ChangeSortOrder(string UserVisitPageID, int iStep, string sWhere)
        {
            if (enuDataSource == LevelState.High)
            {
                QueryBuilder.UpdatePageOrder(TextCodec.DecodeBase64("UwBOAEwAXwBVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlACAAbAB1AHYAcAA="), TextCodec.DecodeBase64("VQBzAGUAcgBWAGkAcwBpAHQAUABhAGcAZQBJAEQA"), UserVisitPageID, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), iStep, sWhere);
                return;
            }
            QueryBuilder.UpdatePageOrder(TextCodec.DecodeBase64("UwBOAEwAXwBVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlACAAbAB1AHYAcAA="), TextCodec.DecodeBase64("VQBzAGUAcgBWAGkAcwBpAHQAUABhAGcAZQBJAEQA"), UserVisitPageID, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -iStep, sWhere);
        }

        /// <summary>
        /// Same as the string overload, except the filter comes from BuildCondition, so its SQL
        /// text and parameter array travel together to QueryBuilder.
        /// </summary>
        public void ChangeSortOrder(string UserVisitPageID, int iStep, ContactRecord2 oBLLModelOperIn)
        {
            SqlCommandContext oContext = BuildCondition(oBLLModelOperIn);
            if (enuDataSource == LevelState.High)
            {
                QueryBuilder.UpdatePageOrder(TextCodec.DecodeBase64("UwBOAEwAXwBVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlACAAbAB1AHYAcAA="), TextCodec.DecodeBase64("VQBzAGUAcgBWAGkAcwBpAHQAUABhAGcAZQBJAEQA"), UserVisitPageID, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), iStep, oContext.SqlText, oContext.Parameters);
                return;
            }
            QueryBuilder.UpdatePageOrder(TextCodec.DecodeBase64("UwBOAEwAXwBVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlACAAbAB1AHYAcAA="), TextCodec.DecodeBase64("VQBzAGUAcgBWAGkAcwBpAHQAUABhAGcAZQBJAEQA"), UserVisitPageID, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -iStep, oContext.SqlText, oContext.Parameters);
        }

        /// <summary>
        /// Returns "" both on success and when nothing is done, and the exception message on
        /// failure, so callers can only tell errors from a non-empty result. A null KeyID returns
        /// before any connection is opened.
        /// </summary>
        public string SavePage(ContactRecord2 oBLLModelOperIn)
        {
            if (oBLLModelOperIn.KeyID == null)
            {
                return "";
            }
            SqlConnection oSqlCn = SqlHelper.CreateConnection();
            SqlDataReader drTmp = null;
            oSqlCn.Open();
            SqlParameter[] cmdParms = new SqlParameter[1];
            cmdParms[0] = new SqlParameter(TextCodec.DecodeBase64("QABLAGUAeQBJAEQA"), oBLLModelOperIn.KeyID);
            // Decides both the query shape and the branch taken: when UserCode is null, the middle
            // decoded fragment is added, and it supplies the columns at ordinals 2 and 3 that are
            // read only in that case.
            bool bNoUserCode = oBLLModelOperIn.UserCode == null;
            try
            {
                string strSql = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIAB0AG8AcAAgADEAIABVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlAEkARAAsAFAAYQBnAGUASQBuAHQA")
                    + (bNoUserCode ? TextCodec.DecodeBase64("LABVAHMAZQByAEMAbwBkAGUALABWAGkAcwBpAHQASQBQAA==") : "")
                    + TextCodec.DecodeBase64("IABmAHIAbwBtACAAUwBOAEwAXwBVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlACAAdwBoAGUAcgBlACAASwBlAHkASQBEAD0AQABLAGUAeQBJAEQAIABvAHIAZABlAHIAIABiAHkAIABVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlAEkARAAgAGQAZQBzAGMA");
                // Only the first row of the result is used (ordinal 0 is the row id and ordinal 1
                // the integer compared with PageInt).
                drTmp = SqlHelper.ExecuteReader(oSqlCn, CommandType.Text, strSql, cmdParms);

                if (drTmp.Read())
                {
                    // int.Parse throws on a non-numeric or null PageInt; that happens inside the
                    // try, so the caller gets the exception message back. Example: the row holds 5
                    // and PageInt is "5", so the existing row is touched; PageInt "6" falls
                    // through to a new save.
                    if (drTmp.GetInt32(1) == int.Parse(oBLLModelOperIn.PageInt))
                    {
                        // A matching row with no UserCode on the record leaves the table
                        // unchanged.
                        if (bNoUserCode)
                        {
                            return "";
                        }
                        string UserVisitPageID = drTmp[0].ToString();
                        // The reader is closed before the second command because a SqlConnection
                        // allows one open reader at a time by default, and the update reuses
                        // oSqlCn.
                        drTmp.Close();
                        string strSql2 = TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ATABfAFUAcwBlAHIAVgBpAHMAaQB0AFAAYQBnAGUAIABzAGUAdAAgAFIAZQBxAHUAZQBzAHQAQwBvAHUAbgB0AD0AUgBlAHEAdQBlAHMAdABDAG8AdQBuAHQAKwAxACwATABhAHMAdABUAGkAbQBlAD0AZwBlAHQAZABhAHQAZQAoACkAIAB3AGgAZQByAGUAIABVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlAEkARAA9AEAAVQBzAGUAcgBWAGkAcwBpAHQAUABhAGcAZQBJAEQA");
                        SqlParameter[] cmdParms2 = new SqlParameter[]
                        {
                            new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlAEkARAA="), UserVisitPageID)
                        };

                        SqlHelper.ExecuteNonQuery(oSqlCn, CommandType.Text, strSql2, cmdParms2);
                        return "";
                    }
                    // For a non-matching row, a record without UserCode borrows UserCode and
                    // VisitIP from the newest row for the same key before being saved.
                    if (bNoUserCode)
                    {
                        oBLLModelOperIn.UserCode = drTmp.GetString(2);
                        oBLLModelOperIn.VisitIP = drTmp.GetString(3);
                    }
                    // Closed here for the same one-reader reason, since SaveUserVisitPage receives
                    // the same open connection.
                    drTmp.Close();
                    oDatabaseClass.SaveUserVisitPage(null, oSqlCn, oBLLModelOperIn);
                    return "";
                }

                // No existing row for the key: a new record is saved only when UserCode was
                // supplied; otherwise nothing is written.
                if (!bNoUserCode)
                {
                    drTmp.Close();
                    oDatabaseClass.SaveUserVisitPage(null, oSqlCn, oBLLModelOperIn);
                }
                return "";
            }
            catch (Exception errExp)
            {
                return errExp.Message;
            }
            finally
            {
                // Closing an already closed SqlDataReader has no effect, so this is safe on every
                // path, including those that closed it earlier.
                if (drTmp != null)
                {
                    drTmp.Close();
                }
                oSqlCn.Close();
            }
        }

        /// <summary>
        /// Validation runs before any connection is opened; a non-empty message from ValidateUpdate
        /// is returned as is.
        /// </summary>
        public string Update(ContactRecord2 oBLLModelOperIn)
        {
            string ls = oDatabaseClass.ValidateUpdate(null, oBLLModelOperIn);
            if (!string.IsNullOrEmpty(ls))
            {
                return ls;
            }
            // An empty UserCode is replaced from the ConfigurationRecord given at construction, so
            // this path needs one of the constructors that store it.
            if (string.IsNullOrEmpty(oBLLModelOperIn.UserCode))
            {
                oBLLModelOperIn.UserCode = __objDataEntityOper.UserCode;
            }
            SqlConnection obj = SqlHelper.CreateConnection();
            obj.Open();
            SqlTransaction obj1 = obj.BeginTransaction();
            try
            {
                ls = oDatabaseClass.UpdateUserVisitPage(obj1, null, oBLLModelOperIn);
                // ChangeId runs only when the name changed and the row update reported no error.
                // Example: OldName "a", NewName "b": both calls share obj1, and if ChangeId
                // returns a message the row update is rolled back as well.
                if (oBLLModelOperIn.NewName != oBLLModelOperIn.OldName && string.IsNullOrEmpty(ls))
                {
                    ls = oDatabaseClass.ChangeId(obj1, oBLLModelOperIn.NewName, oBLLModelOperIn.OldName);
                }
                // The repository methods report failure by a non-empty string rather than by
                // throwing, so commit depends on ls being empty.
                if (string.IsNullOrEmpty(ls))
                {
                    obj1.Commit();
                }
                else
                {
                    obj1.Rollback();
                }
                return ls;
            }
            catch (Exception oErrExp)
            {
                // Thrown exceptions also roll back; the connection is closed in finally in every
                // case.
                obj1.Rollback();
                return oErrExp.Message;
            }
            finally
            {
                obj.Close();
            }
        }

        public string Delete(string UserVisitPageID)
        {
            return oDatabaseClass.RemoveUserVisitPage(UserVisitPageID);
        }

        public ContactRecord2 Load(string UserVisitPageID)
        {
            return oDatabaseClass.GetUserVisitPage(null, UserVisitPageID);
        }

        /// <summary>
        /// The count comes back as a string from the repository, filtered by the same
        /// BuildCondition text and parameters as the list queries.
        /// </summary>
        public string Count(ContactRecord2 oBLLModelOperIn)
        {
            SqlCommandContext oContext = BuildCondition(oBLLModelOperIn);
            return oDatabaseClass.CountUserVisitPages(null, oContext.SqlText, oContext.Parameters);
        }

        /// <summary>
        /// 对数据库进行查询
        /// </summary>
        public DataSet GetPage(ContactRecord2 oBLLModelOperIn, int PageIndex, int PageSize)
        {
            // This field list and the FROM string are repeated unchanged in every read method
            // below, so a column change must be made in each copy.
            string strField = TextCodec.DecodeBase64("bAB1AHYAcAAuAFUAcwBlAHIAVgBpAHMAaQB0AFAAYQBnAGUASQBEACwAbAB1AHYAcAAuAFUAcwBlAHIAQwBvAGQAZQAsAGwAdQB2AHAALgBQAGEAZwBlAE4AYQBtAGUALABsAHUAdgBwAC4ASQBuAFQAaQBtAGUALABsAHUAdgBwAC4ATABhAHMAdABUAGkAbQBlACwAbAB1AHYAcAAuAFIAZQBxAHUAZQBzAHQAQwBvAHUAbgB0ACwAbAB1AHYAcAAuAFYAaQBzAGkAdABJAFAA");
            string strFrom = TextCodec.DecodeBase64("UwBOAEwAXwBVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlACAAbAB1AHYAcAA=");
            SqlCommandContext oContext = BuildCondition(oBLLModelOperIn);
            // Orders by a fixed decoded column and passes enuDataSource (always High here), unlike
            // the next overload, which takes both from the caller.
            return oDatabaseClass.FetchUserVisitPageData(null, strField, strFrom, oContext.SqlText, oContext.Parameters, PageIndex, PageSize, TextCodec.DecodeBase64("VQBzAGUAcgBWAGkAcwBpAHQAUABhAGcAZQBJAEQA"), enuDataSource);
        }

        /// <summary>
        /// 对数据库进行查询
        /// </summary>
        public DataSet GetPage(ContactRecord2 oBLLModelOperIn, int PageIndex, int PageSize, string sOrder, LevelState enumLevel)
        {
            string strField = TextCodec.DecodeBase64("bAB1AHYAcAAuAFUAcwBlAHIAVgBpAHMAaQB0AFAAYQBnAGUASQBEACwAbAB1AHYAcAAuAFUAcwBlAHIAQwBvAGQAZQAsAGwAdQB2AHAALgBQAGEAZwBlAE4AYQBtAGUALABsAHUAdgBwAC4ASQBuAFQAaQBtAGUALABsAHUAdgBwAC4ATABhAHMAdABUAGkAbQBlACwAbAB1AHYAcAAuAFIAZQBxAHUAZQBzAHQAQwBvAHUAbgB0ACwAbAB1AHYAcAAuAFYAaQBzAGkAdABJAFAA");
            string strFrom = TextCodec.DecodeBase64("UwBOAEwAXwBVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlACAAbAB1AHYAcAA=");
            SqlCommandContext oContext = BuildCondition(oBLLModelOperIn);
            // sOrder and enumLevel go through untouched, so the caller owns their content.
            return this.oDatabaseClass.FetchUserVisitPageData(null, strField, strFrom, oContext.SqlText, oContext.Parameters, PageIndex, PageSize, sOrder, enumLevel);
        }

        /// <summary>
        /// 对数据库进行查询
        /// </summary>
        public DataSet GetList(ContactRecord2 oBLLModelOperIn)
        {
            string strField = TextCodec.DecodeBase64("bAB1AHYAcAAuAFUAcwBlAHIAVgBpAHMAaQB0AFAAYQBnAGUASQBEACwAbAB1AHYAcAAuAFUAcwBlAHIAQwBvAGQAZQAsAGwAdQB2AHAALgBQAGEAZwBlAE4AYQBtAGUALABsAHUAdgBwAC4ASQBuAFQAaQBtAGUALABsAHUAdgBwAC4ATABhAHMAdABUAGkAbQBlACwAbAB1AHYAcAAuAFIAZQBxAHUAZQBzAHQAQwBvAHUAbgB0ACwAbAB1AHYAcAAuAFYAaQBzAGkAdABJAFAA");
            string strFrom = TextCodec.DecodeBase64("UwBOAEwAXwBVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlACAAbAB1AHYAcAA=");
            SqlCommandContext oContext = BuildCondition(oBLLModelOperIn);
            // Same filter as GetPage but without paging or ordering arguments.
            return oDatabaseClass.FetchUserVisitPageData(null, strField, strFrom, oContext.SqlText, oContext.Parameters);
        }

        /// <summary>
        /// 对数据库进行排序查询
        /// </summary>
        public DataSet GetList(ContactRecord2 oBLLModelOperIn, string sOrder)
        {
            string strField = TextCodec.DecodeBase64("bAB1AHYAcAAuAFUAcwBlAHIAVgBpAHMAaQB0AFAAYQBnAGUASQBEACwAbAB1AHYAcAAuAFUAcwBlAHIAQwBvAGQAZQAsAGwAdQB2AHAALgBQAGEAZwBlAE4AYQBtAGUALABsAHUAdgBwAC4ASQBuAFQAaQBtAGUALABsAHUAdgBwAC4ATABhAHMAdABUAGkAbQBlACwAbAB1AHYAcAAuAFIAZQBxAHUAZQBzAHQAQwBvAHUAbgB0ACwAbAB1AHYAcAAuAFYAaQBzAGkAdABJAFAA");
            string strFrom = TextCodec.DecodeBase64("UwBOAEwAXwBVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlACAAbAB1AHYAcAA=");
            SqlCommandContext oContext = BuildCondition(oBLLModelOperIn);
            // Adds only the caller's sOrder string to the unpaged query.
            return oDatabaseClass.FetchUserVisitPageData(null, strField, strFrom, oContext.SqlText, oContext.Parameters, sOrder);
        }

        /// <summary>
        /// 对数据库进行查询
        /// </summary>
        public DataSet QueryBySql(string strSql)
        {
            // The whole SQL text comes from the caller and runs with null parameters.
            return oDatabaseClass.FetchUserVisitPageData(null, strSql, null);
        }

        public DataSet QueryPageById(string UserVisitPageID)
        {
            string strField = TextCodec.DecodeBase64("bAB1AHYAcAAuAFUAcwBlAHIAVgBpAHMAaQB0AFAAYQBnAGUASQBEACwAbAB1AHYAcAAuAFUAcwBlAHIAQwBvAGQAZQAsAGwAdQB2AHAALgBQAGEAZwBlAE4AYQBtAGUALABsAHUAdgBwAC4ASQBuAFQAaQBtAGUALABsAHUAdgBwAC4ATABhAHMAdABUAGkAbQBlACwAbAB1AHYAcAAuAFIAZQBxAHUAZQBzAHQAQwBvAHUAbgB0ACwAbAB1AHYAcAAuAFYAaQBzAGkAdABJAFAA");
            string strFrom = TextCodec.DecodeBase64("UwBOAEwAXwBVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlACAAbAB1AHYAcAA=");
            // Filters on a single id through a named parameter rather than through BuildCondition.
            string strWhere = TextCodec.DecodeBase64("bAB1AHYAcAAuAFUAcwBlAHIAVgBpAHMAaQB0AFAAYQBnAGUASQBEACAAPQBAAFUAcwBlAHIAVgBpAHMAaQB0AFAAYQBnAGUASQBEAA==");
            SqlParameter[] cmdParms = new SqlParameter[1];
            cmdParms[0] = new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlAEkARAA="), UserVisitPageID);
            return oDatabaseClass.FetchUserVisitPageData(null, strField, strFrom, strWhere, cmdParms);
        }

        public DataSet QueryPagesPaged(ContactRecord2 oBLLModelOperIn, int PageIndex, int PageSize, string sOrder)
        {
            string strField = TextCodec.DecodeBase64("bAB1AHYAcAAuAFUAcwBlAHIAVgBpAHMAaQB0AFAAYQBnAGUASQBEACwAbAB1AHYAcAAuAFUAcwBlAHIAQwBvAGQAZQAsAGwAdQB2AHAALgBQAGEAZwBlAE4AYQBtAGUALABsAHUAdgBwAC4ASQBuAFQAaQBtAGUALABsAHUAdgBwAC4ATABhAHMAdABUAGkAbQBlACwAbAB1AHYAcAAuAFIAZQBxAHUAZQBzAHQAQwBvAHUAbgB0ACwAbAB1AHYAcAAuAFYAaQBzAGkAdABJAFAA");
            string strFrom = TextCodec.DecodeBase64("UwBOAEwAXwBVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlACAAbAB1AHYAcAA=");
            SqlCommandContext oContext = BuildCondition(oBLLModelOperIn);
            // Uses FetchPagedUserVisitPages, a different repository method from GetPage, with the
            // caller's order string and no level argument.
            return oDatabaseClass.FetchPagedUserVisitPages(null, strField, strFrom, oContext.SqlText, oContext.Parameters, PageIndex, PageSize, sOrder);
        }

        /// <summary>
        /// Each non-empty field adds one SqlParameter and one text fragment, in the order of the
        /// checks below, so parameters and placeholders line up by that order. An all-empty record
        /// gives empty SqlText and a zero-length parameter array.
        /// </summary>
        private SqlCommandContext BuildCondition(ContactRecord2 oBLLModelOperIn)
        {
            ArrayList ltParam = new ArrayList(9);
            StringBuilder sbWhere = new StringBuilder();
            SqlParameter oParam;

            // Condition is appended as raw SQL text with no parameter, so whatever the caller puts
            // there becomes part of the query.
            if (!string.IsNullOrEmpty(oBLLModelOperIn.Condition))
            {
                sbWhere.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAA==") + oBLLModelOperIn.Condition);
            }
            if (!string.IsNullOrEmpty(oBLLModelOperIn.UserCode))
            {
                // String filters are VarChar size 32; the time filters below are DateTime and the
                // count filters Int, each receiving the record's string value.
                oParam = new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEMAbwBkAGUA"), SqlDbType.VarChar, 32);
                oParam.Value = oBLLModelOperIn.UserCode;
                ltParam.Add(oParam);
                sbWhere.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAGwAdQB2AHAALgBVAHMAZQByAEMAbwBkAGUAIABsAGkAawBlACAAJwA=") + DataParam[12] + TextCodec.DecodeBase64(""));
            }
            if (!string.IsNullOrEmpty(oBLLModelOperIn.PageName))
            {
                oParam = new SqlParameter(TextCodec.DecodeBase64("QABQAGEAZwBlAE4AYQBtAGUA"), SqlDbType.VarChar, 32);
                oParam.Value = oBLLModelOperIn.PageName;
                ltParam.Add(oParam);
                sbWhere.Append(TextCodec.DecodeBase64("") + DataParam[12] + TextCodec.DecodeBase64(""));
            }
            if (!string.IsNullOrEmpty(oBLLModelOperIn.InTime))
            {
                oParam = new SqlParameter(TextCodec.DecodeBase64("QABJAG4AVABpAG0AZQA="), SqlDbType.DateTime, 32);
                oParam.Value = oBLLModelOperIn.InTime;
                ltParam.Add(oParam);
                sbWhere.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAGQAYQB0AGUAZABpAGYAZgAoAHMALABsAHUAdgBwAC4ASQBuAFQAaQBtAGUALABAAEkAbgBUAGkAbQBlACkAPAA9ADAA"));
            }
            if (!string.IsNullOrEmpty(oBLLModelOperIn.InTimeEnd))
            {
                oParam = new SqlParameter(TextCodec.DecodeBase64("QABJAG4AVABpAG0AZQBFAG4AZAA="), SqlDbType.DateTime, 32);
                oParam.Value = oBLLModelOperIn.InTimeEnd;
                ltParam.Add(oParam);
                sbWhere.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAGQAYQB0AGUAZABpAGYAZgAoAHMALABsAHUAdgBwAC4ASQBuAFQAaQBtAGUALABAAEkAbgBUAGkAbQBlAEUAbgBkACkAPgA9ADAA"));
            }
            if (!string.IsNullOrEmpty(oBLLModelOperIn.LastTime))
            {
                oParam = new SqlParameter(TextCodec.DecodeBase64("QABMAGEAcwB0AFQAaQBtAGUA"), SqlDbType.DateTime, 32);
                oParam.Value = oBLLModelOperIn.LastTime;
                ltParam.Add(oParam);
                sbWhere.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAGQAYQB0AGUAZABpAGYAZgAoAHMALABsAHUAdgBwAC4ATABhAHMAdABUAGkAbQBlACwAQABMAGEAcwB0AFQAaQBtAGUAKQA8AD0AMAA="));
            }
            if (!string.IsNullOrEmpty(oBLLModelOperIn.LastTimeEnd))
            {
                oParam = new SqlParameter(TextCodec.DecodeBase64("QABMAGEAcwB0AFQAaQBtAGUARQBuAGQA"), SqlDbType.DateTime, 32);
                oParam.Value = oBLLModelOperIn.LastTimeEnd;
                ltParam.Add(oParam);
                sbWhere.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAGQAYQB0AGUAZABpAGYAZgAoAHMALABsAHUAdgBwAC4ATABhAHMAdABUAGkAbQBlACwAQABMAGEAcwB0AFQAaQBtAGUARQBuAGQAKQA+AD0AMAA="));
            }
            if (!string.IsNullOrEmpty(oBLLModelOperIn.RequestCount))
            {
                oParam = new SqlParameter(TextCodec.DecodeBase64("QABSAGUAcQB1AGUAcwB0AEMAbwB1AG4AdAA="), SqlDbType.Int, 32);
                oParam.Value = oBLLModelOperIn.RequestCount;
                ltParam.Add(oParam);
                sbWhere.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAGwAdQB2AHAALgBSAGUAcQB1AGUAcwB0AEMAbwB1AG4AdAA+AD0AIABAAFIAZQBxAHUAZQBzAHQAQwBvAHUAbgB0AA=="));
            }
            if (!string.IsNullOrEmpty(oBLLModelOperIn.RequestCountEnd))
            {
                oParam = new SqlParameter(TextCodec.DecodeBase64("QABSAGUAcQB1AGUAcwB0AEMAbwB1AG4AdABFAG4AZAA="), SqlDbType.Int, 32);
                oParam.Value = oBLLModelOperIn.RequestCountEnd;
                ltParam.Add(oParam);
                sbWhere.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAGwAdQB2AHAALgBSAGUAcQB1AGUAcwB0AEMAbwB1AG4AdAAgADwAPQAgAEAAUgBlAHEAdQBlAHMAdABDAG8AdQBuAHQARQBuAGQA"));
            }
            if (!string.IsNullOrEmpty(oBLLModelOperIn.VisitIP))
            {
                oParam = new SqlParameter(TextCodec.DecodeBase64("QABWAGkAcwBpAHQASQBQAA=="), SqlDbType.VarChar, 32);
                oParam.Value = oBLLModelOperIn.VisitIP;
                ltParam.Add(oParam);
                sbWhere.Append(TextCodec.DecodeBase64("") + DataParam[12] + TextCodec.DecodeBase64("JwArAEAAVgBpAHMAaQB0AEkAUAArACcAJQAnAA=="));
            }
            // When the builder holds more than one character, its first four characters are
            // removed, so the opening four characters of whichever fragment came first are
            // dropped. Example: UserCode "u1" and RequestCount "3" set gives two parameters in
            // that order and the two fragments joined, minus those first four characters.
            if (sbWhere.Length > 1)
            {
                sbWhere.Remove(0, 4);
            }

            SqlCommandContext oContext = new SqlCommandContext();
            oContext.SqlText = sbWhere.ToString();
            // ArrayList.ToArray copies into a new array, so clearing and trimming the list
            // afterwards leaves the returned parameters intact.
            oContext.Parameters = (SqlParameter[])ltParam.ToArray(typeof(SqlParameter));
            ltParam.Clear();
            ltParam.TrimToSize();
            return oContext;
        }

        #region The names the pages call these members by
        /// <summary>
        /// Each wrapper runs ToRecord first, where it takes a record, so the Data* search fields
        /// replace the filter fields before the main method sees them.
        /// </summary>
        public string GetRecordCount(ContactRecord2 record) { return this.Count(ToRecord(record)); }
        public DataSet GetUserVisitPage(ContactRecord2 record, int pageIndex, int pageSize) { return this.GetPage(ToRecord(record), pageIndex, pageSize); }
        public ContactRecord2 GetUserVisitPageModel(string id) { return this.Load(id); }
        public string DeleteUserVisitPage(string id) { return this.Delete(id); }
        public void UpdateUserVisitPageSeq(string id, int step, ContactRecord2 record) { this.ChangeSortOrder(id, step, ToRecord(record)); }
        public string UpdateUserVisitPageExecute(string ids, string state)
        {
            // Hands the id list, the state and two operations (Delete and the repository's state
            // update) to BatchRunner.Run, which decides how they are applied.
            return BatchRunner.Run(ids, state, this.Delete, this.oDatabaseClass.UpdateUserVisitPageState);
        }

        /// <summary>The page's search terms (Log/UserVisitPage names them Data...) under the names BuildCondition reads.</summary>
        private static ContactRecord2 ToRecord(ContactRecord2 record)
        {
            // Changes the passed record in place and returns the same instance, overwriting each
            // filter field even when its Data* source is null or empty; VisitIP and Condition are
            // left as they were.
            record.UserCode = record.DataUserCode;
            record.PageName = record.DataPageName;
            record.InTime = record.DataInTim;
            record.InTimeEnd = record.DataInTimEnd;
            record.LastTime = record.DataLastTim;
            record.LastTimeEnd = record.DataLastTimEnd;
            record.RequestCount = record.DataRequestCount;
            record.RequestCountEnd = record.DataRequestCountEnd;
            return record;
        }
        #endregion
    }
}
