using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess2
{
    /// <summary>
    /// The exam user paper repository under the name DataAccess.SqlDataAccess3 gives it:
    /// UserDataAccess.SqlHelper5, with the members SqlDataAccess3 calls, which take its SixPartRecord
    /// (RecordId is the paper's id, SourceKey the id it had, Category the paper list, Content the questions
    /// and Extra the right answers).
    /// </summary>
    public class PaperRepository : global::UserDataAccess.SqlHelper5
    {
        public string GetNewId()
        {
            return this.NextUserPaperId();
        }

        /// <summary>Before adding.</summary>
        public string ValidateInsert(SixPartRecord paper)
        {
            return this.ValidateUserPaper(ToPaper(paper));
        }

        /// <summary>Adds the paper.</summary>
        public string Insert(SqlTransaction transaction, SqlConnection connection, SixPartRecord paper)
        {
            return this.SaveUserPaper(transaction, connection, ToPaper(paper));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(SixPartRecord paper)
        {
            return this.ValidateUserPaperUpdate(ToPaper(paper));
        }

        /// <summary>Changes the paper whose id was SourceKey.</summary>
        public string Update(SqlTransaction transaction, SqlConnection connection, SixPartRecord paper)
        {
            return this.UpdateUserPaper(transaction, connection, ToPaper(paper));
        }

        public string ApplyKeyChange(SqlTransaction transaction, string examUserPaperId, string value)
        {
            return this.UpdateExamUserPaperField(transaction, examUserPaperId, value);
        }

        public SixPartRecord Load(SqlTransaction transaction, string examUserPaperId)
        {
            QueryRequest11 paper = this.GetUserPaper(transaction, examUserPaperId);
            SixPartRecord record = new SixPartRecord();
            record.RecordId = paper.ExamUserPaperId;
            record.SourceKey = paper.ExamUserPaperId;
            record.Category = paper.PaperListId;
            record.Content = paper.Questions;
            record.Extra = paper.QuestionCorrects;
            return record;
        }

        public DataSet Query(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return this.ExecuteDataSetPaged(fields, tables, where, parameters);
        }

        public DataSet Query(string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy, App.Data.LevelState level)
        {
            return this.ExecuteDataSetPaged(fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data2.Level)level);
        }

        public DataSet QueryPagedSorted(string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy)
        {
            return this.ExecuteDataSetPagedByKey(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static QueryRequest11 ToPaper(SixPartRecord record)
        {
            QueryRequest11 paper = new QueryRequest11();
            paper.ExamUserPaperId = record.RecordId;
            paper.ExamUserPaperIdHide = record.SourceKey;
            paper.PaperListId = record.Category;
            paper.Questions = record.Content;
            paper.QuestionCorrects = record.Extra;
            paper.SourceKey = record.SourceKey;
            paper.TargetKey = record.TargetKey;
            return paper;
        }
    }
}
