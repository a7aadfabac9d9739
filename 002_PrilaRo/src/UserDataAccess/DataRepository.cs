using System.Data;
using System.Data.SqlClient;
using App.Data2;

namespace UserDataAccess
{
    /// <summary>
    /// The subjects' users under the names ExamMarking.SqlDataAccess3 calls: DataAccess2.SubjectUserDao,
    /// taking its DataRequest2 (a row's id in OriginalPosition, the id it had in TargetPosition, the owner
    /// in OwnerId).
    /// </summary>
    public class DataRepository : global::DataAccess2.SubjectUserDao
    {
        public string GetConnectionString()
        {
            return this.GetNextSortNumber();
        }

        /// <summary>Before adding.</summary>
        public string ValidateCommand(Models.DataRequest2 request)
        {
            return this.ValidateInsert(ToRecord(request));
        }

        /// <summary>Adds the row on the open connection.</summary>
        public string ExecuteCommand(SqlConnection connection, Models.DataRequest2 request)
        {
            return this.Insert(connection, ToRecord(request));
        }

        /// <summary>Before changing.</summary>
        public string ValidateTransaction(Models.DataRequest2 request)
        {
            return this.ValidateUpdate(ToRecord(request));
        }

        /// <summary>Changes the row whose id was TargetPosition.</summary>
        public string ExecuteInTransaction(SqlTransaction transaction, Models.DataRequest2 request)
        {
            return this.Update(transaction, ToRecord(request));
        }

        /// <summary>After a row's id changed.</summary>
        public string MovePosition(SqlTransaction transaction, string id, string value)
        {
            return this.ChangeIdReferences(transaction, id, value);
        }

        /// <summary>Deletes the row.</summary>
        public string CheckIdentifier(string id)
        {
            return this.Delete(id);
        }

        public string RunSplitBatch(SqlTransaction transaction, string id, string state)
        {
            return this.UpdateState(transaction, id, state);
        }

        public Models.DataRequest2 CreateRequest(string id)
        {
            Models2.AddressTriple record = this.Load(id);
            Models.DataRequest2 request = new Models.DataRequest2();
            request.OriginalPosition = record.Name;
            request.TargetPosition = record.OriginalName;
            request.OwnerId = record.CompanyId;
            return request;
        }

        /// <summary>The count of rows that match the condition.</summary>
        public string ExecuteScalar(string where, SqlParameter[] parameters)
        {
            return this.Count(where, parameters);
        }

        public DataSet GetDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, Level level)
        {
            return this.GetPagedDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data.LevelState)level);
        }

        public DataSet GetFilteredDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return this.GetPagedDataSetBuilt(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static Models2.AddressTriple ToRecord(Models.DataRequest2 request)
        {
            Models2.AddressTriple record = new Models2.AddressTriple();
            record.Name = request.OriginalPosition;
            record.OriginalName = request.TargetPosition;
            record.CompanyId = request.OwnerId;
            return record;
        }
    }
}
