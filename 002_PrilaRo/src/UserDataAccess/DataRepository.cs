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
        /// <summary>Before adding.</summary>
        public string ValidateInsert(Models.DataRequest2 request)
        {
            return base.ValidateInsert(ToRecord(request));
        }

        /// <summary>Adds the row on the open connection.</summary>
        public string Insert(SqlConnection connection, Models.DataRequest2 request)
        {
            return base.Insert(connection, ToRecord(request));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(Models.DataRequest2 request)
        {
            return base.ValidateUpdate(ToRecord(request));
        }

        /// <summary>Changes the row whose id was TargetPosition.</summary>
        public string Update(SqlTransaction transaction, Models.DataRequest2 request)
        {
            return base.Update(transaction, ToRecord(request));
        }

        public Models.DataRequest2 Load(string id)
        {
            Models2.AddressTriple record = base.Load(id);
            Models.DataRequest2 request = new Models.DataRequest2();
            request.OriginalPosition = record.Name;
            request.TargetPosition = record.OriginalName;
            request.OwnerId = record.CompanyId;
            return request;
        }

        public DataSet GetDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, Level level)
        {
            return base.GetPagedDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data.LevelState)level);
        }

        public DataSet GetFilteredDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return base.GetPagedDataSetBuilt(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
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
