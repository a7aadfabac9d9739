using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections;

namespace ExamMarking
{
    public class ReportDataAccess
    {
        private string[] settings;
        #region Local Variables
        private Models.UserContext userContext;

        private string selectFields = StringUtil.FromBase64Text("cgB0AC4AUgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAAsAHIAdAAuAFUAcwBlAHIASQBEACwAdQBzAC4AVQBzAGUAcgBOAGEAbQBlACwAdQBzAC4AVQBzAGUAcgBDAG8AZABlACwAcgB0AC4AVABpAHQAbABlACwAcgB0AC4AUgBvAG8AbQBOAGEAbQBlACwAcgB0AC4AVABpAG0AZQBMAGUAbgBnAHQAaAAsAHIAdAAuAFAAZQByAGkAbwBkAFMAdABhAHIAdAAsAHIAdAAuAFAAZQByAGkAbwBkAEUAbgBkACwAcgB0AC4AQwBvAHMAdABOAGUAdABNAG8AbgBlAHkALAByAHQALgBDAHIAZQBkAGkAdABHAGUAdAA=");
        private string fromClause = StringUtil.FromBase64Text("UwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcAIAByAHQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAHMAZQByACAAdQBzACAAbwBuACAAcgB0AC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAA=");
        private UserDataAccess.ReportStore2 store = new UserDataAccess.ReportStore2();
        private readonly App.Data2.Level defaultLevel = App.Data2.Level.High;
        #endregion

        #region Class Constructor(s)
        public readonly int RetryCount = 0;

        public ReportDataAccess(string[] settingValues)
        {
            settings = settingValues;

        }

        public ReportDataAccess(Models.UserContext context)
        {
            userContext = context;
        }

        public ReportDataAccess(string[] settingValues, Models.UserContext context)
        {
            settings = settingValues;
            userContext = context;
        }

        public ReportDataAccess()
        { }
        #endregion

        #region Public Functions
        public string GetNewId()
        {
            return store.GetStoredValue(null);
        }

        #region LogAudit
        public void ChangeSortOrder(string id, int sortValue, string whereClause)
        {
            if (defaultLevel == App.Data2.Level.High)
            {
                App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcAIAByAHQA"), StringUtil.FromBase64Text("UgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAA="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), sortValue, whereClause);
            }
            else
            {
                App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcAIAByAHQA"), StringUtil.FromBase64Text("UgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAA="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -sortValue, whereClause);
            }
        }

        public void ChangeSortOrder(string id, int sortValue, Models.RemoteTeachingInfo info)
        {
            App.Data2.CommandSpec t = BuildCommandSpec(info);
            if (defaultLevel == App.Data2.Level.High)
            {
                App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcAIAByAHQA"), StringUtil.FromBase64Text("UgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAA="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), sortValue, t.WhereClause, t.Parameters);
            }
            else
            {
                App.Data2.QueryScripts.ApplyTableUpdate(StringUtil.FromBase64Text("UwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcAIAByAHQA"), StringUtil.FromBase64Text("UgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAA="), id, StringUtil.FromBase64Text("cwBvAHIAdABOAHUAbQA="), -sortValue, t.WhereClause, t.Parameters);
            }
        }
        #endregion

        public string ExecuteInTransaction(Models.RemoteTeachingInfo info)
        {
            string strError = store.ValidateInsert((System.Data.SqlClient.SqlTransaction)null, info);
            if (string.IsNullOrEmpty(strError))
            {
                if (string.IsNullOrEmpty(info.UserID))
                    info.UserID = userContext.UserID;

                SqlConnection conn = App.Data2.SqlHelper.GetConnection();
                {
                    //create & open transaction
                    conn.Open();
                    SqlTransaction trans = conn.BeginTransaction();
                    try
                    {
                        //insert master
                        strError = store.Insert(trans, (System.Data.SqlClient.SqlParameter[])null, info);
                        string masterResult = strError;
                        if (string.IsNullOrEmpty(strError) || App.Data2.PasswordHasher.IsNumeric(strError))
                        {
                            //Insert Associate
                            strError = store.ReplaceUsers(trans, strError, info.Associates, StringUtil.FromBase64Text("LQAxAA=="));
                        }
                        if (string.IsNullOrEmpty(strError) || App.Data2.PasswordHasher.IsNumeric(strError))
                        {
                            strError = store.InsertItems(trans, masterResult, info.Items, StringUtil.FromBase64Text("LQAxAA=="));
                        }
                        //commit transaction
                        if (string.IsNullOrEmpty(strError) || App.Data2.PasswordHasher.IsNumeric(strError))
                            trans.Commit();
                        else
                            trans.Rollback();
                    }
                    catch (Exception e)
                    {
                        trans.Rollback();
                        return e.Message;
                    }
                    finally { conn.Close(); }
                }
            }
            return strError;
        }

