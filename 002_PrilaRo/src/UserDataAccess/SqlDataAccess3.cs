using System.Data;
using System.Data.SqlClient;
using App.Data2;

namespace UserDataAccess
{
    /// <summary>
    /// The positions under the names ExamMarking.DataGateway3 calls: DataAccess2.PositionRepository,
    /// taking its PositionQuery (the id a changed position had is OriginalId).
    /// </summary>
    public class SqlDataAccess3 : global::DataAccess2.PositionRepository
    {
        public string GetNewId()
        {
            return this.GetNextPositionId();
        }

        public string NewId()
        {
            return base.GetNewId();
        }

        /// <summary>Before adding.</summary>
        public string ValidateInsert(Models.PositionQuery query)
        {
            return base.ValidateInsert(ToRecord(query));
        }

        /// <summary>Adds the position on the open connection.</summary>
        public string Insert(SqlConnection connection, Models.PositionQuery query)
        {
            return this.SavePosition(connection, ToRecord(query));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(Models.PositionQuery query)
        {
            return base.ValidateUpdate(ToRecord(query));
        }

        /// <summary>Changes the position whose id was OriginalId.</summary>
        public string Update(SqlTransaction transaction, Models.PositionQuery query)
        {
            return this.UpdatePosition(transaction, ToRecord(query));
        }

        /// <summary>After a position's id changed: its users follow.</summary>
        public string ChangeId(SqlTransaction transaction, string newPositionId, string oldPositionId)
        {
            return this.UpdateUserPosition(transaction, newPositionId, oldPositionId);
        }

        /// <summary>Deletes the position.</summary>
        public string Delete(string positionId)
        {
            return this.DeletePosition(positionId);
        }

        public Models.PositionQuery Load(string positionId)
        {
            Models2.FourPartRecordAlt record = this.LoadPosition(positionId);
            Models.PositionQuery query = new Models.PositionQuery();
            query.PositionId = record.PositionID;
            query.OriginalId = record.PositionID;
            query.PositionName = record.PositionName;
            query.KeyValue = record.SortNum;
            return query;
        }

        /// <summary>The count of positions that match the condition.</summary>
        public string Count(string where, SqlParameter[] parameters)
        {
            return this.CountPositions(where, parameters);
        }

        public DataSet LoadDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy, Level level)
        {
            return this.FillPositions(fields, tables, where, parameters, pageSize, pageIndex, orderBy, (App.Data.LevelState)level);
        }

        public DataSet LoadDataSet(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return this.FillPositions(fields, tables, where, parameters);
        }

        public DataSet LoadPage(string fields, string tables, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy)
        {
            return this.FillPagedPositions(fields, tables, where, parameters, pageSize, pageIndex, orderBy);
        }

        /// <summary>The names of the position's users.</summary>
        public string GetPositionUserNames(string positionId)
        {
            return this.GetUserNames(positionId);
        }

        /// <summary>Deletes the position, its users moving to targetId.</summary>
        public string DeleteReassigningUsers(string positionId, string targetId)
        {
            return this.ReassignAndDeletePosition(positionId, targetId);
        }

        private static Models2.FourPartRecordAlt ToRecord(Models.PositionQuery query)
        {
            Models2.FourPartRecordAlt record = new Models2.FourPartRecordAlt();
            record.PositionID = query.PositionId;
            record.PositionIDHide = query.OriginalId;
            record.PositionName = query.PositionName;
            record.SortNum = query.KeyValue;
            return record;
        }
    }
}
