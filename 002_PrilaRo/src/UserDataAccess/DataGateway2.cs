using System.Data;
using System.Data.SqlClient;
using App.Data2;

namespace UserDataAccess
{
    /// <summary>
    /// The race score rows under the names ExamMarking.SqlDataService calls: DataAccess.ScoreRepository,
    /// taking its QueryRequest9 (a row's id in OldValue, the id it had in NewValue).
    /// </summary>
    public class DataGateway2 : global::DataAccess.ScoreRepository
    {
        public string GetNewId()
        {
            return base.ReadSecondScalar();
        }

        /// <summary>Before adding.</summary>
        public string ValidateInsert(Models.QueryRequest9 request)
        {
            return base.ValidateUniqueTime(ToRecord(request));
        }

        /// <summary>Adds the row on the open connection.</summary>
        public string Insert(SqlConnection connection, Models.QueryRequest9 request)
        {
            return base.SaveRecord(connection, ToRecord(request));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(Models.QueryRequest9 request)
        {
            return base.ValidateRecordUpdate(ToRecord(request));
        }

        /// <summary>Changes the row whose id was NewValue.</summary>
        public string Update(SqlTransaction transaction, Models.QueryRequest9 request)
        {
            return base.UpdateRecord(transaction, ToRecord(request));
        }

        /// <summary>After a row's id changed.</summary>
        public string ChangeId(SqlTransaction transaction, string id, string value)
        {
            return base.CheckPendingEntry(transaction, id, value);
        }

        /// <summary>Deletes the row.</summary>
        public string Delete(string id)
        {
            return base.DeleteByKeyInTransaction(id);
        }

        public Models.QueryRequest9 Load(string id)
        {
            Models2.AddressRecord record = base.FetchRecord(id);
            Models.QueryRequest9 request = new Models.QueryRequest9();
            request.OldValue = record.Name;
            request.NewValue = record.OriginalName;
            return request;
        }

        /// <summary>The count of rows that match the condition.</summary>
        public string Count(string where, SqlParameter[] parameters)
        {
            return base.ExecuteTextScalar(where, parameters);
        }

        public DataSet FillDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, Level level)
        {
            return base.FillPagedDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data.LevelState)level);
        }

        public DataSet FillPagedDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return base.FillPagedDataSetSorted(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static Models2.AddressRecord ToRecord(Models.QueryRequest9 request)
        {
            Models2.AddressRecord record = new Models2.AddressRecord();
            record.Name = request.OldValue;
            record.OriginalName = request.NewValue;
            record.FormID = request.SecretLevel;
            return record;
        }
    }
}
