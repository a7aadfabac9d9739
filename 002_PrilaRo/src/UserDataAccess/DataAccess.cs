using System.Data;
using System.Data.SqlClient;
using App.Data2;

namespace UserDataAccess
{
    /// <summary>
    /// The rows ExamMarking.DataGateway2 keeps, under the names it calls: DataAccess2.DatabaseHelper, taking
    /// its RequestInfo (a row's code in NewId, the code it had in OldId, the user's scope in UserId).
    /// </summary>
    public class DataAccess : global::DataAccess2.DatabaseHelper
    {
        /// <summary>Before adding.</summary>
        public string ValidateInsert(Models.RequestInfo request)
        {
            return base.ValidateInsert(ToRecord(request));
        }

        /// <summary>Adds the row on the open connection.</summary>
        public string Insert(SqlConnection connection, Models.RequestInfo request)
        {
            return base.Insert(connection, ToRecord(request));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(Models.RequestInfo request)
        {
            return base.ValidateUpdate(ToRecord(request));
        }

        /// <summary>Changes the row whose code was OldId.</summary>
        public string Update(SqlTransaction transaction, Models.RequestInfo request)
        {
            return base.Update(transaction, ToRecord(request));
        }

        public string UpdateState(SqlTransaction transaction, string id, string state)
        {
            return base.UpdateRecordState(transaction, id, state);
        }

        public Models.RequestInfo Load(string id)
        {
            Models2.SummaryRecord record = base.Load(id);
            Models.RequestInfo request = new Models.RequestInfo();
            request.NewId = record.NewCode;
            request.OldId = record.OldCode;
            request.UserId = record.ScopeCode;
            return request;
        }

        public DataSet Fill(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, Level level)
        {
            return base.FillPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data.LevelState)level);
        }

        public DataSet Fill(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return base.FillDataSet(fields, tables, where, parameters);
        }

        public DataSet FillPaged(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return base.FillPageOrdered(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static Models2.SummaryRecord ToRecord(Models.RequestInfo request)
        {
            Models2.SummaryRecord record = new Models2.SummaryRecord();
            record.NewCode = request.NewId;
            record.OldCode = request.OldId;
            record.ScopeCode = request.UserId;
            return record;
        }
    }
}
