using System.Data;
using System.Data.SqlClient;
using App.Data2;

namespace UserDataAccess
{
    /// <summary>
    /// The exam users' answer rows under the names ExamMarking.AnswerStore and AnswerValidator call:
    /// DataAccess2.ExamAnswerRepository, taking their AnswerSheet (the exam user in ExamUserId, the item
    /// scores in ItemScores, the answer states in State).
    /// </summary>
    public class ScoreContext : global::DataAccess2.ExamAnswerRepository
    {
        /// <summary>Adds the answer row.</summary>
        public string Insert(Models.AnswerSheet answerSheet)
        {
            return base.Insert(ToCollection(answerSheet));
        }

        public string UpdateState(SqlTransaction transaction, string id, string state)
        {
            return this.UpdateExamState(transaction, id, state);
        }

        public Models.AnswerSheet Load(SqlTransaction transaction, string id)
        {
            return ToSheet(base.Load(transaction, id));
        }

        public Models.AnswerSheet GetModelByUserID(SqlTransaction transaction, string examUserId)
        {
            return ToSheet(base.Load(transaction, examUserId));
        }

        public DataSet QueryDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, Level level)
        {
            return this.QueryDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data.LevelState)level);
        }

        public DataSet QueryPaged(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return this.QueryDataSetPaged(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static Models2.TextCollection ToCollection(Models.AnswerSheet answerSheet)
        {
            Models2.TextCollection record = new Models2.TextCollection();
            record.Key = answerSheet.ExamUserId;
            record.Scores = answerSheet.ItemScores;
            record.AnswerStates = answerSheet.State;
            return record;
        }

        private static Models.AnswerSheet ToSheet(Models2.TextCollection record)
        {
            Models.AnswerSheet answerSheet = new Models.AnswerSheet();
            answerSheet.ExamUserId = record.Key;
            answerSheet.ItemScores = record.Scores;
            answerSheet.State = record.AnswerStates;
            return answerSheet;
        }
    }
}
