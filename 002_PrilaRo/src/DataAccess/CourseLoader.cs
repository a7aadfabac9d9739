/*
 * Manages task-user records in SQL Server: adding, editing, deleting, bulk state changes,
 * reordering, filtered and paged listing, and two flows that settle a task against a linked
 * transaction record or add to its accumulated cost. Most methods delegate to a shared
 * TaskUserDataService and pass along the WHERE text and SqlParameter array that BuildWhere
 * assembles from a TwelveSlotRecord. Methods that write several rows open their own SqlConnection
 * and SqlTransaction, commit only when every step returns an empty message, and report failures as
 * returned strings rather than exceptions. The acting user comes from the ConfigurationRecord
 * given to the constructor.
 */
namespace DataAccess {
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using App.Data;
    using DataAccess2;
    using Models2;

    
    /// <summary>
    /// Most public methods return a string that is empty or null on success and holds a message
    /// otherwise, so callers test it with string.IsNullOrEmpty.
    /// </summary>
    public class CourseLoader {
        
        /// <summary>
        /// Only the constructors that take a string array set this; ValidateAndSaveTask hands it to
        /// UserNetMoneyRepository.Options, and it stays null otherwise.
        /// </summary>
        private string[] options;
        
        /// <summary>
        /// Set only by the constructors that take a ConfigurationRecord. Insert, Update,
        /// ValidateAndSaveTask and GetTaskCostSummary read UserId and other members from it, so
        /// with any other constructor it is null when they read it.
        /// </summary>
        private ConfigurationRecord config;
        
        /// <summary>
        /// Shared by every method; Insert, Update and DeleteOrSetState pass it their own connection
        /// or transaction, while the other calls let the service handle its own.
        /// </summary>
        private TaskUserDataService taskUserService = new TaskUserDataService();
        
        /// <summary>
        /// Decides the sign of the step in ChangeSortOrder and is passed as the sort setting by the
        /// first paged QueryTasks overload.
        /// </summary>
        private readonly LevelState level = LevelState.High;
        
        public readonly int RetryCount = 0;
        
        /// <summary>
        /// Leaves config null, so this instance can't be used for Insert, Update or the two flows
        /// that read the acting user from config.
        /// </summary>
        public CourseLoader(string[] options) {
            this.options = options;
        }
        
        public CourseLoader(ConfigurationRecord config) {
            this.taskUserService = new TaskUserDataService();
            this.level = LevelState.High;
            this.RetryCount = 0;
            this.config = config;
        }
        
        public CourseLoader(string[] options, ConfigurationRecord config) {
            this.options = options;
            this.config = config;
        }
        
        public CourseLoader() {
            this.taskUserService = new TaskUserDataService();
            this.level = LevelState.High;
            this.RetryCount = 0;
        }
        
        /// <summary>
        /// Delegates to the task-user service's scalar query and returns its text unchanged;
        /// nothing is built here.
        /// </summary>
        public string GetConnectionString() {
            return this.taskUserService.ExecuteTaskUserScalar();
        }
        
        /// <summary>
        /// Passes id, step and the caller's raw where text straight to QueryBuilder.MoveSortOrder.
        /// When level is High the step goes through as given; otherwise it is negated, so a step of
        /// 2 becomes -2.
        /// </summary>
        public void ChangeSortOrder(string id, int step, string where) {
            if ((this.level == LevelState.High)) {
                QueryBuilder.MoveSortOrder(TextCodec.DecodeBase64("UwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawBVAHMAZQByACAAbAB0AHUA"), TextCodec.DecodeBase64("TABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgBJAEQA"), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), step, where);
                return;
            }
            QueryBuilder.MoveSortOrder(TextCodec.DecodeBase64("UwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawBVAHMAZQByACAAbAB0AHUA"), TextCodec.DecodeBase64("TABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgBJAEQA"), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -step, where);
        }
        
