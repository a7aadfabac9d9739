using System;
using System.Data;
using System.Data.SqlClient;
using App.Data2;
using Models2;

namespace UserDataAccess
{
    /// <summary>
    /// The exam paper lists under the names ExamMarking.DataService4 and AnswerValidator call (AnswerValidator's
    /// twin DataAccess.ExamUserService keeps DataAccess.PaperStore in the same place): PaperStore, taking its
    /// TaskRecord, with the steps PaperStore lacks written on its table like its own. A paper's question types
    /// (Sections: the QuestionTypes, QuestionNum and TypeScores lists joined by ";") and its examinees (Options)
    /// are columns of its row; its rules for picking questions (Parameters: question type, knowledge,
    /// difficulty and percent lists joined by ";") are rows of the question rules table, keyed by PaperListID.
    /// </summary>
    public class SqlGateway : global::DataAccess.PaperStore
    {
        private static readonly string RuleTable = TableOf(StringUtil.FromBase64Text("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AUgB1AGwAZQBzACAAcQByAA=="));
        private static readonly string ExamUserTable = TableOf(StringUtil.FromBase64Text("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAIABlAHUA"));

        /// <summary>The signed-in user the service works for.</summary>
        public Models.UserContext Context { get; set; }

        /// <summary>Set by the service before it reads a paper list.</summary>
        public bool IsRegisteredUser { get; set; }

        /// <summary>The next sort number.</summary>
        public string GetNextSortNumber()
        {
            return this.NextValue(null, "SortNum");
        }

        /// <summary>Before adding: the id must be free.</summary>
        public string ValidateInsert(Models.TaskRecord record)
        {
            return this.CheckUnique(this.KeyColumn, record.PaperListId, null, "编号已存在。");
        }

        /// <summary>Adds the paper list; its new id, or the message.</summary>
        public string Insert(SqlTransaction transaction, SqlConnection connection, Models.TaskRecord record)
        {
            return this.SavePaperRecord(transaction, connection, ToSettings(record));
        }

        /// <summary>Before changing: the new id must be free unless it is the paper's own.</summary>
        public string ValidateUpdate(Models.TaskRecord record)
        {
            return this.CheckUnique(this.KeyColumn, record.PaperListId, record.SourcePaperListId, "编号已存在。");
        }

        /// <summary>Changes the paper list whose id was SourcePaperListId.</summary>
        public string Update(SqlTransaction transaction, SqlConnection connection, Models.TaskRecord record)
        {
            return this.SaveRecordSimple(transaction, connection, ToSettings(record));
        }

        /// <summary>True while no examinee has the paper list (it may still be changed or deleted).</summary>
        public bool HasNoExaminees(string paperListId)
        {
            string count = Scalar(null, "select count(*) from " + ExamUserTable + " where PaperListID=@PaperListID",
                Parameter("@PaperListID", paperListId));
            return count == "" || count == "0";
        }

        /// <summary>
        /// After a paper's id changed: the examinees and the rules that keep it follow SetExamUsers and
        /// ReplaceRules, so nothing follows here.
        /// </summary>
        public string ChangeId(SqlTransaction transaction, string paperListId, string oldPaperListId)
        {
            return "";
        }

        /// <summary>Sets the paper's question types, counts and scores ("types;counts;scores").</summary>
        public string SaveSections(SqlTransaction transaction, string paperListId, string sections, string oldPaperListId)
        {
            if (sections == null)
                return "";
            string[] parts = sections.Split(';');
            return this.Update(null, transaction, new string[] { "QuestionTypes", "QuestionNum", "TypeScores" },
                new string[] { Part(parts, 0), Part(parts, 1), Part(parts, 2) }, paperListId);
        }

