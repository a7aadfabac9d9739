/*
 * Wraps ExamAnswerRepository and App.Data.QueryBuilder so that callers can save, insert, delete,
 * count and page through exam-answer rows. Most query methods turn a Models2.TextCollection into
 * an App.Data.SqlCommandContext through BuildContext. They then pass its WhereClause and
 * Parameters, along with TextCodec-decoded table and column names, to the repository.
 * DeleteOrSetState is the only method that opens its own connection and transaction, and it hands
 * that transaction to each repository call so a batch of ids is committed or rolled back as one
 * unit. The readonly levelState field sets the sign of paperId when saving and the level used by
 * the default paged query.
 */
namespace DataAccess
{

    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    

    public class UserAnswerService
    {
        private string[]  values;
        private Models2.ConfigurationRecord configuration;
        /// <summary>
        /// One repository instance is created with each service object and is shared by every data
        /// method below.
        /// </summary>
        private DataAccess2.ExamAnswerRepository examAnswerRepository = new DataAccess2.ExamAnswerRepository();
        /// <summary>
        /// Fixed at High when the object is built; SaveAnswer and the three-argument FetchDataSet
        /// read it.
        /// </summary>
        private readonly App.Data.LevelState levelState = App.Data.LevelState.High;
        public readonly int Revision = 0;

        #region  Constructors

        /// <summary>
        /// Each constructor only stores what it is given, while the repository and levelState come
        /// from field initializers, so every constructor gets them.
        /// </summary>
        public UserAnswerService(string[]  values)
        {
            this.values = values;
        }

        public UserAnswerService(Models2.ConfigurationRecord configuration)
        {
            this.configuration = configuration;
        }

        public UserAnswerService(string[]  values, Models2.ConfigurationRecord configuration)
        {
            this.values = values;
            this.configuration = configuration;
        }

        public UserAnswerService()
        {
        }

        static UserAnswerService()
        {
        }
        #endregion

         

        #region  BasicMethod
         
		

        #region  ExtensionMethod


        /// <summary>
        /// Returns the repository's GetNewId result unchanged.
        /// </summary>
        public string GetGatewayText()
        {
            return examAnswerRepository.GetNewId();
        }


        /// <summary>
        /// 自动保存用户答案方法
        /// </summary>
        /// <param name="sessionId">用户标识</param>
        /// <param name="paperId">试卷ID</param>
        /// <param name="answerData">用户答案数据</param>
        public void SaveAnswer( string sessionId,int paperId,string answerData)
        {
            // When levelState is not High, paperId is passed negated (42 becomes -42); otherwise
            // it is passed as is, and every other argument is the same in both branches.
            if (levelState != App.Data.LevelState.High)
            {
                App.Data.QueryBuilder.ChangeSortOrder(TextCodec.Decode("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIAIABlAHUAYQA="),TextCodec.Decode("RQB4AGEAbQBVAHMAZQByAEEAbgBzAHcAZQByAEkARAA="), sessionId, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="),-paperId,answerData);
            }
            else
                App.Data.QueryBuilder.ChangeSortOrder(TextCodec.Decode("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIAIABlAHUAYQA="),TextCodec.Decode("RQB4AGEAbQBVAHMAZQByAEEAbgBzAHcAZQByAEkARAA="), sessionId, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="),paperId,answerData);
        }


        /// <summary>
        /// Makes the same call as the string overload, but passes the context's where clause and
        /// parameter array where that overload passes answerData.
        /// </summary>
        public void SaveAnswer(string sessionId, int paperId, Models2.TextCollection collection)
        {
            App.Data.SqlCommandContext context = BuildContext(collection); 

            if (levelState != App.Data.LevelState.High)
            {
                App.Data.QueryBuilder.ChangeSortOrder(
                                                TextCodec.Decode("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIAIABlAHUAYQA=")
                                                , TextCodec.Decode("RQB4AGEAbQBVAHMAZQByAEEAbgBzAHcAZQByAEkARAA="), sessionId,TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), -paperId, context.WhereClause, context.Parameters);
            }
            else
            {
                App.Data.QueryBuilder.ChangeSortOrder(
                                                TextCodec.Decode("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIAIABlAHUAYQA=")
                                                ,TextCodec.Decode("RQB4AGEAbQBVAHMAZQByAEEAbgBzAHcAZQByAEkARAA="), sessionId,TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), paperId, context.WhereClause, context.Parameters);
            }
        }

        /// <summary>
        /// Passes the collection to the repository's Insert and returns its string result.
        /// </summary>
        public string GetQueryText(Models2.TextCollection collection)
        {
            return examAnswerRepository.Insert(collection);
        }

        /// <summary>
        /// Calls the repository's single-argument Delete with userId, outside any transaction, and
        /// returns its string result.
        /// </summary>
        public string LookupValue(string userId)
        {
            string rv = examAnswerRepository.Delete(userId);
            return rv;
        }