        public void ChangeSortOrder(string id, int step, TwelveSlotRecord record) {
            // Unlike the overload above, the filter is built from the record, so its values travel
            // as SqlParameters instead of text.
            SqlCommandContext t = this.BuildWhere(record);
            if ((this.level == LevelState.High)) {
                QueryBuilder.MoveSortOrder(TextCodec.DecodeBase64("UwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawBVAHMAZQByACAAbAB0AHUA"), TextCodec.DecodeBase64("TABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgBJAEQA"), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), step, t.WhereClause, t.Parameters);
                return;
            }
            QueryBuilder.MoveSortOrder(TextCodec.DecodeBase64("UwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawBVAHMAZQByACAAbAB0AHUA"), TextCodec.DecodeBase64("TABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgBJAEQA"), id, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -step, t.WhereClause, t.Parameters);
        }
        
        /// <summary>
        /// Validation runs before any connection opens, so a rejected record costs no database
        /// round trip.
        /// </summary>
        public string Insert(TwelveSlotRecord record) {
            TaskUserDataService cls = this.taskUserService;
            TwelveSlotRecord info = record;
            string result = cls.ValidateNewTaskUser(info);
            if (!string.IsNullOrEmpty(result)) {
                return result;
            }
            // An empty UserId is filled with the configured user's id; this mutates the caller's
            // record, which keeps the value afterwards.
            if (string.IsNullOrEmpty(record.UserId)) {
                record.UserId = this.config.UserId;
            }
            // The insert runs without a transaction; the null first argument means AddTaskUser
            // gets only the open connection.
            SqlConnection conn = SqlHelper.CreateConnection();
            conn.Open();
            try {
                return this.taskUserService.AddTaskUser(null, conn, record);
            }
            catch (Exception exception) {
                // Any exception becomes the return value, so callers get the message text rather
                // than a throw; the finally block still closes the connection.
                return exception.Message;
            }
            finally {
                conn.Close();
            }
        }
        
        /// <summary>
        /// Runs the edit and an optional follow-up check in one transaction, so either both take
        /// effect or neither does.
        /// </summary>
        public string Update(TwelveSlotRecord record) {
            string info = this.taskUserService.ValidateTaskUserForEdit(record);
            if (!string.IsNullOrEmpty(info)) {
                return info;
            }
            if (string.IsNullOrEmpty(record.UserId)) {
                record.UserId = this.config.UserId;
            }
            SqlConnection conn = SqlHelper.CreateConnection();
            conn.Open();
            SqlTransaction tran = conn.BeginTransaction();
            try {
                string result2 = this.taskUserService.EditTaskUser(tran, null, record);
                // The follow-up ValidateTaskUser call runs only when the edit succeeded and
                // LearnTaskUserId differs from VerifyCode; when the two are equal the edit result
                // alone decides.
                bool flag = record.LearnTaskUserId != record.VerifyCode;
                if ((flag && string.IsNullOrEmpty(result2))) {
                    result2 = this.taskUserService.ValidateTaskUser(tran, record.LearnTaskUserId, record.VerifyCode);
                }
                // A non-empty message from either step rolls back, so a failed check also undoes
                // the edit made just before it.
                if (!string.IsNullOrEmpty(result2)) {
                    tran.Rollback();
                }
                else {
                    tran.Commit();
                }
                return result2;
            }
            catch (Exception exception) {
                tran.Rollback();
                return exception.Message;
            }
            finally {
                conn.Close();
            }
        }
        
        /// <summary>
        /// Single removal through the service overload that takes only the id, without a
        /// transaction from this class.
        /// </summary>
        public string Delete(string id) {
            return this.taskUserService.RemoveTaskUser(id);
        }
        
        /// <summary>
        /// Applies one state to a comma-separated list of ids. An empty state returns at once
        /// before any database work; ids must not be null, since Split is called on it outside the
        /// try block.
        /// </summary>
        public string DeleteOrSetState(string ids, string state) {
            if (string.IsNullOrEmpty(state)) {
                return TextCodec.DecodeBase64("");
            }
            // Entries are not trimmed or filtered, so "3, 7" passes " 7" with a space and "3,,7"
            // passes an empty id.
            string[] strArray = ids.Split(new char[] {
                        ','});
            int length = strArray.Length;
            using (SqlConnection conn = SqlHelper.CreateConnection()) {
                StringBuilder sb = new StringBuilder();
                conn.Open();
                SqlTransaction tran = conn.BeginTransaction();
                try {
                    for (int i = 0; (i < length); i++) {
                        string str;
                        // One particular state value means removal; any other value is written as
                        // the new state.
                        if ((state == TextCodec.DecodeBase64("OQA5AA=="))) {
                            str = this.taskUserService.RemoveTaskUser(tran, strArray[i]);
                            if (!string.IsNullOrEmpty(str)) {
                                // A failed removal rolls back the whole batch, including ids
                                // already handled, and returns that message alone.
                                tran.Rollback();
                                return str;
                            }
                        }
                        else {
                            // State-update failures do not stop the loop; they are gathered below
                            // and the batch still commits.
                            str = this.taskUserService.UpdateTaskUserState(tran, strArray[i], state);
                        }
                        // Each failed id adds one line made of a prefix, the id, a separator and
                        // the service's message; for ids "3,7" with only 7 failing, sb holds one
                        // line.
                        if (!string.IsNullOrEmpty(str)) {
                            sb.AppendLine((TextCodec.DecodeBase64("cGVuYw==") + (strArray[i] + (TextCodec.DecodeBase64("") + str))));
                        }
                    }
                    tran.Commit();
                }
                catch (Exception ex) {
                    tran.Rollback();
                    return ex.Message;
                }
                // With no collected failures the empty builder's text is returned, which callers
                // read as success.
                if ((sb.Length == 0)) {
                    return sb.ToString();
                }
                // A header is put in front of the collected lines before they are returned.
                sb.Insert(0, TextCodec.DecodeBase64(""));
                return sb.ToString();
            }
        }
        
        public TwelveSlotRecord LoadTask(string id) {
            return this.taskUserService.LoadTaskUser(null, id);
        }
        
        /// <summary>
        /// Uses the same filter as QueryTasks, so the count and the listed rows agree for a given
        /// record.
        /// </summary>
        public string Count(TwelveSlotRecord record) {
            TwelveSlotRecord info = record;
            SqlCommandContext t = this.BuildWhere(info);
            return this.taskUserService.CountTaskUsers(t.WhereClause, t.Parameters);
        }
        
        /// <summary>
        /// Paged listing that passes a fixed sort column and this instance's level as the sort
        /// setting; the select list differs from the other overloads.
        /// </summary>
        public DataSet QueryTasks(TwelveSlotRecord record, int pageIndexValue, int pageSizeValue) {
            string strCmd = TextCodec.DecodeBase64("YQBiAHMAKABsAHQALgBUAGEAcwBrAEkARAApAFQAYQBzAGsASQBEACwATABlAGEAcgBuAFQAYQBzAGsAVAB5AHAAZQAsAGwAdAB1AC4ATABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgBJAEQALABsAHQAdQAuAEwAZQBhAHIAbgBUAGEAcwBrAEkARAAsAGwAdAAuAEwAZQBhAHIAbgBUAGEAcwBrAE4AYQBtAGUALABsAHQAdQAuAFUAcwBlAHIASQBEACwAdQBzAC4AVQBzAGUAcgBOAGEAbQBlACwAdQBzAC4AVQBzAGUAcgBDAG8AZABlACwAbAB0AHUALgBMAGUAYQByAG4AVABhAHMAawBOAGEAbQBlACwAbAB0AHUALgBUAGkAbQBlAEMAbwBzAHQALwA2ADAAIABUAGkAbQBlAEMAbwBzAHQALABDAEEAUwBUACgAIABjAG8AbgB2AGUAcgB0ACgAbgB1AG0AZQByAGkAYwAoADgALAAzACkALABsAHQAdQAuAFQAaQBtAGUAQwBvAHMAdAAvADYAMAApAC8AbAB0AC4AVABpAG0AZQBMAGUAbgBnAHQAaAAqADEAMAAwACAAYQBzACAAZABlAGMAaQBtAGEAbAAoADMAOAAsACAAMgApACkAIABwAHIAbwBnAHIAZQBzAHMALABjAGEAbgBTAHQAYQByAHQAPQBjAGEAcwBlACAAdwBoAGUAbgAgAGcAZQB0AGQAYQB0AGUAKAApACAAYgBlAHQAdwBlAGUAbgAgAGwAdAAuAFAAZQByAGkAbwBkAFMAdABhAHIAdAAgAGEAbgBkACAAbAB0AC4AUABlAHIAaQBvAGQARQBuAGQAIAB0AGgAZQBuACAAJwAnACAAZQBsAHMAZQAgACcADU4oVwlnSGUfZ4VRJwAgAGUAbgBkACwAbAB0AHUALgBMAG8AZwBpAG4ASQBQACwAbAB0AHUALgBMAG8AZwBpAG4AVABpAG0AZQAsAGwAdAB1AC4ATQBpAG4AVQBwAGEAdABlAFQAaQBtAGUALABsAHQALgBUAGkAbQBlAEwAZQBuAGcAdABoACwAbAB0AC4AUABlAHIAaQBvAGQAUwB0AGEAcgB0ACwAbAB0AC4AUABlAHIAaQBvAGQARQBuAGQA");
            string from = TextCodec.DecodeBase64("UwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawBVAHMAZQByACAAbAB0AHUAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawAgAGwAdAAgAG8AbgAgAGwAdAB1AC4ATABlAGEAcgBuAFQAYQBzAGsASQBEAD0AbAB0AC4ATABlAGEAcgBuAFQAYQBzAGsASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAGwAdAB1AC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAA=");
            SqlCommandContext t = this.BuildWhere(record);
            string where = t.WhereClause;
            SqlParameter[] to = t.Parameters;
            int pageIndex = pageIndexValue;
            int pageSize = pageSizeValue;
            // The filter parameters are passed together with the where text; they must stay paired
            // because the text refers to them by name.
            return this.taskUserService.GetTaskUserDataSet(strCmd, from, where, to, pageIndex, pageSize, TextCodec.DecodeBase64("TABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgBJAEQA"), this.level);
        }
        
        /// <summary>
        /// Same joins and filter as the paged overload above, but the caller chooses the sort field
        /// and level.
        /// </summary>
        public DataSet QueryTasks(TwelveSlotRecord record, int pageIndex, int pageSize, string sortField, LevelState sortLevel) {
            string strCmd = TextCodec.DecodeBase64("bAB0AHUALgBMAGUAYQByAG4AVABhAHMAawBVAHMAZQByAEkARAAsAGwAdAB1AC4ATABlAGEAcgBuAFQAYQBzAGsASQBEACwAbAB0AC4ATABlAGEAcgBuAFQAYQBzAGsATgBhAG0AZQAsAGwAdAB1AC4AVQBzAGUAcgBJAEQALAB1AHMALgBVAHMAZQByAE4AYQBtAGUALAB1AHMALgBVAHMAZQByAEMAbwBkAGUALABsAHQAdQAuAEwAZQBhAHIAbgBUAGEAcwBrAE4AYQBtAGUALABsAHQAdQAuAFQAaQBtAGUAQwBvAHMAdAAsAGwAdAB1AC4ATABvAGcAaQBuAEkAUAAsAGwAdAB1AC4ATABvAGcAaQBuAFQAaQBtAGUALABsAHQAdQAuAE0AaQBuAFUAcABhAHQAZQBUAGkAbQBlACwAbAB0AC4AVABpAG0AZQBMAGUAbgBnAHQAaAA=");
            string from = TextCodec.DecodeBase64("UwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawBVAHMAZQByACAAbAB0AHUAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawAgAGwAdAAgAG8AbgAgAGwAdAB1AC4ATABlAGEAcgBuAFQAYQBzAGsASQBEAD0AbAB0AC4ATABlAGEAcgBuAFQAYQBzAGsASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAGwAdAB1AC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAA=");
            SqlCommandContext t = this.BuildWhere(record);
            string where = t.WhereClause;
            SqlParameter[] to = t.Parameters;
            return this.taskUserService.GetTaskUserDataSet(strCmd, from, where, to, pageIndex, pageSize, sortField, sortLevel);
        }
        
        /// <summary>
        /// Unpaged overload: returns all matching rows using the same column list and joins.
        /// </summary>
        public DataSet QueryTasks(TwelveSlotRecord record) {
            string strCmd = TextCodec.DecodeBase64("bAB0AHUALgBMAGUAYQByAG4AVABhAHMAawBVAHMAZQByAEkARAAsAGwAdAB1AC4ATABlAGEAcgBuAFQAYQBzAGsASQBEACwAbAB0AC4ATABlAGEAcgBuAFQAYQBzAGsATgBhAG0AZQAsAGwAdAB1AC4AVQBzAGUAcgBJAEQALAB1AHMALgBVAHMAZQByAE4AYQBtAGUALAB1AHMALgBVAHMAZQByAEMAbwBkAGUALABsAHQAdQAuAEwAZQBhAHIAbgBUAGEAcwBrAE4AYQBtAGUALABsAHQAdQAuAFQAaQBtAGUAQwBvAHMAdAAsAGwAdAB1AC4ATABvAGcAaQBuAEkAUAAsAGwAdAB1AC4ATABvAGcAaQBuAFQAaQBtAGUALABsAHQAdQAuAE0AaQBuAFUAcABhAHQAZQBUAGkAbQBlACwAbAB0AC4AVABpAG0AZQBMAGUAbgBnAHQAaAA=");
            string from = TextCodec.DecodeBase64("UwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawBVAHMAZQByACAAbAB0AHUAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawAgAGwAdAAgAG8AbgAgAGwAdAB1AC4ATABlAGEAcgBuAFQAYQBzAGsASQBEAD0AbAB0AC4ATABlAGEAcgBuAFQAYQBzAGsASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAGwAdAB1AC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAA=");
            SqlCommandContext t = this.BuildWhere(record);
            string where = t.WhereClause;
            SqlParameter[] to = t.Parameters;
            return this.taskUserService.GetTaskUserDataSet(strCmd, from, where, to);
        }
        
        /// <summary>
        /// Paged listing that also passes a primary-key name to the service's separate paged
        /// method.
        /// </summary>
        public DataSet QueryFilteredTasks(TwelveSlotRecord record, int pageIndexValue, int pageSizeValue, string primaryKey) {
            string strCmd = TextCodec.DecodeBase64("bAB0AHUALgBMAGUAYQByAG4AVABhAHMAawBVAHMAZQByAEkARAAsAGwAdAB1AC4ATABlAGEAcgBuAFQAYQBzAGsASQBEACwAbAB0AC4ATABlAGEAcgBuAFQAYQBzAGsATgBhAG0AZQAsAGwAdAB1AC4AVQBzAGUAcgBJAEQALAB1AHMALgBVAHMAZQByAE4AYQBtAGUALAB1AHMALgBVAHMAZQByAEMAbwBkAGUALABsAHQAdQAuAEwAZQBhAHIAbgBUAGEAcwBrAE4AYQBtAGUALABsAHQAdQAuAFQAaQBtAGUAQwBvAHMAdAAsAGwAdAB1AC4ATABvAGcAaQBuAEkAUAAsAGwAdAB1AC4ATABvAGcAaQBuAFQAaQBtAGUALABsAHQAdQAuAE0AaQBuAFUAcABhAHQAZQBUAGkAbQBlACwAbAB0AC4AVABpAG0AZQBMAGUAbgBnAHQAaAA=");
            string from = TextCodec.DecodeBase64("UwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawBVAHMAZQByACAAbAB0AHUAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawAgAGwAdAAgAG8AbgAgAGwAdAB1AC4ATABlAGEAcgBuAFQAYQBzAGsASQBEAD0AbAB0AC4ATABlAGEAcgBuAFQAYQBzAGsASQBEACAAaQBuAG4AZQByACAAagBvAGkAbgAgAFMATgBTAF8AVQBzAGUAcgAgAHUAcwAgAG8AbgAgAGwAdAB1AC4AVQBzAGUAcgBJAEQAPQB1AHMALgBVAHMAZQByAEkARAA=");
            SqlCommandContext t = this.BuildWhere(record);
            string where = t.WhereClause;
            SqlParameter[] to = t.Parameters;
            int pageIndex = pageIndexValue;
            int pageSize = pageSizeValue;
            string primary = primaryKey;
            return this.taskUserService.GetTaskUserPagedDataSet(strCmd, from, where, to, pageIndex, pageSize, primary);
        }
        
        /// <summary>
        /// Builds a parameterised filter from the record's non-empty fields, adding one condition
        /// and one parameter per field in the same order. With no filter fields set, the where text
        /// is empty and the parameter array has length zero.
        /// </summary>
        private SqlCommandContext BuildWhere(TwelveSlotRecord t) {
            int initialCapacity = 4;
            ArrayList list = new ArrayList(initialCapacity);
            StringBuilder builder = new StringBuilder();
            if (!string.IsNullOrEmpty(t.UserId)) {
                // Text parameters are VarChar with a size of 0x20, so values longer than 32
                // characters are cut to fit the parameter.
                SqlParameter param2 = new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), SqlDbType.VarChar, 0x20);
                param2.Value = t.UserId;
                list.Add(param2);
                builder.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAHUAcwAuAFUAcwBlAHIASQBEACAAPQAgAEAAVQBzAGUAcgBJAEQA"));
            }
            if (!string.IsNullOrEmpty(t.UserCode)) {
                SqlParameter param = new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEMAbwBkAGUA"), SqlDbType.VarChar, 0x20);
                param.Value = t.UserCode;
                list.Add(param);
                builder.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAHUAcwAuAFUAcwBlAHIAQwBvAGQAZQAgAD0AIABAAFUAcwBlAHIAQwBvAGQAZQA="));
            }
            if (!string.IsNullOrEmpty(t.LearnTaskName)) {
                SqlParameter param3 = new SqlParameter(TextCodec.DecodeBase64("QABMAGUAYQByAG4AVABhAHMAawBOAGEAbQBlAA=="), SqlDbType.VarChar, 0x20);
                param3.Value = t.LearnTaskName;
                list.Add(param3);
                // Matches the name anywhere in the column; the wildcards are joined in SQL, so the
                // value itself stays a parameter.
                builder.Append(" and ltu.LearnTaskName like '%' + @LearnTaskName + '%'");
            }
            if (!string.IsNullOrEmpty(t.TimeCost)) {
                // The string from the record goes to an Int-typed parameter, so it has to parse as
                // an integer when the command runs.
                SqlParameter param4 = new SqlParameter(TextCodec.DecodeBase64("QABUAGkAbQBlAEMAbwBzAHQA"), SqlDbType.Int, 0x20);
                param4.Value = t.TimeCost;
                list.Add(param4);
                builder.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAGwAdAB1AC4AVABpAG0AZQBDAG8AcwB0AD4APQAgAEAAVABpAG0AZQBDAG8AcwB0AA=="));
            }
            if (!string.IsNullOrEmpty(t.TimeCostEnd)) {
                SqlParameter param5 = new SqlParameter(TextCodec.DecodeBase64("QABUAGkAbQBlAEMAbwBzAHQARQBuAGQA"), SqlDbType.Int, 0x20);
                param5.Value = t.TimeCostEnd;
                list.Add(param5);
                builder.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAGwAdAB1AC4AVABpAG0AZQBDAG8AcwB0ACAAPAA9ACAAQABUAGkAbQBlAEMAbwBzAHQARQBuAGQA"));
            }
            // Strips the first four characters so the joined text doesn't start with a connective;
            // the LIKE condition above, for example, begins with " and", exactly four characters.
            if ((builder.Length > 1)) {
                builder.Remove(0, 4);
            }
            SqlCommandContext result = new SqlCommandContext();
            result.WhereClause = builder.ToString();
            // ToArray copies into a new typed array, so clearing and trimming the list afterwards
            // leaves the returned parameters intact.
            result.Parameters = ((SqlParameter[])(list.ToArray(typeof(SqlParameter))));
            list.Clear();
            list.TrimToSize();
            return result;
        }
        
        /// <summary>
        /// Settles a task-user record against its linked transaction record. The link must exist,
        /// the current time must fall within that record's start and end, the configured user must
        /// own the task, and the verify code must match; only then is an amount applied to the
        /// user's balance.
        /// </summary>
        public string ValidateAndSaveTask(TwelveSlotRecord record) {
            TaskUserDataService cls = this.taskUserService;
            SqlTransaction loadTran = null;
            // The stored row, not the caller's record, supplies the transaction id, owner and
            // note, so these can't be changed by what the caller sends.
            TwelveSlotRecord data = cls.LoadTaskUser(loadTran, record.LearnTaskUserId);
            TransactionDataService transactionService = new TransactionDataService();
            SixteenSlotRecord transaction = transactionService.LoadTransaction(data.TransactionId);
            // An empty TransactionId on the loaded record means no linked transaction was found,
            // and the method returns before any write.
            if (string.IsNullOrEmpty(transaction.TransactionId)) {
                return TextCodec.DecodeBase64("");
            }
            DateTime now = DateTime.Now;
            // StartTime and EndTime are parsed with DateTime.Parse on each call, so unparsable
            // text throws here, outside any try block.
            if (((now < DateTime.Parse(transaction.StartTime)) 
                        || (now > DateTime.Parse(transaction.EndTime)))) {
                return TextCodec.DecodeBase64("");
            }
            if (this.config.UserId != data.UserId) {
                return TextCodec.DecodeBase64("");
            }
            // Both codes are compared as absolute values, so "-42" matches "42"; a non-numeric
            // code throws FormatException to the caller.
            int num = Math.Abs(int.Parse(record.VerifyCode));
            if (num != Math.Abs(int.Parse(transaction.Code))) {
                return TextCodec.DecodeBase64("");
            }
            SqlParameter[] parameterArray = new SqlParameter[] {
                    new SqlParameter(TextCodec.DecodeBase64("QABMAGUAYQByAG4AVABhAHMAawBVAHMAZQByAEkARAA="), record.LearnTaskUserId)};
            string strCmd = SqlHelper.GetConnectionString();
            // This update runs on its own connection before the transaction below opens, so a
            // later rollback does not undo it.
            SqlHelper.ExecuteNonQuery(strCmd, CommandType.Text, TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4AUABfAEwAZQBhAHIAbgBUAGEAcwBrAFUAcwBlAHIAIABzAGUAdAAgAEwAbwBnAGkAbgBUAGkAbQBlAD0AZwBlAHQAZABhAHQAZQAoACkAIAB3AGgAZQByAGUAIABMAGUAYQByAG4AVABhAHMAawBVAHMAZQByAEkARAA9AEAATABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgBJAEQA"), parameterArray);
            // Copies Note and TimeCost from the stored row and TimeCostEnd from the transaction's
            // Limit into the caller's record, which the caller keeps.
            record.Note = data.Note;
            record.TimeCost = data.TimeCost;
            record.TimeCostEnd = transaction.Limit;
            SqlConnection connection = null;
            SqlTransaction tran = null;
            try {
                connection = SqlHelper.CreateConnection();
                connection.Open();
                tran = connection.BeginTransaction();
                UserNetMoneyRepository repository = new UserNetMoneyRepository();
                repository.Options = this.options;
                // The configured user is both the target and the operator, and the Title and
                // TransactionId come from the linked transaction.
                string strData = repository.UpdateNetMoney(tran, new SessionRecord {
                            UserId = this.config.UserId,
                            OperatorId = this.config.UserId,
                            UserName = this.config.UserName,
                            DisplayName = this.config.TrueName,
                            Title = transaction.Subject,
                            Amount = TextCodec.DecodeBase64("LQA2AA=="),
                            TransactionId = data.TransactionId
                        });
                // An integer or empty reply counts as success and commits; any other text rolls
                // back and is returned as the error.
                if (!(WebHelpers.IsInteger(strData) || string.IsNullOrEmpty(strData))) {
                    tran.Rollback();
                    return strData;
                }
                tran.Commit();
            }
            catch (Exception exception) {
                if ((tran != null)) {
                    tran.Rollback();
                }
                return exception.Message;
            }
            finally {
                if ((connection != null)) {
                    connection.Close();
                }
            }
            // Reached only after the commit; an empty string signals success like the other
            // methods.
            return "";
        }
        
        /// <summary>
        /// Adds record.TimeCost to a task-user row owned by the configured user, then rereads the
        /// row joined to its task. When one integer column read back is at least a second one, it
        /// runs the credit procedure; any exception becomes the returned message.
        /// </summary>
        public string GetTaskCostSummary(TwelveSlotRecord record) {
            try {
                string strCmd = SqlHelper.GetConnectionString();
                SqlParameter[] cmdParms = new SqlParameter[3];
                cmdParms[0] = new SqlParameter(TextCodec.DecodeBase64("QABMAGUAYQByAG4AVABhAHMAawBVAHMAZQByAEkARAA="), record.LearnTaskUserId);
                cmdParms[1] = new SqlParameter(TextCodec.DecodeBase64("QABUAGkAbQBlAEMAbwBzAHQA"), record.TimeCost);
                cmdParms[2] = new SqlParameter(TextCodec.DecodeBase64("QABVAHMAZQByAEkARAA="), this.config.UserId);
                // The update filters on both the configured user and the task-user id, so a row
                // owned by someone else is not touched and affects zero rows.
                int isnoquery = SqlHelper.ExecuteNonQuery(strCmd, CommandType.Text, TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4AUABfAEwAZQBhAHIAbgBUAGEAcwBrAFUAcwBlAHIAIABzAGUAdAAgAEwAbwBnAGkAbgBUAGkAbQBlAD0AZwBlAHQAZABhAHQAZQAoACkALABUAGkAbQBlAEMAbwBzAHQAPQBUAGkAbQBlAEMAbwBzAHQAKwBAAFQAaQBtAGUAQwBvAHMAdAAgAHcAaABlAHIAZQAgAHUAcwBlAHIAaQBkAD0AQABVAHMAZQByAEkARAAgAGEAbgBkACAATABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgBJAEQAPQBAAEwAZQBhAHIAbgBUAGEAcwBrAFUAcwBlAHIASQBEAA=="), cmdParms);
                // Zero affected rows means no matching row for this user, and the method stops
                // before reading anything.
                if (isnoquery == 0) {
                    return TextCodec.DecodeBase64("");
                }
                strCmd = SqlHelper.GetConnectionString();
                string idParameter = TextCodec.DecodeBase64("QABMAGUAYQByAG4AVABhAHMAawBVAHMAZQByAEkARAA=");
                // The parameter name from the line above is appended to the command text and also
                // names the single parameter, so the two stay in step.
                DataTable table = SqlHelper.ExecuteDataSet(strCmd, CommandType.Text, (TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABhAC4AVABpAG0AZQBDAG8AcwB0ACwAYgAuAFQAaQBtAGUATABlAG4AZwB0AGgALABiAC4AQwByAGUAZABpAHQARwBlAHQALABhAC4ATABlAGEAcgBuAFQAYQBzAGsASQBEACwAYQAuAHUAcwBlAHIASQBEACAAZgByAG8AbQAgAFMATgBQAF8ATABlAGEAcgBuAFQAYQBzAGsAVQBzAGUAcgAgAGEAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAFAAXwBMAGUAYQByAG4AVABhAHMAawAgAGIAIABvAG4AIABhAC4ATABlAGEAcgBuAFQAYQBzAGsASQBEAD0AYgAuAEwAZQBhAHIAbgBUAGEAcwBrAEkARAAgAHcAaABlAHIAZQAgAGEALgBMAGUAYQByAG4AVABhAHMAawBVAHMAZQByAEkARAA9AA==") + idParameter), new SqlParameter(idParameter, record.LearnTaskUserId)).Tables[0];
                // Anything other than exactly one row, none or several, returns early without
                // calling the credit procedure.
                if (table.Rows.Count != 1) {
                    return TextCodec.DecodeBase64("");
                }
                // Both columns are read through ToString and int.Parse, so a null or non-numeric
                // value throws and is caught by the handler below.
                int num3 = int.Parse(table.Rows[0][TextCodec.DecodeBase64("VABpAG0AZQBDAG8AcwB0AA==")].ToString());
                if ((num3 < int.Parse(table.Rows[0][TextCodec.DecodeBase64("VABpAG0AZQBMAGUAbgBnAHQAaAA=")].ToString()))) {
                    return "";
                }
                ExamUserRepository repository = new ExamUserRepository();
                SqlTransaction tran = null;
                SqlConnection conn = null;
                string userId = table.Rows[0][TextCodec.DecodeBase64("dQBzAGUAcgBJAEQA")].ToString();
                string taskId = table.Rows[0][TextCodec.DecodeBase64("TABlAGEAcgBuAFQAYQBzAGsASQBEAA==")].ToString();
                string credit = table.Rows[0][TextCodec.DecodeBase64("")].ToString();
                int num4 = 2;
                // Passes a null transaction and connection, the row's user and task ids, a credit
                // value read from the row and the constant 2, and returns whatever message the
                // procedure gives.
                return repository.ExecuteUserCreditProcedure(tran, conn, userId, taskId, credit, num4, "");
            }
            catch (Exception exception) {
                // Caught exceptions come back as a fixed prefix followed by the exception message,
                // so this method never throws to its caller.
                return TextCodec.DecodeBase64("") + exception.Message;
            }
        }
    }
}
