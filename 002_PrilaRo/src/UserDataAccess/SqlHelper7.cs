using System.Data;
using System.Data.SqlClient;
using App.Data2;

namespace UserDataAccess
{
    /// <summary>
    /// The question rules under the names ExamMarking.DataService calls (its twin is DataAccess.ScoreLevelQuery):
    /// DataAccess.QuestionRuleRepository, taking its QueryRequest5 (the id a rule had in OldKey, the id it gets
    /// in NewKey).
    /// </summary>
    public class SqlHelper7 : global::DataAccess.QuestionRuleRepository
    {
        /// <summary>Before adding.</summary>
        public string ValidateInsert(Models.QueryRequest5 request)
        {
            return this.ValidateInsert(ToRecord(request));
        }

        /// <summary>Adds the rule on the open connection.</summary>
        public string Insert(SqlConnection connection, Models.QueryRequest5 request)
        {
            return this.SaveRule(connection, ToRecord(request));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(Models.QueryRequest5 request)
        {
            return this.ValidateUpdate(ToRecord(request));
        }

        /// <summary>Changes the rule whose id was OldKey.</summary>
        public string Update(SqlTransaction transaction, Models.QueryRequest5 request)
        {
            return this.UpdateRule(transaction, ToRecord(request));
        }

        /// <summary>After a rule's id changed.</summary>
        public string ChangeId(SqlTransaction transaction, string oldKey, string newKey)
        {
            return this.RemoveRuleLinks(transaction, oldKey, newKey);
        }

        /// <summary>Deletes the rule.</summary>
        public string Delete(string id)
        {
            return this.DeleteQuestionRules(id);
        }

        public Models.QueryRequest5 Load(string id)
        {
            Models2.ProfileRecord record = this.LoadQuestionRule(id);
            Models.QueryRequest5 request = new Models.QueryRequest5();
            request.OldKey = record.OriginalKey;
            request.NewKey = record.CurrentKey;
            return request;
        }

        /// <summary>The count of rules that match the condition.</summary>
        public string Count(string where, SqlParameter[] parameters)
        {
            return this.CountRules(where, parameters);
        }

        public DataSet Fetch(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, Level level)
        {
            return this.FillRuleDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data.LevelState)level);
        }

        public DataSet Fetch(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return this.FillRuleDataSet(fields, tables, where, parameters);
        }

        public DataSet FetchPage(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return this.FillSortedRuleDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static Models2.ProfileRecord ToRecord(Models.QueryRequest5 request)
        {
            Models2.ProfileRecord record = new Models2.ProfileRecord();
            record.OriginalKey = request.OldKey;
            record.CurrentKey = request.NewKey;
            return record;
        }
    }
}
