using System.Data;
using System.Data.SqlClient;
using App.Data2;

namespace UserDataAccess
{
    /// <summary>
    /// The rows ExamMarking.SqlPageStore keeps, under the names it calls: DataAccess.UserRepository3, taking
    /// its ProcedureCall (a row's id in TargetKey, the id it had in SourceKey, the user in UserId).
    /// </summary>
    public class DataAccess3 : global::DataAccess.UserRepository3
    {
        /// <summary>Before adding.</summary>
        public string ValidateInsert(Models.ProcedureCall call)
        {
            return base.ValidateInsert(ToRecord(call));
        }

        /// <summary>Adds the row on the open connection.</summary>
        public string Insert(SqlConnection connection, Models.ProcedureCall call)
        {
            return base.InsertUser(connection, ToRecord(call));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(Models.ProcedureCall call)
        {
            return base.ValidateUpdate(ToRecord(call));
        }

        /// <summary>Changes the row whose id was SourceKey.</summary>
        public string Update(SqlTransaction transaction, Models.ProcedureCall call)
        {
            return base.UpdateUser(transaction, ToRecord(call));
        }

        /// <summary>Deletes the row.</summary>
        public string Delete(string id)
        {
            return base.DeleteUserInTransaction(id);
        }

        public string UpdateState(SqlTransaction transaction, string id, string state)
        {
            return base.UpdateUserState(transaction, id, state);
        }

        public Models.ProcedureCall Load(string id)
        {
            Models2.ContactTriple record = base.GetUser(id);
            Models.ProcedureCall call = new Models.ProcedureCall();
            call.TargetKey = record.CurrentKey;
            call.SourceKey = record.OriginalKey;
            call.UserId = record.OrganizationId;
            return call;
        }

        /// <summary>The count of rows that match the condition.</summary>
        public string Count(string where, SqlParameter[] parameters)
        {
            return base.CountUsers(where, parameters);
        }

        public DataSet GetDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, Level level)
        {
            return base.GetUserDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data.LevelState)level);
        }

        public DataSet GetDataSet(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return base.GetUserDataSet(fields, tables, where, parameters);
        }

        public DataSet GetDataSetPaged(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return base.GetPagedUsers(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static Models2.ContactTriple ToRecord(Models.ProcedureCall call)
        {
            Models2.ContactTriple record = new Models2.ContactTriple();
            record.CurrentKey = call.TargetKey;
            record.OriginalKey = call.SourceKey;
            record.OrganizationId = call.UserId;
            return record;
        }
    }
}
