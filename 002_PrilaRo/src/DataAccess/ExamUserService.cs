/*
 * Exam-user records are handled here: most public methods pass work to an ExamUserRepository for
 * validation, add, modify, delete, lookups, counts and reports, while ResolveUserName and
 * SubmitExamUsers run SQL of their own through SqlHelper. The constructors that take a
 * ConfigurationRecord give it to the repository (as CurrentUser) and to the PaperStore (as
 * Settings). AddUserExam and ModifyUserExam use it to fill a missing company code, so those two
 * need one of those constructors. IncludeDeleted is kept here and copied to the repository's
 * UseArchiveTables just before each lookup or report, and to NeedAutoIncrement on the
 * AnswerValidator that Twin builds.
 */
namespace DataAccess
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using App.Data;
    using DataAccess2;
    using Models2;

    public partial class ExamUserService
    {
        /// <summary>
        /// Only Delete reads this, handing it to the repository's SetConfigValues. It is null
        /// unless a constructor taking search terms set it.
        /// </summary>
        private string[] SearchTerms;
        /// <summary>
        /// Null after the parameterless or search-terms-only constructor. AddUserExam and
        /// ModifyUserExam then throw a NullReferenceException on any model whose company code is
        /// empty.
        /// </summary>
        private ConfigurationRecord settings;
        private string displayText;
        private bool includeDeleted;
        /// <summary>
        /// The initializer gives every constructor a repository, and the parameterless constructor
        /// swaps it for another new one.
        /// </summary>
        private ExamUserRepository baseRepository = new ExamUserRepository();
        private PaperStore operatorDal = new PaperStore();
        /// <summary>
        /// High in every constructor and readonly, so both ChangeSortOrder overloads always take
        /// their first branch and pass step as given.
        /// </summary>
        private readonly LevelState connectionMode = LevelState.High;
        public readonly int Limit = 0;
        private int matchCount = 0;

        /// <summary>
        /// Leaves settings null, and the repository and store get no user or settings. Delete is
        /// the method that reads what this constructor stores.
        /// </summary>
        public ExamUserService(string[] searchTerms)
        {
            SearchTerms = searchTerms;
        }

        /// <summary>
        /// One ConfigurationRecord is shared by this service, the repository and the paper store,
        /// so later changes to it are seen by all three.
        /// </summary>
        public ExamUserService(ConfigurationRecord config)
        {
            this.settings = config;
            this.baseRepository.CurrentUser = config;
            operatorDal.Settings = config;
        }

        public ExamUserService(string[] searchTerms, ConfigurationRecord config)
        {
            this.SearchTerms = searchTerms;
            this.settings = config;
            this.baseRepository.CurrentUser = config;
            operatorDal.Settings = config;
        }

        /// <summary>
        /// Reassigns the values the field initializers already give. SearchTerms and settings stay
        /// null.
        /// </summary>
        public ExamUserService()
        {
            baseRepository = new ExamUserRepository();
            operatorDal = new PaperStore();
            connectionMode = LevelState.High;
            Limit = 0;
            matchCount = 0;
        }

        /// <summary>
        /// The repository does not see this flag until a lookup or report method copies it over.
        /// Setting it changes nothing already read.
        /// </summary>
        public bool IncludeDeleted
        {
            get
            {
                return includeDeleted;
            }
            set
            {
                includeDeleted = value;
                displayText = includeDeleted ? TextCodec.Decode("") : "";
            }
        }

        /// <summary>
        /// The new id comes wholly from the repository. Nothing here reserves it, so two callers
        /// may see the same value before either adds a row.
        /// </summary>
        public string GetNewId()
        {
            return baseRepository.NextExamUserId();
        }

        /// <summary>
        /// Moves one row's sort number by step among the rows matching where. The second call is
        /// the same move with the step negated.
        /// </summary>
        public void ChangeSortOrder(string examUserId, int step, string where)
        {
            if (connectionMode == LevelState.High)
            {
                QueryBuilder.MoveSortOrder(TextCodec.Decode("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAIABlAHUA"), TextCodec.Decode("RQB4AGEAbQBVAHMAZQByAEkARAA="), examUserId, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), step, where);
                return;
            }
            QueryBuilder.MoveSortOrder(TextCodec.Decode("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAIABlAHUA"), TextCodec.Decode("RQB4AGEAbQBVAHMAZQByAEkARAA="), examUserId, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), -step, where);
        }

        /// <summary>
        /// Same move as the string overload, but the condition and its parameter list come from
        /// BuildCommand(model) and are passed together.
        /// </summary>
        public void ChangeSortOrder(string examUserId, int step, CatalogEntry model)
        {
            SqlCommandContext command = BuildCommand(model);
            if (connectionMode == LevelState.High)
            {
                QueryBuilder.MoveSortOrder(TextCodec.Decode("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAIABlAHUA"), TextCodec.Decode("RQB4AGEAbQBVAHMAZQByAEkARAA="), examUserId, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), step, command.WhereClause, command.Parameters);
                return;
            }
            QueryBuilder.MoveSortOrder(TextCodec.Decode("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAIABlAHUA"), TextCodec.Decode("RQB4AGEAbQBVAHMAZQByAEkARAA="), examUserId, TextCodec.Decode("cwBvAHIAdABOAHUAbQA="), -step, command.WhereClause, command.Parameters);
        }

        /// <summary>
        /// Returns a validation error unchanged before any connection is opened. Otherwise it
        /// returns whatever Add returns, or an exception's message in its place.
        /// </summary>
        public string AddUserExam(CatalogEntry model)
        {
            string error = baseRepository.ValidateAddExamUser(model);
            if (!string.IsNullOrEmpty(error))
            {
                return error;
            }
            // Only a null or empty company code is replaced, so a code the caller set is kept.
            if (string.IsNullOrEmpty(model.CompanyCode))
            {
                model.CompanyCode = settings.CompanyCode;
            }
            SqlConnection conn = SqlHelper.CreateConnection();
            conn.Open();
            try
            {
                // Add gets the open connection and a null transaction, so nothing here can undo
                // part of an add that throws.
                return baseRepository.Add(null, conn, model);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                // The finally block closes the connection on both the normal return and the caught
                // exception.
                conn.Close();
            }
        }

        /// <summary>
        /// Validates and fills the company code as AddUserExam does, but runs Modify in a
        /// transaction. An empty result commits, and any other text or an exception rolls back. The
        /// text is returned either way.
        /// </summary>
        public string ModifyUserExam(CatalogEntry model)
        {
            string error = baseRepository.ValidateModifyExamUser(model);
            if (!string.IsNullOrEmpty(error))
            {
                return error;
            }
            if (string.IsNullOrEmpty(model.CompanyCode))
            {
                model.CompanyCode = settings.CompanyCode;
            }
            SqlConnection conn = SqlHelper.CreateConnection();
            conn.Open();
            SqlTransaction trans = conn.BeginTransaction();
            try
            {
                // Here the transaction is passed and the connection argument is null, the reverse
                // of Add.
                string result = baseRepository.Modify(trans, null, model);
                if (string.IsNullOrEmpty(result))
                {
                    trans.Commit();
                }
                else
                {
                    trans.Rollback();
                }
                return result;
            }
            catch (Exception ex)
            {
                trans.Rollback();
                return ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// The search terms go to the repository first, so the delete runs with whatever this
        /// instance was built with. examUserIds is passed on as one string.
        /// </summary>
        public string Delete(string examUserIds)
        {
            baseRepository.SetConfigValues(SearchTerms);
            return baseRepository.DeleteExamUser(examUserIds);
        }

        /// <summary>
        /// Marks the paper through the repository, then resets the stored list of marking users for
        /// this exam user to zeros. It returns the marking message, which is empty whenever the
        /// reset runs.
        /// </summary>
        public string ResolveUserName(string examUserId)
        {
            // A non-empty message ends the method before any SQL of its own runs.
            string message = baseRepository.MarkExamUserPaper(null, examUserId, TextCodec.Decode("TQBhAHIAawBQAGEAcABlAHIA"));
            if (!string.IsNullOrEmpty(message))
            {
                return message;
            }
            // Character 27 (ESC) is the separator used both to split the stored list and to join
            // the new one.
            string separator = WebHelpers.IntToAsciiChar(27);
            SqlParameter[] selectParameters = new SqlParameter[] { new SqlParameter("@examUserId", examUserId) };
            object markingUsers = SqlHelper.ExecuteScalar(SqlHelper.GetConnectionString(), CommandType.Text, string.Concat(TextCodec.Decode("cwBlAGwAZQBjAHQAIABNAGEAcgBrAGkAbgBnAFUAcwBlAHIAIABmAHIAbwBtACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIAIAB3AGgAZQByAGUAIABlAHgAYQBtAHUAcwBlAHIAaQBkAD0A"), "@examUserId"), selectParameters);
            // ToString needs a non-null scalar, so an exam user with no matching row makes this
            // line throw.
            string[] users = markingUsers.ToString().Split(new char[] { separator[0] });
            // new int[users.Length] holds only zeros, so the new list keeps the entry count. For
            // example, three stored names become 0, 0 and 0 joined by ESC.
            string cleared = WebHelpers.JoinIntegers(new int[users.Length], separator);
            SqlParameter[] updateParameters = new SqlParameter[] { new SqlParameter("@examUserId", examUserId) };
            // The zeroed list is written into the SQL text itself, and only the exam user id goes
            // as a parameter.
            string sql = string.Concat(TextCodec.Decode("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgBBAG4AcwB3AGUAcgAgAHMAZQB0ACAATQBhAHIAawBpAG4AZwBVAHMAZQByAD0AJwA="), cleared, TextCodec.Decode(""), "@examUserId");
            // The update runs on a connection of its own with no transaction shared with the
            // marking step, so if it throws, the paper stays marked.
            SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(), CommandType.Text, sql, updateParameters);
            return message;
        }

        /// <summary>
        /// Submits each exam user the query returns, one repository call per row. It writes one
        /// operation-log entry with a header per paper and the user codes submitted under it. It
        /// returns an empty string on success, or an exception's message.
        /// </summary>
        public string SubmitExamUsers(CatalogEntry model)
        {
            // The flag is set on the caller's model, and the change stays there after the method
            // returns.
            model.StatusFlag = TextCodec.Decode("MAA=");
            SqlCommandContext command = BuildCommand(model);
            SqlDataReader reader = null;
            try
            {
                try
                {
                    string selectSql = TextCodec.Decode("cwBlAGwAZQBjAHQAIABlAHgAYQBtAHUAcwBlAHIAaQBkACwAcABsAC4AcABhAHAAZQByAE4AYQBtAGUALAB1AHMAZQByAEMAbwBkAGUAIABmAHIAbwBtACAAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAGUAdQAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4ARQBfAFAAYQBwAGUAcgBMAGkAcwB0ACAAcABsACAAbwBuACAAZQB1AC4AUABhAHAAZQByAEwAaQBzAHQASQBEACAAPQBwAGwALgBQAGEAcABlAHIATABpAHMAdABJAEQAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAcwBuAHMAXwB1AHMAZQByACAAdQBzACAAbwBuACAAZQB1AC4AdQBzAGUAcgBpAGQAPQB1AHMALgB1AHMAZQByAGkAZAAgAHcAaABlAHIAZQAgAGQAYQB0AGUAZABpAGYAZgAoAHMALABnAGUAdABkAGEAdABlACgAKQAsAHAAbAAuAFAAZQByAGkAbwBkAGUAbgBkACkAPAAwACAA");
                    string condition;
                    // An empty condition adds nothing. Otherwise the condition is joined to the
                    // base query's own filter with a prefix.
                    if (string.IsNullOrEmpty(command.WhereClause))
                    {
                        condition = "";
                    }
                    else
                    {
                        condition = string.Concat(TextCodec.Decode("IABhAG4AZAAgAA=="), command.WhereClause);
                    }
                    // Ordering by paper keeps each paper's rows together, so a paper header is
                    // written once for each run of rows with that paper.
                    string sql = string.Concat(selectSql, condition, TextCodec.Decode("IABvAHIAZABlAHIAIABiAHkAIABlAHUALgBQAGEAcABlAHIATABpAHMAdABJAEQA"));
                    reader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, sql, command.Parameters);
                    StringBuilder log = new StringBuilder();
                    log.Append(TextCodec.Decode(""));
                    string paperName = null;
                    int submitted = 0;
                    while (reader.Read())
                    {
                        // paperName starts null and never equals a reader string, so the first row
                        // always writes a header.
                        if (paperName != reader[TextCodec.Decode("cABhAHAAZQByAE4AYQBtAGUA")].ToString())
                        {
                            paperName = reader[TextCodec.Decode("cABhAHAAZQByAE4AYQBtAGUA")].ToString();
                            log.Append(string.Concat(TextCodec.Decode("1Yt3Uwow"), paperName, TextCodec.Decode("")));
                        }
                        string result = this.baseRepository.SubmitExamUser(null, reader[TextCodec.Decode("ZQB4AGEAbQB1AHMAZQByAGkAZAA=")].ToString());
                        // Only an empty result is counted and logged. Any other text is skipped
                        // without notice, and the loop goes on to the next row.
                        if (result == "")
                        {
                            submitted = submitted + 1;
                            log.Append(string.Concat(reader[TextCodec.Decode("dQBzAGUAcgBDAG8AZABlAA==")].ToString(), TextCodec.Decode("LAA=")));
                        }
                    }
                    // No log entry is written when no row was submitted.
                    if (submitted > 0)
                    {
                        // The log is written through UserOperatorDAL, not the operatorDal field,
                        // with null for its first two arguments.
                        PrilaRo.DAL.UserOperatorDAL.Add(null, null, TextCodec.Decode("NAAxADEAOQA="), log.ToString());
                    }
                }
                catch (Exception ex)
                {
                    // An exception ends the loop and is returned as text. Rows already submitted
                    // stay submitted, since no transaction spans them.
                    return ex.Message;
                }
            }
            finally
            {
                // reader is still null when ExecuteReader itself threw, so the check avoids a
                // second exception in finally.
                if (reader != null)
                {
                    reader.Close();
                }
            }
            return "";
        }

        /// <summary>
        /// Copied on each call, so the lookup reads archive tables exactly when IncludeDeleted is
        /// set now.
        /// </summary>
        public CatalogEntry GetModelByUserId(string examUserId)
        {
            baseRepository.UseArchiveTables = includeDeleted;
            return baseRepository.GetExamUserById(examUserId);
        }

        /// <summary>
        /// Same flag copy as GetModelByUserId, then a lookup by the user and exam pair.
        /// </summary>
        public CatalogEntry GetModelByUserExamID(string userId, string examId)
        {
            baseRepository.UseArchiveTables = includeDeleted;
            return baseRepository.GetModelByUserExamID(userId, examId);
        }

        /// <summary>
        /// Same commit and rollback pattern as ModifyUserExam, but with no validation and no
        /// company-code filling.
        /// </summary>
        public string ModifyRandomString(CatalogEntry model)
        {
            SqlConnection conn = SqlHelper.CreateConnection();
            conn.Open();
            SqlTransaction trans = conn.BeginTransaction();
            try
            {
                string result = baseRepository.ModifyRandomString(trans, null, model);
                if (string.IsNullOrEmpty(result))
                {
                    trans.Commit();
                }
                else
                {
                    trans.Rollback();
                }
                return result;
            }
            catch (Exception ex)
            {
                trans.Rollback();
                return ex.Message;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// The count comes back as the repository's string, with the condition and parameters from
        /// BuildCommand.
        /// </summary>
        public string Count(CatalogEntry model)
        {
            SqlCommandContext command = BuildCommand(model);
            return this.baseRepository.CountExamUsers(command.WhereClause, command.Parameters);
        }

        /// <summary>
        /// The field list and table joins are built here, and the repository adds the condition and
        /// runs the query. IncludeDeleted is not copied first.
        /// </summary>
        public DataSet GetExamDataSet(CatalogEntry model)
        {
            string fields = TextCodec.Decode("ZQB1AC4ARQB4AGEAbQBVAHMAZQByAEkARAAgAIVRAXgsAGUAcwAuAEUAeABhAG0AUwB0AGEAdABlAE4AYQBtAGUAIAADgNWLtnIBYCwAdQBzAC4AVQBzAGUAcgBOAGEAbQBlACAAA4AfddNZDVQsAHUAcwAuAFUAcwBlAHIAQwBvAGQAZQAgAMZRA4DBi/dTLAB1AG4ALgB1AG4AaQB0AG4AYQBtAGUAIABAYihX6JDolSwAZQB1AC4AUABhAHAAZQByAE4AYQBtAGUAIADVi3dTDVTweSwAZQB1AC4AUwB0AGEAcgB0AFQAaQBtAGUAIAAAXwOA9mX0lSwAZQB1AC4ATABhAHMAdABTAHUAYgBtAGkAdABUAGkAbQBlACAAAGcOVNBjpE72ZfSVLABlAHUALgBFAHgAYQBtAFQAaQBtAGUATABlAG4AZwB0AGgALwA2ADAAIAADgNWL9mV/lSwAZQB1AC4ATABvAGcAaQBuAEkAUAAgAHt2VV9JAFAA");
            string tables = TextCodec.Decode("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAIABlAHUAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEQAXwBFAHgAYQBtAFMAdABhAHQAZQAgAGUAcwAgAG8AbgAgAGUAdQAuAEUAeABhAG0AUwB0AGEAdABlAEkARAA9AGUAcwAuAEUAeABhAG0AUwB0AGEAdABlAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4AUwBfAFUAcwBlAHIAIAB1AHMAIABvAG4AIABlAHUALgBVAHMAZQByAEkARAA9AHUAcwAuAFUAcwBlAHIASQBEACAAbABlAGYAdAAgAGoAbwBpAG4AIABzAG4AcwBfAHUAbgBpAHQAIAB1AG4AIABvAG4AIAB1AHMALgB1AG4AaQB0AGMAbwBkAGUAPQB1AG4ALgB1AG4AaQB0AGMAbwBkAGUA");
            SqlCommandContext command = BuildCommand(model);
            return this.baseRepository.GetExamUserDataSet(fields, tables, command.WhereClause, command.Parameters);
        }

        /// <summary>
        /// The table joins are the same string as in GetExamDataSet, and only the field list
        /// differs.
        /// </summary>
        public DataSet GetStatisticsDataSet(CatalogEntry model)
        {
            string fields = TextCodec.Decode("ZQB1AC4ARQB4AGEAbQBVAHMAZQByAEkARAAgAIVRAXgsAGUAcwAuAEUAeABhAG0AUwB0AGEAdABlAE4AYQBtAGUAIAADgNWLtnIBYCwAdQBzAC4AVQBzAGUAcgBOAGEAbQBlACAAA4AfddNZDVQsAHUAcwAuAFUAcwBlAHIAQwBvAGQAZQAgAMZRA4DBi/dTLAB1AG4ALgB1AG4AaQB0AE4AYQBtAGUAIABAYihX6JDolSwAZQB1AC4AUABhAHAAZQByAE4AYQBtAGUAIADVi3dTDVTweSwAZQB1AC4AcwBjAG8AcgBlACAAl18GUiwAZQB1AC4AUwB0AGEAcgB0AFQAaQBtAGUAIAAAXwOA9mX0lSwAZQB1AC4ATABhAHMAdABTAHUAYgBtAGkAdABUAGkAbQBlACAAAGcOVNBjpE72ZfSVLABlAHUALgBFAHgAYQBtAFQAaQBtAGUATABlAG4AZwB0AGgALwA2ADAAIAADgNWL9mV/lSwAZQB1AC4ATABvAGcAaQBuAEkAUAAgAHt2VV9JAFAA");
            string tables = TextCodec.Decode("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAIABlAHUAIABpAG4AbgBlAHIAIABqAG8AaQBuACAAUwBOAEQAXwBFAHgAYQBtAFMAdABhAHQAZQAgAGUAcwAgAG8AbgAgAGUAdQAuAEUAeABhAG0AUwB0AGEAdABlAEkARAA9AGUAcwAuAEUAeABhAG0AUwB0AGEAdABlAEkARAAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABTAE4AUwBfAFUAcwBlAHIAIAB1AHMAIABvAG4AIABlAHUALgBVAHMAZQByAEkARAA9AHUAcwAuAFUAcwBlAHIASQBEACAAbABlAGYAdAAgAGoAbwBpAG4AIABzAG4AcwBfAHUAbgBpAHQAIAB1AG4AIABvAG4AIAB1AHMALgB1AG4AaQB0AGMAbwBkAGUAPQB1AG4ALgB1AG4AaQB0AGMAbwBkAGUA");
            SqlCommandContext command = BuildCommand(model);
            return baseRepository.GetExamUserDataSet(fields, tables, command.WhereClause, command.Parameters);
        }

        /// <summary>
        /// The repository builds the whole report itself. Unlike the two methods above, it sets
        /// UseArchiveTables from IncludeDeleted first.
        /// </summary>
        public DataSet GetUserExamDataSet(CatalogEntry model)
        {
            SqlCommandContext command = BuildCommand(model);
            baseRepository.UseArchiveTables = IncludeDeleted;
            return baseRepository.BuildExamUserReport(command.WhereClause, command.Parameters);
        }
        /// <summary>
        /// The condition and parameters the queries add to their own: none is built here (the tables the
        /// queries name give their columns aliases of their own), so every row is selected, as in the services
        /// whose builder is reserved.
        /// </summary>
        private SqlCommandContext BuildCommand(CatalogEntry model)
        {
            return new SqlCommandContext();
        }

        #region The names the pages call these members by
        /// <summary>Whether the page works by the settings (set by the page; the service keeps it).</summary>
        public bool IsUseConfig { get; set; }
        /// <summary>
        /// Alias for GetModelByUserId, so the IncludeDeleted flag applies here too.
        /// </summary>
        public CatalogEntry GetUserInfo(string examUserId) { return this.GetModelByUserId(examUserId); }
        /// <summary>
        /// Only the first table is returned, and an empty or null DataSet makes this line throw.
        /// </summary>
        public System.Data.DataTable exUserInfoGet(string examUserId) { return this.FetchByExternalId(examUserId).Tables[0]; }
        /// <summary>
        /// Alias for Count, and the same string result is returned.
        /// </summary>
        public string GetAllExamedCount(CatalogEntry model) { return this.Count(model); }
        /// <summary>
        /// pageIndex and pageSize go to FetchPage unchanged.
        /// </summary>
        public DataSet GetALLExamUserInfoNormal(CatalogEntry model, int pageIndex, int pageSize) { return this.FetchPage(model, pageIndex, pageSize); }
        /// <summary>The question types of the exam user's paper, as its twin ExamMarking.AnswerValidator reads them; null when the paper cannot be read.</summary>
        public System.Data.DataTable GetQuestionTypes(string examUserId) { return this.Twin().LoadPerformanceTable(examUserId); }
        /// <summary>The questions of the exam user's paper with the answers, as its twin ExamMarking.AnswerValidator reads them.</summary>
        public DataSet LoadUserPerformanceData(string examUserId, int paperId) { return this.Twin().LoadUserPerformanceData(examUserId, paperId); }
        /// <summary>The question analysis of the exam user's paper: its questions with the answers.</summary>
        public System.Data.DataTable GetAnalysisDetail(string examUserId) { return this.LoadUserPerformanceData(examUserId, 2).Tables[0]; }
        /// <summary>
        /// A new validator is built on every call with NeedAutoIncrement taken from IncludeDeleted,
        /// and nothing is kept between calls.
        /// </summary>
        private ExamMarking.AnswerValidator Twin() { ExamMarking.AnswerValidator twin = new ExamMarking.AnswerValidator(); twin.NeedAutoIncrement = this.IncludeDeleted; return twin; }
        #endregion
    }
}
