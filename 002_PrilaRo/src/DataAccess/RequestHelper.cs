/*
 * Wraps a subject repository so callers can create, update, delete, load, count and page question
 * subjects. Save and update run a chain of repository calls on one SqlTransaction opened here. The
 * chain writes the subject row first, then its assigned, subject and editable user lists, and on
 * update the related records when the id changed. The first failing step stops the chain and
 * causes a rollback. Reads, counts and filtered sort changes take their filter from
 * BuildCommandContext. Sort changes go through QueryBuilder.ChangeSortOrder, and the sign of the
 * step depends on eSafeMode1.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using App.Data;
using DataAccess2;
using Models2;

namespace DataAccess
{
    /// <summary>
    /// 试题科目的数据操作
    /// </summary>
    public class RequestHelper
    {
        string[] cSqlFileLogin;
        /// <summary>
        /// Supplies the OrganizationId used when a saved or updated subject has none; only the
        /// second and third constructors set it.
        /// </summary>
        private ConfigurationRecord dbSecurity;
        /// <summary>
        /// Each instance owns its repository. Every call here except QueryBuilder's sort change
        /// goes through it.
        /// </summary>
        private SubjectRepository subjectRepository = new SubjectRepository();
        /// <summary>
        /// Set to High and never reassigned; it chooses the sign of the sort step and is the
        /// default order type of the first paged load.
        /// </summary>
        private readonly LevelState eSafeMode1 = LevelState.High;
        public readonly int maxRetries = 0;

        /// <summary>
        /// 构造函数一
        /// </summary>
        /// <param name="pSqlFile"></param>
        public RequestHelper(string[] pSqlFile)
        {
            this.cSqlFileLogin = pSqlFile;
        }
        /// <summary>
        /// 构造函数二
        /// </summary>
        /// <param name="pDbSecurity"></param>
        public RequestHelper(ConfigurationRecord pDbSecurity)
        {
            this.dbSecurity = pDbSecurity;
        }
        /// <summary>
        /// 构造函数三
        /// </summary>
        /// <param name="cSqlFile"></param>
        /// <param name="pDbSecurity"></param>
        public RequestHelper(string[] cSqlFile, ConfigurationRecord pDbSecurity)
        {
            this.cSqlFileLogin = cSqlFile;
            this.dbSecurity = pDbSecurity;
        }
        /// <summary>
        /// 构造函数四
        /// </summary>
        public RequestHelper()
        {
        }
        /// <summary>
        /// Returns the repository's QueryNextSubjectId result unchanged.
        /// </summary>
        public string GetNewId()
        {
            return this.subjectRepository.QueryNextSubjectId();
        }
        /// <summary>
        /// Returns the repository's QueryMinSubjectId result unchanged.
        /// </summary>
        public string QueryMinSubjectId()
        {
            return this.subjectRepository.QueryMinSubjectId();
        }
        /// <summary>
        /// 调整记录的排序号
        /// </summary>
        /// <param name="pSubjectId"></param>
        /// <param name="intStep"></param>
        /// <param name="pFilter"></param>
        public void ChangeSortOrder(string pSubjectId, int intStep, string pFilter)
        {
            // With High the step reaches ChangeSortOrder as given; with any other value it is
            // negated, so a step of 2 becomes -2.
            LevelState mode = this.eSafeMode1;
            if (mode == LevelState.High)
            {
                // The table, key column and sort column are fixed decoded constants. The subject
                // id and pFilter are handed over unchanged.
                QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAEQAXwBTAHUAYgBqAGUAYwB0ACAAcwBqAA=="), TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQA"), pSubjectId, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), intStep, pFilter);
            }
            else
            {
                QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAEQAXwBTAHUAYgBqAGUAYwB0ACAAcwBqAA=="), TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQA"), pSubjectId, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -intStep, pFilter);
            }
        }
        /// <summary>
        /// 调整记录的排序号（按查询条件）
        /// </summary>
        /// <param name="pSubjectId"></param>
        /// <param name="intStep"></param>
        /// <param name="pSubject"></param>
        public void ChangeSortOrder(string pSubjectId, int intStep, CustomerProfile pSubject)
        {
            // Same sort change as the string-filter overload, but the filter is the WhereClause
            // and Parameters from BuildCommandContext.
            SqlCommandContext context = BuildCommandContext(pSubject);
            LevelState mode = this.eSafeMode1;
            if (mode == LevelState.High)
            {
                QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAEQAXwBTAHUAYgBqAGUAYwB0ACAAcwBqAA=="), TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQA"), pSubjectId, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), intStep, context.WhereClause, context.Parameters);
            }
            else
            {
                QueryBuilder.ChangeSortOrder(TextCodec.DecodeBase64("UwBOAEQAXwBTAHUAYgBqAGUAYwB0ACAAcwBqAA=="), TextCodec.DecodeBase64("UwB1AGIAagBlAGMAdABJAEQA"), pSubjectId, TextCodec.DecodeBase64("cwBvAHIAdABOAHUAbQA="), -intStep, context.WhereClause, context.Parameters);
            }
        }
        /// <summary>
        /// 新增记录（事务）
        /// </summary>
        /// <param name="pSubject"></param>
        /// <returns>成功返回空字符串，否则返回错误信息</returns>
        public string Insert(CustomerProfile pSubject)
        {
            // A non-empty string from this repository check is returned as the error before any
            // connection is opened or any field is filled.
            string checkResult = this.subjectRepository.ValidateInsert(pSubject);
            if (!string.IsNullOrEmpty(checkResult))
            {
                return checkResult;
            }
            // An empty SortNum is filled from the repository's scalar query before the insert.
            if (string.IsNullOrEmpty(pSubject.SortNum))
            {
                pSubject.SortNum = this.subjectRepository.ExecuteStoredScalar();
            }
            if (string.IsNullOrEmpty(pSubject.OrganizationId) && this.dbSecurity != null)
            {
                // An empty OrganizationId takes the value held in dbSecurity, when one was given.
                pSubject.OrganizationId = this.dbSecurity.OrganizationId;
            }
            SqlConnection conn = SqlHelper.CreateConnection();
            conn.Open();
            // All four writes below share this transaction, so they commit or roll back together.
            SqlTransaction tran = conn.BeginTransaction();
            string message;
            try
            {
                string result = this.subjectRepository.SaveSubjectInTransaction(tran, pSubject);
                // A step counts as successful when it returns empty text or an integer string. For
                // example, "0" or "5" lets the chain continue, while any other text is treated as
                // the error message.
                if (string.IsNullOrEmpty(result) || WebHelpers.IsInteger(result))
                {
                    // The last argument is a fixed decoded constant, whereas the update path
                    // passes OriginalSubjectId in this position.
                    result = this.subjectRepository.AssignSubjectUsersInTransaction(tran, pSubject.SubjectId, pSubject.AssignedUserIds, TextCodec.DecodeBase64("LQAxAA=="));
                    if (string.IsNullOrEmpty(result) || WebHelpers.IsInteger(result))
                    {
                        result = this.subjectRepository.ReplaceSubjectUsersInTransaction(tran, pSubject.SubjectId, pSubject.SubjectUserIds, TextCodec.DecodeBase64("LQAxAA=="));
                    }
                }
                // The editable-user step sits outside the nested block but tests the same result.
                // It is therefore skipped once the save or either user-list step has failed.
                if (string.IsNullOrEmpty(result) || WebHelpers.IsInteger(result))
                {
                    result = this.subjectRepository.ReplaceSubjectJobs(tran, pSubject.SubjectId, pSubject.EditableUserIds, TextCodec.DecodeBase64("LQAxAA=="));
                }
                // Rolls back and returns the failing text; otherwise commits and returns an empty
                // string, even when the last step returned a number.
                if (!string.IsNullOrEmpty(result) && !WebHelpers.IsInteger(result))
                {
                    tran.Rollback();
                    message = result;
                }
                else
                {
                    tran.Commit();
                    message = "";
                }
            }
            catch (Exception ex)
            {
                // An exception from any repository call also rolls back. Its message is returned
                // instead of being rethrown.
                tran.Rollback();
                message = ex.Message;
            }
            finally
            {
                // Closing in finally releases the connection after commit, rollback or exception
                // alike.
                conn.Close();
            }
            return message;
        }
        /// <summary>
        /// 修改记录（事务）
        /// </summary>
        /// <param name="pSubject"></param>
        /// <returns>成功返回空字符串，否则返回错误信息</returns>
        public string Update(CustomerProfile pSubject)
        {
            // This pre-check follows the same rule as on save: a non-empty answer is returned as
            // is and nothing is written.
            string checkResult = this.subjectRepository.ValidateUpdate(pSubject);
            if (!string.IsNullOrEmpty(checkResult))
            {
                return checkResult;
            }
            if (string.IsNullOrEmpty(pSubject.EditTime))
            {
                // An empty EditTime is set to the current local time, formatted with a fixed
                // decoded pattern.
                pSubject.EditTime = DateTime.Now.ToString(TextCodec.DecodeBase64("eQB5AHkAeQAtAE0ATQAtAGQAZAAgAEgASAA6AG0AbQA6AHMAcwA="));
            }
            if (string.IsNullOrEmpty(pSubject.OrganizationId) && this.dbSecurity != null)
            {
                // An empty OrganizationId takes the value held in dbSecurity, as on save.
                pSubject.OrganizationId = this.dbSecurity.OrganizationId;
            }
            SqlConnection conn = SqlHelper.CreateConnection();
            conn.Open();
            SqlTransaction tran = conn.BeginTransaction();
            string message;
            try
            {
                string result = this.subjectRepository.UpdateSubjectInTransaction(tran, pSubject);
                // Unlike save, only an empty string counts as success here. A numeric result such
                // as "1" stops the chain and is rolled back.
                if (string.IsNullOrEmpty(result))
                {
                    // Each user-list step receives both the new SubjectId and OriginalSubjectId.
                    result = this.subjectRepository.AssignSubjectUsersInTransaction(tran, pSubject.SubjectId, pSubject.AssignedUserIds, pSubject.OriginalSubjectId);
                }
                if (string.IsNullOrEmpty(result))
                {
                    result = this.subjectRepository.ReplaceSubjectUsersInTransaction(tran, pSubject.SubjectId, pSubject.SubjectUserIds, pSubject.OriginalSubjectId);
                }
                if (string.IsNullOrEmpty(result))
                {
                    result = this.subjectRepository.ReplaceSubjectJobs(tran, pSubject.SubjectId, pSubject.EditableUserIds, pSubject.OriginalSubjectId);
                }
                // Related records are changed only when the id differs and every earlier step
                // succeeded. For example, changing id A to B runs this step, while saving A as A
                // skips it.
                if (pSubject.SubjectId != pSubject.OriginalSubjectId && string.IsNullOrEmpty(result))
                {
                    result = this.subjectRepository.UpdateSubjectRelations(tran, pSubject.SubjectId, pSubject.OriginalSubjectId);
                }
                if (string.IsNullOrEmpty(result))
                {
                    tran.Commit();
                }
                else
                {
                    tran.Rollback();
                }
                // This is empty after a commit and holds the failing step's text after a rollback.
                message = result;
            }
            catch (Exception ex)
            {
                tran.Rollback();
                message = ex.Message;
            }
            finally
            {
                conn.Close();
            }
            return message;
        }
        /// <summary>
        /// 根据 记录的ID 删除一条记录
        /// </summary>
        /// <param name="pSubjectId"></param>
        /// <returns></returns>
        public string Delete(string pSubjectId)
        {
            // Deletes through the repository without a transaction here and returns its result
            // string unchanged.
            return this.subjectRepository.DeleteSubject(pSubjectId);
        }
        public string AssignSubjectUsers(string pSubjectId, string pUserIds)
        {
            // The subject is loaded by id before pUserIds are assigned through the repository. No
            // transaction is opened, and the repository's string is returned.
            CustomerProfile subject = this.subjectRepository.LoadSubject(pSubjectId);
            return this.subjectRepository.AssignSubjectUsers(pSubjectId, pUserIds);
        }
        public string ReplaceSubjectUsers(string pSubjectId, string pUserIds)
        {
            // This follows the same pattern as AssignSubjectUsers, but hands pUserIds to
            // ReplaceSubjectUsers.
            CustomerProfile subject = this.subjectRepository.LoadSubject(pSubjectId);
            return this.subjectRepository.ReplaceSubjectUsers(pSubjectId, pUserIds);
        }
        public string ReplaceEditableUsers(string pSubjectId, string pUserIds)
        {
            // This follows the same pattern, but hands pUserIds to ReplaceSubjectJobs.
            CustomerProfile subject = this.subjectRepository.LoadSubject(pSubjectId);
            return this.subjectRepository.ReplaceSubjectJobs(pSubjectId, pUserIds);
        }
        public CustomerProfile Load(string pSubjectId)
        {
            // Returns the repository's CustomerProfile for the id unchanged.
            return this.subjectRepository.LoadSubject(pSubjectId);
        }
        /// <summary>
        /// 查询表中的数据量
        /// </summary>
        /// <param name="pSubject"></param>
        /// <returns>数据条数</returns>
        public string Count(CustomerProfile pSubject)
        {
            // The count is returned as the repository's string, not as a number.
            SqlCommandContext context = BuildCommandContext(pSubject);
            return this.subjectRepository.CountSubjects(context.WhereClause, context.Parameters);
        }
        public DataSet GetPage(CustomerProfile pSubject, int intDebut, int intFin)
        {
            // The fixed column list and joined table expression are shared by all four data-set
            // loads in this class.
            string sql = TextCodec.DecodeBase64("cwBqAC4AUwB1AGIAagBlAGMAdABJAEQALABzAGoALgBVAHMAZQByAEkARAAsAHUAcwAuAFUAcwBlAHIATgBhAG0AZQAsAHUAcwAuAFUAcwBlAHIAQwBvAGQAZQAsAHMAagAuAFMAdQBiAGoAZQBjAHQATgBhAG0AZQAsAHMAagAuAEUAZABpAHQAVABpAG0AZQAsAHMAagAuAEkAbgBUAGkAbQBlAA==");
            string tables = TextCodec.DecodeBase64("UwBOAEQAXwBTAHUAYgBqAGUAYwB0ACAAcwBqACAAbABlAGYAdAAgAGoAbwBpAG4AIABTAE4AUwBfAFUAcwBlAHIAIAB1AHMAIABvAG4AIABzAGoALgBVAHMAZQByAEkARAA9AHUAcwAuAFUAcwBlAHIASQBEAA==");
            SqlCommandContext context = BuildCommandContext(pSubject);
            // The sort column is a fixed decoded constant and the order type is eSafeMode1.
            // intDebut and intFin pass to the repository unchanged.
            return this.subjectRepository.GetSubjectPage(sql, tables, context.WhereClause, context.Parameters, intDebut, intFin, TextCodec.DecodeBase64("cwBqAC4AcwBvAHIAdABOAHUAbQA="), this.eSafeMode1);
        }
        /// <summary>
        /// 获取分页的数据集
        /// </summary>
        /// <param name="pSubject"></param>
        /// <param name="intDebut"></param>
        /// <param name="intFin"></param>
        /// <param name="pOrderTxt"></param>
        /// <param name="pOrderbyType"></param>
        /// <returns></returns>
        public DataSet GetPage(CustomerProfile pSubject, int intDebut, int intFin, string pOrderTxt, LevelState pOrderbyType)
        {
            string sql = TextCodec.DecodeBase64("cwBqAC4AUwB1AGIAagBlAGMAdABJAEQALABzAGoALgBVAHMAZQByAEkARAAsAHUAcwAuAFUAcwBlAHIATgBhAG0AZQAsAHUAcwAuAFUAcwBlAHIAQwBvAGQAZQAsAHMAagAuAFMAdQBiAGoAZQBjAHQATgBhAG0AZQAsAHMAagAuAEUAZABpAHQAVABpAG0AZQAsAHMAagAuAEkAbgBUAGkAbQBlAA==");
            string tables = TextCodec.DecodeBase64("UwBOAEQAXwBTAHUAYgBqAGUAYwB0ACAAcwBqACAAbABlAGYAdAAgAGoAbwBpAG4AIABTAE4AUwBfAFUAcwBlAHIAIAB1AHMAIABvAG4AIABzAGoALgBVAHMAZQByAEkARAA9AHUAcwAuAFUAcwBlAHIASQBEAA==");
            SqlCommandContext context = BuildCommandContext(pSubject);
            // This is the same query as the default paged overload, except that the caller chooses
            // the order text and order type.
            return this.subjectRepository.GetSubjectPage(sql, tables, context.WhereClause, context.Parameters, intDebut, intFin, pOrderTxt, pOrderbyType);
        }
        public DataSet GetList(CustomerProfile pSubject)
        {
            string sql = TextCodec.DecodeBase64("cwBqAC4AUwB1AGIAagBlAGMAdABJAEQALABzAGoALgBVAHMAZQByAEkARAAsAHUAcwAuAFUAcwBlAHIATgBhAG0AZQAsAHUAcwAuAFUAcwBlAHIAQwBvAGQAZQAsAHMAagAuAFMAdQBiAGoAZQBjAHQATgBhAG0AZQAsAHMAagAuAEUAZABpAHQAVABpAG0AZQAsAHMAagAuAEkAbgBUAGkAbQBlAA==");
            string tables = TextCodec.DecodeBase64("UwBOAEQAXwBTAHUAYgBqAGUAYwB0ACAAcwBqACAAbABlAGYAdAAgAGoAbwBpAG4AIABTAE4AUwBfAFUAcwBlAHIAIAB1AHMAIABvAG4AIABzAGoALgBVAHMAZQByAEkARAA9AHUAcwAuAFUAcwBlAHIASQBEAA==");
            SqlCommandContext context = BuildCommandContext(pSubject);
            // This passes the same columns, tables and filter as the paged loads, but without
            // range or order arguments.
            return this.subjectRepository.GetSubjectDataSet(sql, tables, context.WhereClause, context.Parameters);
        }
        public DataSet LoadPagedDataSet(CustomerProfile pSubject, int intDebut, int intFin, string pKey)
        {
            string sql = TextCodec.DecodeBase64("cwBqAC4AUwB1AGIAagBlAGMAdABJAEQALABzAGoALgBVAHMAZQByAEkARAAsAHUAcwAuAFUAcwBlAHIATgBhAG0AZQAsAHUAcwAuAFUAcwBlAHIAQwBvAGQAZQAsAHMAagAuAFMAdQBiAGoAZQBjAHQATgBhAG0AZQAsAHMAagAuAEUAZABpAHQAVABpAG0AZQAsAHMAagAuAEkAbgBUAGkAbQBlAA==");
            string tables = TextCodec.DecodeBase64("UwBOAEQAXwBTAHUAYgBqAGUAYwB0ACAAcwBqACAAbABlAGYAdAAgAGoAbwBpAG4AIABTAE4AUwBfAFUAcwBlAHIAIAB1AHMAIABvAG4AIABzAGoALgBVAHMAZQByAEkARAA9AHUAcwAuAFUAcwBlAHIASQBEAA==");
            SqlCommandContext context = BuildCommandContext(pSubject);
            // Pages through GetSubjectPageWithKey, which takes pKey in place of an order column
            // and order type.
            return this.subjectRepository.GetSubjectPageWithKey(sql, tables, context.WhereClause, context.Parameters, intDebut, intFin, pKey);
        }
        public string GetSubjectUserIds(string pSubjectId)
        {
            // Returns the repository's GetSubjectUserIds string unchanged.
            return this.subjectRepository.GetSubjectUserIds(pSubjectId);
        }
        public string GetEditableUserIds(string pSubjectId)
        {
            // Returns the repository's GetEditableUserIds string unchanged.
            return this.subjectRepository.GetEditableUserIds(pSubjectId);
        }
        public string GetJobJoinSubjectIds(string pSubjectId)
        {
            // Returns the repository's GetJobJoinSubjectIds string unchanged.
            return this.subjectRepository.GetJobJoinSubjectIds(pSubjectId);
        }
        private SqlCommandContext BuildCommandContext(CustomerProfile pSubject)
        {
            // Every count, page load and filtered sort change in this class takes its WhereClause
            // and Parameters from the context created here.
            SqlCommandContext context = new SqlCommandContext();
            return context;
        }
    }
}