        public string ExecuteWithTimestamp(Models.RemoteTeachingInfo info)
        {
            UserDataAccess.ReportStore2 reportStore = store;

            string strError = reportStore.ValidateUpdate((System.Data.SqlClient.SqlTransaction)null, info);
            if (!string.IsNullOrEmpty(strError))
                return strError;

            if (string.IsNullOrEmpty(info.CreateDate))
                info.CreateDate = System.DateTime.Now.ToString(StringUtil.FromBase64Text("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA="));
            if (string.IsNullOrEmpty(info.UserID))
                info.UserID = userContext.UserID;

            SqlConnection conn = App.Data2.SqlHelper.GetConnection();
            {
                //create & open transaction
                conn.Open();
                SqlTransaction trans = conn.BeginTransaction();
                try
                {
                    do
                    {
                        //insert master
                        strError = reportStore.Update(trans, (System.Data.SqlClient.SqlParameter[])null, info);
                        if (!string.IsNullOrEmpty(strError))
                            break;

                        strError = reportStore.ReplaceUsers(trans,
                            info.RemoteTeachingID,
                            info.Associates,
                            info.TakenBy);
                        if (!string.IsNullOrEmpty(strError))
                            break;

                        strError = reportStore.InsertItems(trans,
                            info.RemoteTeachingID,
                            info.Items,
                            info.TakenBy);

                    } while (false);

                    if (info.RemoteTeachingID != info.TakenBy && string.IsNullOrEmpty(strError))
                    {
                        strError = reportStore.ChangeId(trans,
                             info.RemoteTeachingID,
                             info.TakenBy);
                    }

                    if (string.IsNullOrEmpty(strError))
                    {
                        trans.Commit();
                    }
                    else
                        trans.Rollback();
                }
                catch (Exception e)
                {
                    trans.Rollback();
                    return e.Message;
                }
                finally
                {
                    //close db connection
                    conn.Close();
                }
            }

            return strError;
        }

        public string Delete(string id)
        {
            return store.Delete(id);
        }

        public string RemoveReport(string id, string userCode)
        {
            Models.RemoteTeachingInfo request = store.Load(null, id);
            string strError = store.ReplaceUsers(id, userCode);

            return strError;
        }

        public Models.RemoteTeachingInfo Load(string id)
        {
            return store.Load(null, id);
        }

        public string Count(Models.RemoteTeachingInfo info)
        {
            App.Data2.CommandSpec t = BuildCommandSpec(info);
            return store.Count((System.Data.SqlClient.SqlTransaction)null, t.WhereClause, t.Parameters);
        }

        public DataSet QueryPage(Models.RemoteTeachingInfo info, int currentPage, int pageSize)
        {
            App.Data2.CommandSpec t = BuildCommandSpec(info);
            return store.Query(null, selectFields, fromClause, t.WhereClause, t.Parameters, currentPage, pageSize, StringUtil.FromBase64Text("UgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAA="), defaultLevel);
        }

        public DataSet QueryPageWithProcedure(Models.RemoteTeachingInfo info, int currentPage, int pageSize, string procedureName, App.Data2.Level level)
        {
            App.Data2.CommandSpec t = BuildCommandSpec(info);
            return store.Query(null, selectFields, fromClause, t.WhereClause, t.Parameters, currentPage, pageSize, procedureName, level);
        }

        public DataSet QueryAll(Models.RemoteTeachingInfo info)
        {
            App.Data2.CommandSpec t = BuildCommandSpec(info);
            return store.Query(null, selectFields, fromClause, t.WhereClause, t.Parameters);
        }

        public DataSet QueryWithSchema(Models.RemoteTeachingInfo info, string schema)
        {
            App.Data2.CommandSpec spec = BuildCommandSpec(info);
            return store.Query(null, selectFields, fromClause, spec.WhereClause, spec.Parameters, schema);
        }

        public DataSet QueryByName(string sql)
        {
            return store.Query((System.Data.SqlClient.SqlTransaction)null, sql, (System.Data.SqlClient.SqlParameter[])null);
        }

        public DataSet QueryById(string remoteTeachingId)
        {
            SqlParameter[] sqlParameters = new SqlParameter[1];
            sqlParameters[0] = new SqlParameter(StringUtil.FromBase64Text("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEAA=="), remoteTeachingId);
            return store.Query(null, selectFields, fromClause, StringUtil.FromBase64Text("cgB0AC4AUgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAAgAD0AQABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEAA=="), sqlParameters);
        }

        public DataSet QueryPageSorted(Models.RemoteTeachingInfo info, int currentPage, int pageSize, string sortExpression)
        {
            App.Data2.CommandSpec t = BuildCommandSpec(info);
            return store.QueryPageSorted(null, selectFields, fromClause, t.WhereClause, t.Parameters, currentPage, pageSize, sortExpression);
        }

        public string GetReportDefinition(string id)
        {
            return store.GetUserIds(id);
        }

