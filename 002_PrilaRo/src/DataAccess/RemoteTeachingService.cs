/*
 * Reads and writes remote teaching records through a SqlRepository and QueryBuilder. Insert and
 * Update open their own connection and transaction, chain repository calls that each return a
 * string result, and commit only when the chain ends without a failure; otherwise they roll back
 * and return that result or the exception message. Filtered reads, counts, paging and reordering
 * all go through BuildQueryContext, which turns the non-empty fields of a ServerProfile into a
 * where clause plus matching SqlParameters. The constructor chosen decides whether userRoomNums
 * and userInfo are set, and later calls read both fields without setting them.
 */
namespace DataAccess
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    using App.Data;
    using DataAccess2;
    using Models2;

    /// <summary>
    /// Each instance holds one SqlRepository and the caller data passed to its constructor, so one
    /// instance can serve many calls made with the same user context.
    /// </summary>
    public class RemoteTeachingService
    {
        /// <summary>
        /// Set only by the constructors that take an array; BuildQueryContext reads element 12 when
        /// a Title or RoomName filter is present, so a non-null array needs at least 13 entries
        /// there.
        /// </summary>
        private string[] userRoomNums;

        /// <summary>
        /// Supplies the default UserID in Insert and Update, so when info.UserID is empty those
        /// calls need an instance built with a ConfigurationRecord.
        /// </summary>
        private ConfigurationRecord userInfo;

        /// <summary>
        /// Column list handed unchanged to every Query and QueryRange call, so every DataSet from
        /// this class has the same columns.
        /// </summary>
        private string selectColumns = TextCodec.Decode("cgB0AC4AUgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAAsAHIAdAAuAFUAcwBlAHIASQBEACwAdQBzAC4AVQBzAGUAcgBOAGEAbQBlACwAdQBzAC4AVQBzAGUAcgBDAG8AZABlACwAcgB0AC4AVABpAHQAbABlACwAcgB0AC4AUgBvAG8AbQBOAGEAbQBlACwAcgB0AC4AVABpAG0AZQBMAGUAbgBnAHQAaAAsAHIAdAAuAFAAZQByAGkAbwBkAFMAdABhAHIAdAAsAHIAdAAuAFAAZQByAGkAbwBkAEUAbgBkACwAcgB0AC4AQwBvAHMAdABOAGUAdABNAG8AbgBlAHkALAByAHQALgBDAHIAZQBkAGkAdABHAGUAdAA=");

        /// <summary>
        /// Row source paired with selectColumns in each query; the where clauses from
        /// BuildQueryContext are applied against it.
        /// </summary>
        private string tableSource = TextCodec.Decode("UwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcAIAByAHQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFMAXwBVAHMAZQByACAAdQBzACAAbwBuACAAcgB0AC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAA=");

        /// <summary>
        /// 数据库访问类
        /// </summary>
        private SqlRepository Helper = new SqlRepository();

        /// <summary>
        /// Readonly and set here, so it stays the same for the life of the instance; it picks the
        /// sign of step in ChangeSortOrder and is the level passed by the shorter GetPage.
        /// </summary>
        private readonly LevelState levelState = LevelState.High;

        public readonly int Timeout = 0;

        /// <summary>
        /// Leaves userInfo null, so Insert and Update need info.UserID filled in by the caller.
        /// </summary>
        public RemoteTeachingService(string[] UserRoomNum)
        {
            this.userRoomNums = UserRoomNum;
        }

        /// <summary>
        /// Leaves userRoomNums null, so Title and RoomName filters append an empty string literal
        /// instead of an array element.
        /// </summary>
        public RemoteTeachingService(ConfigurationRecord UserInfo)
        {
            this.userInfo = UserInfo;
        }

        public RemoteTeachingService(string[] UserRoomNum, ConfigurationRecord UserInfo)
        {
            this.userRoomNums = UserRoomNum;
            this.userInfo = UserInfo;
        }

        public RemoteTeachingService()
        {
        }

        public string GetScalar()
        {
            // Passes null as the repository's first argument, the same placeholder the other
            // repository calls here use.
            return Helper.GetScalar(
                null);
        }

        /// <summary>
        /// 启用授权
        /// </summary>
        /// <param name="RemoteTestingID"></param>
        /// <param name="step"></param>
        /// <param name="condition"></param>
        public void ChangeSortOrder(string RemoteTestingID, int step, string condition)
        {
            // At LevelState.High the step goes to QueryBuilder as given; at any other level it is
            // negated, so a step of 2 becomes -2 and the record moves the other way.
            if (levelState == LevelState.High)
            {
                QueryBuilder.ChangeSortOrder(
                    TextCodec.Decode("UwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcAIAByAHQA"),
                    TextCodec.Decode("UgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAA="),
                    RemoteTestingID,
                    TextCodec.Decode("cwBvAHIAdABOAHUAbQA="),
                    step,
                    condition);
                return;
            }
            QueryBuilder.ChangeSortOrder(
                TextCodec.Decode("UwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcAIAByAHQA"),
                TextCodec.Decode("UgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAA="),
                RemoteTestingID,
                TextCodec.Decode("cwBvAHIAdABOAHUAbQA="),
                -step,
                condition);
        }

        /// <summary>
        /// Same move as the overload above, but the condition is built from the profile's filters,
        /// so the move is limited to records that match them and uses parameters instead of raw
        /// text.
        /// </summary>
        public void ChangeSortOrder(string RemoteTestingID, int step, ServerProfile info)
        {
            SqlCommandContext re = BuildQueryContext(info);
            if (levelState == LevelState.High)
            {
                QueryBuilder.ChangeSortOrder(
                    TextCodec.Decode("UwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcAIAByAHQA"),
                    TextCodec.Decode("UgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAA="),
                    RemoteTestingID,
                    TextCodec.Decode("cwBvAHIAdABOAHUAbQA="),
                    step,
                    re.SqlWhere,
                    re.Parameters);
                return;
            }
            QueryBuilder.ChangeSortOrder(
                TextCodec.Decode("UwBOAFAAXwBSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcAIAByAHQA"),
                TextCodec.Decode("UgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAA="),
                RemoteTestingID,
                TextCodec.Decode("cwBvAHIAdABOAHUAbQA="),
                -step,
                re.SqlWhere,
                re.Parameters);
        }

        /// <summary>
        /// 添加记录
        /// </summary>
        /// <param name="info"></param>
        /// <returns>添加成功时返回""或编号</returns>
        public string Insert(ServerProfile info)
        {
            // Validation runs before any connection opens; any non-empty text is returned as the
            // error and nothing is written.
            string Temp = Helper.ValidateInsert(null, info);
            if (!string.IsNullOrEmpty(Temp))
            {
                return Temp;
            }
            if (string.IsNullOrEmpty(info.UserID))
            {
                info.UserID = userInfo.UserID;
            }

            // The connection and transaction are local, so this method owns them and releases them
            // in the finally block whatever happens.
            SqlConnection conn = SqlHelper.CreateConnection();
            conn.Open();

            SqlTransaction st = conn.BeginTransaction();
            try
            {
                string res = Helper.Insert(st, null, info);
                // Kept apart because res is overwritten by ReplaceUsers, while SaveEntries must
                // still get the result of the insert itself.
                string savedId = res;
                // A step runs only while the previous one succeeded; with IsFailure an empty or
                // integer result counts as success, so the numeric result of the insert lets the
                // chain go on.
                if (!IsFailure(res))
                {
                    res = Helper.ReplaceUsers(st, res, info.ObsoleteEntries, TextCodec.Decode("LQAxAA=="));
                }
                if (!IsFailure(res))
                {
                    res = Helper.SaveEntries(st, savedId, info.Items, TextCodec.Decode("LQAxAA=="));
                }
                // Any failing step undoes all earlier steps; on success the value returned is the
                // result of the last step that ran.
                if (IsFailure(res))
                {
                    st.Rollback();
                    return res;
                }
                st.Commit();
                return res;
            }
            catch (Exception ex)
            {
                st.Rollback();
                return ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 编辑记录
        /// </summary>
        /// <param name="info"></param>
        /// <returns>保存成功时返回""</returns>
        public string Update(ServerProfile info)
        {
            string Temp = Helper.ValidateUpdate(null, info);
            if (!string.IsNullOrEmpty(Temp))
            {
                return Temp;
            }
            // Only an empty SaveTime is filled in, from the local clock in the fixed format; a
            // value the caller set is kept.
            if (string.IsNullOrEmpty(info.SaveTime))
            {
                DateTime saveTime = System.DateTime.Now;
                info.SaveTime = saveTime.ToString(TextCodec.Decode("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA="));
            }
            if (string.IsNullOrEmpty(info.UserID))
            {
                info.UserID = userInfo.UserID;
            }

            SqlConnection conn = SqlHelper.CreateConnection();
            conn.Open();

            SqlTransaction st = conn.BeginTransaction();
            try
            {
                string res = Helper.Update(st, null, info);
                // Here success means an empty result only, unlike Insert: any text, even a number,
                // stops the chain and leads to a rollback.
                if (string.IsNullOrEmpty(res))
                {
                    // ReplaceUsers and SaveEntries get both the new and the original id, because
                    // the record's id is only changed at the end.
                    res = Helper.ReplaceUsers(st, info.RemoteTeachingId, info.ObsoleteEntries, info.OriginalRemoteTeachingId);
                }
                if (string.IsNullOrEmpty(res))
                {
                    res = Helper.SaveEntries(st, info.RemoteTeachingId, info.Items, info.OriginalRemoteTeachingId);
                }
                // UpdateId runs only when the id was changed and every earlier step succeeded, so
                // the key moves last, after related rows are saved.
                if (info.RemoteTeachingId != info.OriginalRemoteTeachingId && string.IsNullOrEmpty(res))
                {
                    res = Helper.UpdateId(st, info.RemoteTeachingId, info.OriginalRemoteTeachingId);
                }
                if (string.IsNullOrEmpty(res))
                {
                    st.Commit();
                }
                else
                {
                    st.Rollback();
                }
                return res;
            }
            catch (Exception ex)
            {
                st.Rollback();
                return ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        public string Delete(string RemoteTestingID)
        {
            return Helper.Delete(RemoteTestingID);
        }

        /// <summary>
        /// Loads the record by id first, then passes the id and entryId to the repository's
        /// ReplaceUsers outside any transaction.
        /// </summary>
        public string ReplaceUsers(string RemoteTestingID, string entryId)
        {
            Helper.LoadRecord(null, RemoteTestingID);
            return Helper.ReplaceUsers(RemoteTestingID, entryId);
        }

        public ServerProfile Load(string RemoteTestingID)
        {
            return Helper.LoadRecord(null, RemoteTestingID);
        }

        /// <summary>
        /// The count comes back as a string from the repository and uses the same filters as
        /// GetPage and GetList.
        /// </summary>
        public string Count(ServerProfile info)
        {
            SqlCommandContext re = BuildQueryContext(info);
            return Helper.Count(null, re.SqlWhere, re.Parameters);
        }

        /// <summary>
        /// 查询列表
        /// </summary>
        /// <param name="info"></param>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <returns></returns>
        public DataSet GetPage(ServerProfile info, int PageIndex, int PageSize)
        {
            // Uses a fixed default order field and this instance's levelState; the overload below
            // lets the caller pick both.
            SqlCommandContext re = BuildQueryContext(info);
            return Helper.Query(null, selectColumns, tableSource, re.SqlWhere, re.Parameters,
                PageIndex, PageSize, TextCodec.Decode("UgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAA="), levelState);
        }

        public DataSet GetPage(ServerProfile info, int PageIndex, int PageSize, string orderField, LevelState level)
        {
            SqlCommandContext re = BuildQueryContext(info);
            return Helper.Query(null, selectColumns, tableSource, re.SqlWhere, re.Parameters,
                PageIndex, PageSize, orderField, level);
        }

        public DataSet GetList(ServerProfile info)
        {
            SqlCommandContext re = BuildQueryContext(info);
            return Helper.Query(null, selectColumns, tableSource, re.SqlWhere, re.Parameters);
        }

        public DataSet GetList(ServerProfile info, string orderBy)
        {
            SqlCommandContext re = BuildQueryContext(info);
            return Helper.Query(null, selectColumns, tableSource, re.SqlWhere, re.Parameters, orderBy);
        }

        /// <summary>
        /// The text goes to Helper.Query with no parameters, so any values must already be inside
        /// the SQL text.
        /// </summary>
        public DataSet QueryBySql(string sql)
        {
            return Helper.Query(null, sql, null);
        }

        public DataSet QueryById(string RemoteTestingID)
        {
            // One named parameter carries the id, so the id never becomes part of the fixed where
            // text.
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter(TextCodec.Decode("QABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEAA=="), RemoteTestingID);
            return Helper.Query(null, selectColumns, tableSource,
                TextCodec.Decode("cgB0AC4AUgBlAG0AbwB0AGUAVABlAGEAYwBoAGkAbgBnAEkARAAgAD0AQABSAGUAbQBvAHQAZQBUAGUAYQBjAGgAaQBuAGcASQBEAA=="),
                parameters);
        }

        public DataSet QueryRange(ServerProfile info, int PageIndex, int PageSize, string orderField)
        {
            SqlCommandContext re = BuildQueryContext(info);
            return Helper.QueryRange(null, selectColumns, tableSource, re.SqlWhere, re.Parameters,
                PageIndex, PageSize, orderField);
        }

        public string GetUserIds(string RemoteTestingID)
        {
            return Helper.GetUserIds(RemoteTestingID);
        }

        /// <summary>
        /// Treats a result as failure only when it is non-empty and WebHelpers.IsInteger rejects
        /// it: "" and "42" pass, any error text fails.
        /// </summary>
        private static bool IsFailure(string res)
        {
            return !string.IsNullOrEmpty(res) && !WebHelpers.IsInteger(res);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal: it's becomes
        /// it''s; null stays null.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Each non-empty field of t adds its own fragment, and most also add one parameter, in the
        /// order checked; empty fields add nothing, so an empty profile gives an empty clause and
        /// no parameters.
        /// </summary>
        private SqlCommandContext BuildQueryContext(ServerProfile t)
        {
            // Seven is only the starting capacity; the list grows if more parameters are added.
            var paramsList = new ArrayList(7);
            var sqlWhere = new StringBuilder();
            SqlParameter parameter;

            // ExtraCondition is appended as raw text without a parameter, so the caller must give
            // valid SQL for it.
            if (!string.IsNullOrEmpty(t.ExtraCondition))
            {
                sqlWhere.Append(TextCodec.Decode("IABhAG4AZAAgAA==") + t.ExtraCondition);
            }

            if (!string.IsNullOrEmpty(t.Title))
            {
                // This parameter gets its value from t.Title, but the fragment below builds its
                // literal from userRoomNums instead.
                parameter = new SqlParameter(TextCodec.Decode(""), SqlDbType.VarChar, 32);
                parameter.Value = t.Title;
                paramsList.Add(parameter);
                sqlWhere.Append(TextCodec.Decode("IABhAG4AZAAgAHIAdAAuAFQAaQB0AGwAZQAgAGwAaQBrAGUAIAAnAA==")
                    + EscapeLiteral(userRoomNums == null ? "" : userRoomNums[12]) + TextCodec.Decode(""));
            }

            if (!string.IsNullOrEmpty(t.RoomName))
            {
                parameter = new SqlParameter(TextCodec.Decode("QABSAG8AbwBtAE4AYQBtAGUA"), SqlDbType.VarChar, 32);
                parameter.Value = t.RoomName;
                paramsList.Add(parameter);
                sqlWhere.Append(TextCodec.Decode("IABhAG4AZAAgAHIAdAAuAFIAbwBvAG0ATgBhAG0AZQAgAGwAaQBrAGUAIAAnAA==")
                    + EscapeLiteral(userRoomNums == null ? "" : userRoomNums[12]) + "'");
            }

            // TimeLength is a string set as the value of an Int parameter, so it is converted only
            // when the command runs.
            if (!string.IsNullOrEmpty(t.TimeLength))
            {
                parameter = new SqlParameter(TextCodec.Decode(""), SqlDbType.Int, 32);
                parameter.Value = t.TimeLength;
                paramsList.Add(parameter);
                sqlWhere.Append(TextCodec.Decode("IABhAG4AZAAgAHIAdAAuAFQAaQBtAGUATABlAG4AZwB0AGgAIAA9ACAAQABUAGkAbQBlAEwAZQBuAGcAdABoAA=="));
            }

            if (!string.IsNullOrEmpty(t.UserID))
            {
                parameter = new SqlParameter(TextCodec.Decode("QABVAHMAZQByAEkARAA="), SqlDbType.Int, 32);
                parameter.Value = t.UserID;
                paramsList.Add(parameter);
                sqlWhere.Append(TextCodec.Decode("IABhAG4AZAAgAHIAdAAuAFUAcwBlAHIASQBEACAAPQAgAEAAVQBzAGUAcgBJAEQA"));
            }

            // The four date filters each add a DateTime parameter and compare the stored date with
            // it, giving lower and upper bounds for both the start and end dates.
            if (!string.IsNullOrEmpty(t.PeriodStart))
            {
                parameter = new SqlParameter(TextCodec.Decode("QABQAGUAcgBpAG8AZABTAHQAYQByAHQA"), SqlDbType.DateTime, 32);
                parameter.Value = t.PeriodStart;
                paramsList.Add(parameter);
                sqlWhere.Append(TextCodec.Decode("IABhAG4AZAAgAGQAYQB0AGUAZABpAGYAZgAoAHMALAByAHQALgBQAGUAcgBpAG8AZABTAHQAYQByAHQALABAAFAAZQByAGkAbwBkAFMAdABhAHIAdAApADwAPQAwAA=="));
            }

            if (!string.IsNullOrEmpty(t.PeriodStartEnd))
            {
                parameter = new SqlParameter(TextCodec.Decode("QABQAGUAcgBpAG8AZABTAHQAYQByAHQARQBuAGQA"), SqlDbType.DateTime, 32);
                parameter.Value = t.PeriodStartEnd;
                paramsList.Add(parameter);
                sqlWhere.Append(TextCodec.Decode("IABhAG4AZAAgAGQAYQB0AGUAZABpAGYAZgAoAHMALAByAHQALgBQAGUAcgBpAG8AZABTAHQAYQByAHQALABAAFAAZQByAGkAbwBkAFMAdABhAHIAdABFAG4AZAApAD4APQAwAA=="));
            }

            if (!string.IsNullOrEmpty(t.PeriodEnd))
            {
                parameter = new SqlParameter(TextCodec.Decode("QABQAGUAcgBpAG8AZABFAG4AZAA="), SqlDbType.DateTime, 32);
                parameter.Value = t.PeriodEnd;
                paramsList.Add(parameter);
                sqlWhere.Append(TextCodec.Decode("IABhAG4AZAAgAGQAYQB0AGUAZABpAGYAZgAoAHMALAByAHQALgBQAGUAcgBpAG8AZABFAG4AZAAsAEAAUABlAHIAaQBvAGQARQBuAGQAKQA8AD0AMAA="));
            }

            if (!string.IsNullOrEmpty(t.PeriodEndEnd))
            {
                parameter = new SqlParameter(TextCodec.Decode("QABQAGUAcgBpAG8AZABFAG4AZABFAG4AZAA="), SqlDbType.DateTime, 32);
                parameter.Value = t.PeriodEndEnd;
                paramsList.Add(parameter);
                sqlWhere.Append(TextCodec.Decode("IABhAG4AZAAgAGQAYQB0AGUAZABpAGYAZgAoAHMALAByAHQALgBQAGUAcgBpAG8AZABFAG4AZAAsAEAAUABlAHIAaQBvAGQARQBuAGQARQBuAGQAKQA+AD0AMAA="));
            }

            // Removes the first four characters of the assembled clause before it is handed on; an
            // empty clause is left as it is.
            if (sqlWhere.Length > 1)
            {
                sqlWhere.Remove(0, 4);
            }

            SqlCommandContext re = new SqlCommandContext();
            re.SqlWhere = sqlWhere.ToString();
            // ToArray with the element type gives a typed SqlParameter array that the repository
            // calls can take directly.
            re.Parameters = (SqlParameter[])paramsList.ToArray(typeof(SqlParameter));
            // The array is already copied, so clearing and trimming the list leaves the returned
            // context untouched.
            paramsList.Clear();
            paramsList.TrimToSize();
            return re;
        }

        #region The names the pages call these members by
        /// <summary>
        /// These forward to the members above with arguments unchanged; MoveRemoteTeaching uses the
        /// filter-based ChangeSortOrder and UpdateRemoteTeachingUnion the two-string ReplaceUsers.
        /// </summary>
        public string AddRemoteTeaching(ServerProfile info) { return this.Insert(info); }
        public string UpdateRemoteTeaching(ServerProfile info) { return this.Update(info); }
        public string DelRemoteTeaching(string id) { return this.Delete(id); }
        public ServerProfile GetRemoteTeaching(string id) { return this.Load(id); }
        public string GetRemoteTeachingCount(ServerProfile info) { return this.Count(info); }
        public DataSet GetRemoteTeachingList(ServerProfile info, int pageIndex, int pageSize) { return this.GetPage(info, pageIndex, pageSize); }
        public void MoveRemoteTeaching(string id, int step, ServerProfile info) { this.ChangeSortOrder(id, step, info); }
        public string GetRemoteTeachingUnion(string id) { return this.GetUserIds(id); }
        public string UpdateRemoteTeachingUnion(string id, string userIds) { return this.ReplaceUsers(id, userIds); }
        #endregion
    }
}
