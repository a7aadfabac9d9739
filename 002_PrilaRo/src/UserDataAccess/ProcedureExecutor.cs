using System.Data;
using System.Data.SqlClient;
using App.Data2;

namespace UserDataAccess
{
    /// <summary>
    /// The question rules under the names ExamMarking.SqlDataGateway2 calls: DataAccess.QuestionRuleRepository,
    /// taking its EntityRef (a rule's id in TargetId, the id it had in OriginalId).
    /// </summary>
    public class ProcedureExecutor : global::DataAccess.QuestionRuleRepository
    {
        /// <summary>Before adding.</summary>
        public string ValidateInsert(Models.EntityRef entity)
        {
            return this.ValidateInsert(ToRecord(entity));
        }

        /// <summary>Adds the rule on the open connection.</summary>
        public string Insert(SqlConnection connection, Models.EntityRef entity)
        {
            return this.SaveRule(connection, ToRecord(entity));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(Models.EntityRef entity)
        {
            return this.ValidateUpdate(ToRecord(entity));
        }

        /// <summary>Changes the rule whose id was OriginalId.</summary>
        public string Update(SqlTransaction transaction, Models.EntityRef entity)
        {
            return this.UpdateRule(transaction, ToRecord(entity));
        }

        /// <summary>After a rule's id changed.</summary>
        public string ChangeId(SqlTransaction transaction, string id, string value)
        {
            return this.RemoveRuleLinks(transaction, id, value);
        }

        /// <summary>Deletes the rule.</summary>
        public string Delete(string id)
        {
            return this.DeleteQuestionRules(id);
        }

        public Models.EntityRef Load(string id)
        {
            Models2.ProfileRecord record = this.LoadQuestionRule(id);
            Models.EntityRef entity = new Models.EntityRef();
            entity.TargetId = record.CurrentKey;
            entity.OriginalId = record.OriginalKey;
            return entity;
        }

        /// <summary>The count of rules that match the condition.</summary>
        public string Count(string where, SqlParameter[] parameters)
        {
            return this.CountRules(where, parameters);
        }

        public DataSet LoadDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, Level level)
        {
            return this.FillRuleDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data.LevelState)level);
        }

        public DataSet LoadDataSet(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return this.FillRuleDataSet(fields, tables, where, parameters);
        }

        public DataSet LoadDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return this.FillSortedRuleDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static Models2.ProfileRecord ToRecord(Models.EntityRef entity)
        {
            Models2.ProfileRecord record = new Models2.ProfileRecord();
            record.CurrentKey = entity.TargetId;
            record.OriginalKey = entity.OriginalId;
            return record;
        }
    }
}