        /// <summary>
        /// Applies state to every id in a comma-separated list inside one transaction; for "3,7" it
        /// makes two repository calls on the same transaction and returns the collected messages,
        /// or an empty string when none were reported.
        /// </summary>
        public string DeleteOrSetState(string examPaperIds, string state)
        {
            // A null or empty state skips all database work.
            if (!string.IsNullOrEmpty(state))
            {
                // A null examPaperIds throws here, before the try block, so the exception reaches
                // the caller; an empty string yields a single empty id.
                string[] exam_paper_id_arr = examPaperIds.Split(',');
                using (SqlConnection conn = App.Data.SqlHelper.CreateConnection())
                {
                    StringBuilder message = new StringBuilder();
                    conn.Open();
                    // Every repository call in the loop receives this transaction, so no change is
                    // visible until Commit.
                    SqlTransaction tran = conn.BeginTransaction();
                    try
                    {
                        for (int i = 0, count = exam_paper_id_arr.Length; i < count; i++)
                        {
                            string str;

                            // Any state other than the decoded constant updates the exam state,
                            // and that constant deletes the row instead.
                            if (state != TextCodec.Decode("OQA5AA=="))
                            {
                                str = examAnswerRepository.UpdateExamState(tran, exam_paper_id_arr[i], state);
                            }
                            else
                            {
                                str = examAnswerRepository.Delete(tran, exam_paper_id_arr[i]);
                                // A delete that reports text ends the whole batch, rolling back
                                // earlier ids too, and only that text is returned.
                                if (!string.IsNullOrEmpty(str))
                                {
                                    tran.Rollback();
                                    return str;
                                }
                            }

                            // Text reported by an update becomes one message line, but the loop
                            // goes on and the transaction still commits.
                            if (!string.IsNullOrEmpty(str))
                            {
                                message.AppendLine(TextCodec.Decode("cGVuYw==") + exam_paper_id_arr[i] + TextCodec.Decode("") + str);
                            }
                        }

                        tran.Commit();
                    }
                    catch (System.Exception ex)
                    {
                        // Any exception undoes all ids in the batch and is returned as its message
                        // rather than rethrown.
                        tran.Rollback();
                        return ex.Message;
                    }

                    // The prefix is added only when at least one message line exists.
                    if (message.Length > 0)
                        message.Insert(0, TextCodec.Decode(""));

                    return message.ToString();
                }
            }
            else
                return TextCodec.Decode("");
        }

        /// <summary>
        /// 根据用户ID获得实体
        /// </summary>
        public Models2.TextCollection CreateRequest(string userId)
        {
            // Passes null as the first argument, so the load runs without a transaction.
            return examAnswerRepository.Load(null, userId);
        }

        public string QueryScalar(Models2.TextCollection collection)
        {
            App.Data.SqlCommandContext context = BuildContext(collection); 
            // The repository returns the count as a string.
            return examAnswerRepository.Count(context.WhereClause, context.Parameters);
        }

        #endregion ExtensionMethod
        #region ExtensionMethod

        /// <summary>
        /// Pages with the decoded order column and the levelState field, so callers cannot choose
        /// the sort or the level.
        /// </summary>
        public DataSet FetchDataSet(Models2.TextCollection collection, int pageIndex, int pageSize)
        {
            App.Data.SqlCommandContext context = BuildContext(collection); 
            return examAnswerRepository.QueryDataSet(TextCodec.Decode("ZQB1AGEALgBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIASQBEAA=="),TextCodec.Decode("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIAIABlAHUAYQA="), context.WhereClause,  context.Parameters, pageIndex, pageSize, TextCodec.Decode("RQB4AGEAbQBVAHMAZQByAEEAbgBzAHcAZQByAEkARAA="), levelState);
        }

        /// <summary>
        /// Same as the overload above, except the caller supplies the sort expression and level.
        /// </summary>
        public DataSet FetchDataSet(Models2.TextCollection collection, int pageIndex, int pageSize, string orderBy, App.Data.LevelState level)
        {
            App.Data.SqlCommandContext context = BuildContext(collection); 
            return examAnswerRepository.QueryDataSet(TextCodec.Decode("ZQB1AGEALgBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIASQBEAA=="),
                TextCodec.Decode("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIAIABlAHUAYQA=")
                , context.WhereClause,  context.Parameters, pageIndex, pageSize, orderBy, level);
        }

        /// <summary>
        /// Without page arguments, the repository's four-argument QueryDataSet is used.
        /// </summary>
        public DataSet FetchDataSet(Models2.TextCollection collection)
        {
            App.Data.SqlCommandContext context = BuildContext(collection); 
            return examAnswerRepository.QueryDataSet(TextCodec.Decode("ZQB1AGEALgBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIASQBEAA=="),TextCodec.Decode("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIAIABlAHUAYQA="), context.WhereClause,
                context.Parameters);
        }

       
        /// <summary>
        /// The id is bound through a SqlParameter, so its text is never placed into the where
        /// clause itself.
        /// </summary>
        public DataSet FetchById(string id)
        {
            return examAnswerRepository.QueryDataSet(
                TextCodec.Decode("ZQB1AGEALgBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIASQBEAA=="),
                TextCodec.Decode("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIAIABlAHUAYQA=")
                , TextCodec.Decode("ZQB1AGEALgBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIASQBEACAAPQBAAEUAeABhAG0AVQBzAGUAcgBBAG4AcwB3AGUAcgBJAEQA"), 
                new SqlParameter[]{new SqlParameter(TextCodec.Decode("QABFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIASQBEAA=="),(object)id)});
        }
        
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet FetchPagedDataSet(Models2.TextCollection collection, int pageIndex, int pageSize, string orderBy)
        {
            // Uses QueryDataSetPaged, which takes no level argument, with the caller's sort
            // expression.
            App.Data.SqlCommandContext context = BuildContext(collection); 
            return examAnswerRepository.QueryDataSetPaged(TextCodec.Decode("ZQB1AGEALgBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIASQBEAA=="),
                TextCodec.Decode("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIAIABlAHUAYQA=")
                , context.WhereClause,
                 context.Parameters, pageIndex, pageSize, orderBy);
        }
        #endregion ExtensionMethod
         

        /// <summary>
        /// Creates a new SqlCommandContext on each call, so queries never share a where clause or
        /// parameter array.
        /// </summary>
        private App.Data.SqlCommandContext BuildContext(Models2.TextCollection collection)
        {
            App.Data.SqlCommandContext context =  new App.Data.SqlCommandContext();
            return context;
        }

        #endregion  BasicMethod

    } 
}
