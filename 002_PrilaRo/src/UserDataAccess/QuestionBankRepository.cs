using System.Data;
using System.Data.SqlClient;
using App.Data2;

namespace UserDataAccess
{
    /// <summary>
    /// The question bank under the names ExamMarking.DataService2 calls: DataAccess2.StatementBuilder, taking
    /// its QueryRequest13 (the id a question had in OriginalQuestionBankId).
    /// </summary>
    public class QuestionBankRepository : global::DataAccess2.StatementBuilder
    {
        public string GetNextSortNumber()
        {
            return this.GetNextIdentifier();
        }

        /// <summary>Before adding.</summary>
        public string ValidateInsert(Models.QueryRequest13 request)
        {
            return this.ValidateInsert(ToRecord(request));
        }

        /// <summary>Adds the question on the connection or within the transaction.</summary>
        public string Insert(SqlTransaction transaction, SqlConnection connection, Models.QueryRequest13 request)
        {
            return this.SaveQuestion(transaction, connection, ToRecord(request));
        }

        /// <summary>The total score of the bank the questions belong to.</summary>
        public string RecalculateBankScore(SqlTransaction transaction, SqlConnection connection, string belongQuestionBankId)
        {
            return this.UpdateTotalScore(transaction, connection, belongQuestionBankId);
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(Models.QueryRequest13 request)
        {
            return this.ValidateUpdate(ToRecord(request));
        }

        /// <summary>Changes the question whose id was OriginalQuestionBankId.</summary>
        public string Update(SqlTransaction transaction, SqlConnection connection, Models.QueryRequest13 request)
        {
            return this.UpdateQuestion(transaction, connection, ToRecord(request));
        }

        /// <summary>After a question's id changed.</summary>
        public string ChangeId(SqlTransaction transaction, string questionBankId, string referenceId)
        {
            return this.RemoveQuestionReference(transaction, questionBankId, referenceId);
        }

        public new Models.QueryRequest13 LoadQuestion(SqlTransaction transaction, string questionBankId)
        {
            Models2.AccountRecord record = base.LoadQuestion(transaction, questionBankId);
            Models.QueryRequest13 request = new Models.QueryRequest13();
            request.QuestionBankId = record.QuestionBankId;
            request.OriginalQuestionBankId = record.QuestionBankId;
            request.BelongQuestionBankId = record.BelongQuestionBankId;
            request.StateId = record.StateId;
            request.UserId = record.UserId;
            request.QuestionTypeId = record.QuestionTypeId;
            request.SubjectId = record.SubjectId;
            request.KnowledgeId = record.KnowledgeId;
            request.DifficultyId = record.DifficultyId;
            request.QuestionPre = record.QuestionPre;
            return request;
        }

        /// <summary>Deletes the question.</summary>
        public string Delete(string questionBankId)
        {
            return this.DeleteQuestionBank(questionBankId);
        }

        /// <summary>Deletes the items of the question from the bank it belongs to.</summary>
        public string DeleteBankItems(SqlTransaction transaction, string questionBankId, string belongQuestionBankId)
        {
            return this.DeleteQuestionBankItems(transaction, questionBankId, belongQuestionBankId);
        }

        public DataSet QueryQuestionDataSet(string fields, string tableName, string whereClause, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy, Level level)
        {
            return this.QueryQuestionPage(fields, tableName, whereClause, parameters, pageSize, pageIndex, orderBy, (App.Data.LevelState)level);
        }

        private static Models2.AccountRecord ToRecord(Models.QueryRequest13 request)
        {
            Models2.AccountRecord record = new Models2.AccountRecord();
            record.QuestionBankId = request.QuestionBankId;
            record.QuestionBankIdHide = request.OriginalQuestionBankId;
            record.BelongQuestionBankId = request.BelongQuestionBankId;
            record.StateId = request.StateId;
            record.UserId = request.UserId;
            record.QuestionTypeId = request.QuestionTypeId;
            record.SubjectId = request.SubjectId;
            record.KnowledgeId = request.KnowledgeId;
            record.DifficultyId = request.DifficultyId;
            record.QuestionPre = request.QuestionPre;
            return record;
        }
    }
}