        /// <summary>
        /// The rules of the paper with id oldPaperListId become those given ("types;knowledges;difficulties;
        /// percents", each a comma list) under paperListId.
        /// </summary>
        public string ReplaceRules(SqlTransaction transaction, string paperListId, string parameters, string oldPaperListId)
        {
            if (parameters == null)
                return "";
            App.Data2.SqlHelper.ExecuteNonQuery(transaction, CommandType.Text, "delete from " + RuleTable + " where PaperListID=@PaperListID",
                Parameter("@PaperListID", oldPaperListId));
            string[] parts = parameters.Split(';');
            string[] types = Part(parts, 0).Split(',');
            string[] knowledges = Part(parts, 1).Split(',');
            string[] difficulties = Part(parts, 2).Split(',');
            string[] percents = Part(parts, 3).Split(',');
            for (int i = 0; i < types.Length; i++)
            {
                if (types[i].Length == 0)
                    continue;
                App.Data2.SqlHelper.ExecuteNonQuery(transaction, CommandType.Text,
                    "insert into " + RuleTable + "(PaperListID,QuestionTypeID,KnowledgeID,DifficultyID,[Percent]) values(@PaperListID,@QuestionTypeID,@KnowledgeID,@DifficultyID,@Percent)",
                    Parameter("@PaperListID", paperListId), Parameter("@QuestionTypeID", types[i]), Parameter("@KnowledgeID", Part(knowledges, i)),
                    Parameter("@DifficultyID", Part(difficulties, i)), Parameter("@Percent", Part(percents, i)));
            }
            return "";
        }

        /// <summary>Sets the paper's examinees (a comma list of user ids).</summary>
        public string SetExamUsers(SqlTransaction transaction, string paperListId, string examUsers, string oldPaperListId)
        {
            if (examUsers == null)
                return "";
            return this.Update(null, transaction, new string[] { "ExamUsers" }, new string[] { examUsers }, paperListId);
        }

        public string SetExamUsers(string paperListId, string examUsers)
        {
            using (SqlConnection connection = App.Data2.SqlHelper.CreateConnection())
            {
                connection.Open();
                SqlTransaction transaction = connection.BeginTransaction();
                try
                {
                    string result = this.SetExamUsers(transaction, paperListId, examUsers, paperListId);
                    if (string.IsNullOrEmpty(result))
                        transaction.Commit();
                    else
                        transaction.Rollback();
                    return result;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    return ex.Message;
                }
            }
        }

        /// <summary>Deletes the paper list.</summary>
        public string Delete(string paperListId)
        {
            return this.DeleteInTransaction(paperListId);
        }

        /// <summary>Adds the change to the paper's state flags.</summary>
        public string UpdateState(SqlTransaction transaction, string paperListId, string state)
        {
            return this.ChangeState(transaction, paperListId, state);
        }

        /// <summary>The paper list; its values stay null when there is none.</summary>
        public Models.TaskRecord Load(SqlTransaction transaction, string paperListId)
        {
            Models.TaskRecord record = new Models.TaskRecord();
            Fill(record, this.LoadRow(transaction, paperListId));
            return record;
        }

        /// <summary>The count of paper lists the condition selects ("0" when the answer has no row).</summary>
        public string Count(string where, SqlParameter[] parameters)
        {
            string count = this.Count(null, where, parameters);
            return count == "" ? "0" : count;
        }

