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
        public string GetNextSortNumber()
        {
            return this.ScalarQuery();
        }

        /// <summary>Before adding.</summary>
        public string ValidateInsert(Models.ProcedureCall call)
        {
            return this.CheckUser(ToRecord(call));
        }

        /// <summary>Adds the row on the open connection.</summary>
        public string Insert(SqlConnection connection, Models.ProcedureCall call)
        {
            return this.InsertUser(connection, ToRecord(call));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(Models.ProcedureCall call)
        {
            return this.SaveUserIdentity(ToRecord(call));
        }

        /// <summary>Changes the row whose id was SourceKey.</summary>
        public string Update(SqlTransaction transaction, Models.ProcedureCall call)
        {
            return this.UpdateUser(transaction, ToRecord(call));
        }

        /// <summary>After a row's id changed.</summary>
        public string UpdateIdReferences(SqlTransaction transaction, string id, string value)
        {
            return this.DeleteUser(transaction, id, value);
        }

        /// <summary>Deletes the row.</summary>
        public string Delete(string id)
        {
            return this.DeleteUserInTransaction(id);
        }

        public string UpdateState(SqlTransaction transaction, string id, string state)
        {
            return this.UpdateUserState(transaction, id, state);
        }

        public Models.ProcedureCall Load(string id)
        {
            Models2.ContactTriple record = this.GetUser(id);
            Models.ProcedureCall call = new Models.ProcedureCall();
            call.TargetKey = record.CurrentKey;
            call.SourceKey = record.OriginalKey;
            call.UserId = record.OrganizationId;
            return call;
        }

        /// <summary>The count of rows that match the condition.</summary>
        public string Count(string where, SqlParameter[] parameters)
        {
            return this.CountUsers(where, parameters);
        }

        public DataSet GetDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, Level level)
        {
            return this.GetUserDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data.LevelState)level);
        }

        public DataSet GetDataSet(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return this.GetUserDataSet(fields, tables, where, parameters);
        }

        public DataSet GetDataSetPaged(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return this.GetPagedUsers(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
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