        private App.Data2.CommandSpec BuildCommandSpec(Models.RemoteTeachingInfo t)
        {
            #region Custom Code
            System.Collections.ArrayList AL = new System.Collections.ArrayList(7);
            System.Text.StringBuilder SB = new System.Text.StringBuilder();
            SqlParameter param;

            string strCondition = t.Condition;
            if (!string.IsNullOrEmpty(strCondition))
            {
                SB.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAA==") + t.Condition);
            }
            if (!string.IsNullOrEmpty(t.Title))
            {
                param = new SqlParameter(StringUtil.FromBase64Text(""), System.Data.SqlDbType.VarChar, 32);
                param.Value = t.Title;
                AL.Add(param);
                SB.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAHIAdAAuAFQAaQB0AGwAZQAgAGwAaQBrAGUAIAAnAA==") + settings[12] + StringUtil.FromBase64Text(""));
            }
            if (!string.IsNullOrEmpty(t.RoomName))
            {
                param = new SqlParameter(StringUtil.FromBase64Text("QABSAG8AbwBtAE4AYQBtAGUA"), System.Data.SqlDbType.VarChar, 32);
                param.Value = t.RoomName;
                AL.Add(param);
                SB.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAHIAdAAuAFIAbwBvAG0ATgBhAG0AZQAgAGwAaQBrAGUAIAAnAA==") + settings[12] + StringUtil.FromBase64Text(""));
            }
            if (!string.IsNullOrEmpty(t.TimeLength))
            {
                param = new SqlParameter(StringUtil.FromBase64Text(""), System.Data.SqlDbType.Int, 32);
                param.Value = t.TimeLength;
                AL.Add(param);
                SB.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAHIAdAAuAFQAaQBtAGUATABlAG4AZwB0AGgAIAA9ACAAQABUAGkAbQBlAEwAZQBuAGcAdABoAA=="));
            }
            if (!string.IsNullOrEmpty(t.UserID))
            {
                param = new SqlParameter(StringUtil.FromBase64Text("QABVAHMAZQByAEkARAA="), System.Data.SqlDbType.Int, 32);
                param.Value = t.UserID;
                AL.Add(param);
                SB.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAHIAdAAuAFUAcwBlAHIASQBEACAAPQAgAEAAVQBzAGUAcgBJAEQA"));
            }
            if (!string.IsNullOrEmpty(t.PeriodStart))
            {
                param = new SqlParameter(StringUtil.FromBase64Text("QABQAGUAcgBpAG8AZABTAHQAYQByAHQA"), System.Data.SqlDbType.DateTime, 32);
                param.Value = t.PeriodStart;
                AL.Add(param);
                SB.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGQAYQB0AGUAZABpAGYAZgAoAHMALAByAHQALgBQAGUAcgBpAG8AZABTAHQAYQByAHQALABAAFAAZQByAGkAbwBkAFMAdABhAHIAdAApADwAPQAwAA=="));
            }
            if (!string.IsNullOrEmpty(t.PeriodStartEnd))
            {
                param = new SqlParameter(StringUtil.FromBase64Text("QABQAGUAcgBpAG8AZABTAHQAYQByAHQARQBuAGQA"), System.Data.SqlDbType.DateTime, 32);
                param.Value = t.PeriodStartEnd;
                AL.Add(param);
                SB.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGQAYQB0AGUAZABpAGYAZgAoAHMALAByAHQALgBQAGUAcgBpAG8AZABTAHQAYQByAHQALABAAFAAZQByAGkAbwBkAFMAdABhAHIAdABFAG4AZAApAD4APQAwAA=="));
            }
            if (!string.IsNullOrEmpty(t.PeriodEnd))
            {
                param = new SqlParameter(StringUtil.FromBase64Text("QABQAGUAcgBpAG8AZABFAG4AZAA="), System.Data.SqlDbType.DateTime, 32);
                param.Value = t.PeriodEnd;
                AL.Add(param);
                SB.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGQAYQB0AGUAZABpAGYAZgAoAHMALAByAHQALgBQAGUAcgBpAG8AZABFAG4AZAAsAEAAUABlAHIAaQBvAGQARQBuAGQAKQA8AD0AMAA="));
            }
            if (!string.IsNullOrEmpty(t.PeriodEndEnd))
            {
                param = new SqlParameter(StringUtil.FromBase64Text("QABQAGUAcgBpAG8AZABFAG4AZABFAG4AZAA="), System.Data.SqlDbType.DateTime, 32);
                param.Value = t.PeriodEndEnd;
                AL.Add(param);
                SB.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAGQAYQB0AGUAZABpAGYAZgAoAHMALAByAHQALgBQAGUAcgBpAG8AZABFAG4AZAAsAEAAUABlAHIAaQBvAGQARQBuAGQARQBuAGQAKQA+AD0AMAA="));
            }

            if (SB.Length > 1)
            {
                SB.Remove(0, 4);
            }
            App.Data2.CommandSpec rm = new App.Data2.CommandSpec();
            rm.WhereClause = SB.ToString();
            rm.Parameters = (SqlParameter[])AL.ToArray(typeof(SqlParameter));
            AL.Clear();
            AL.TrimToSize();
            return rm;
            #endregion

        }
        #endregion


    }
}