        public DataSet QueryDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, Level level)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data.LevelState)level);
        }

        public DataSet QueryDataSet(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return Select(null, fields, tables, where, parameters);
        }

        public DataSet QueryFiltered(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        /// <summary>The paper's name.</summary>
        public string GetPaperName(string paperListId)
        {
            return Scalar(null, "select PaperName from " + this.TableName + " where " + this.KeyColumn + "=@PaperListID",
                Parameter("@PaperListID", paperListId));
        }

        /// <summary>
        /// Every question type (SND_QuestionType, in its order) with the count and score the paper gives it
        /// (empty where the paper has none): columns QuestionTypeID, QuestionTypeName, QuestionNum, QuestionScore.
        /// </summary>
        public DataSet LoadSections(string paperListId)
        {
            DataRow paper = this.LoadRow(null, paperListId);
            string[] types = (Text(paper, "QuestionTypes") ?? "").Split(',');
            string[] counts = (Text(paper, "QuestionNum") ?? "").Split(',');
            string[] scores = (Text(paper, "TypeScores") ?? "").Split(',');
            DataSet questionTypes = SelectText(null, "select QuestionTypeID, QuestionTypeName from SND_QuestionType order by SortNum", null);
            DataTable sections = new DataTable();
            sections.Columns.Add("QuestionTypeID");
            sections.Columns.Add("QuestionTypeName");
            sections.Columns.Add("QuestionNum");
            sections.Columns.Add("QuestionScore");
            if (questionTypes.Tables.Count != 0)
            {
                foreach (DataRow row in questionTypes.Tables[0].Rows)
                {
                    string typeId = row[0].ToString();
                    int index = Array.IndexOf(types, typeId);
                    sections.Rows.Add(typeId, row[1].ToString(), index < 0 ? "" : Part(counts, index), index < 0 ? "" : Part(scores, index));
                }
            }
            DataSet result = new DataSet();
            result.Tables.Add(sections);
            return result;
        }

        /// <summary>
        /// Every question type (SND_QuestionType, in its order) with the count of questions the bank
        /// (SNE_QuestionBank) holds of it: columns QuestionTypeID, QuestionTypeName, QuestionCount.
        /// </summary>
        public DataSet CountBankQuestions()
        {
            return SelectText(null, "select qt.QuestionTypeID, qt.QuestionTypeName, count(qb.QuestionBankID) QuestionCount"
                + " from SND_QuestionType qt left join SNE_QuestionBank qb on qb.QuestionTypeID=qt.QuestionTypeID"
                + " group by qt.QuestionTypeID, qt.QuestionTypeName, qt.SortNum order by qt.SortNum", null);
        }

        private static string Part(string[] parts, int index)
        {
            return index < parts.Length ? parts[index] : "";
        }

        private static string First(string value, string other)
        {
            return value ?? other;
        }

        /// <summary>The paper's values under PaperStore's names (the record holds some under two names).</summary>
        private static ClientSettings ToSettings(Models.TaskRecord record)
        {
            ClientSettings paper = new ClientSettings();
            paper.PaperListID = First(record.PaperListId, record.PaperListID);
            paper.OldPaperListID = First(record.SourcePaperListId, record.PaperListIDHide);
            paper.UserID = record.UserId;
            paper.DifficultyID = First(record.DifficultyID, record.DifficultyId);
            paper.StateID = First(record.StateID, record.StateId);
            paper.LearnTaskID = First(record.LearnTaskID, record.LearnTaskId);
            paper.PaperName = record.PaperName;
            paper.GetBankMethod = record.GetBankMethod;
            paper.GetOrder = record.GetOrder;
            paper.Subjects = record.SubjectText;
            paper.SubjectNames = record.SubjectCodes;
            paper.PaperScore = record.PaperScore;
            paper.TimeLength = record.TimeLength;
            paper.PeriodStart = record.PeriodStart;
            paper.PeriodEnd = record.PeriodEnd;
            paper.CheckUserID = First(record.CheckUserID, record.CheckUserId);
            paper.LateRegAdd = record.LateRegAdd;
            paper.DisplayMode = record.DisplayMode;
            paper.GenerateNow = record.GenerateNow;
            paper.SortRule = record.SortRule;
            paper.ExamUsers = record.ExamUsers;
            paper.MaxExamCount = record.MaxExamCount;
            paper.SelectShare = record.SelectShare;
            paper.ExamInform = record.ExamInform;
            paper.EnableIPRules = record.EnableIPRules;
            paper.ForbidIP = record.ForbidIP;
            paper.PaperMemoPre = record.PaperMemoPre;
            return paper;
        }
    }
}
