using System.Data;
using System.Data.SqlClient;
using App.Data2;

namespace UserDataAccess
{
    /// <summary>
    /// The race entries under the names ExamMarking.DataGateway6 calls: DataAccess.RaceListRepository, taking
    /// its RaceSearchQuery (the user in UserCode, the subject in SubjectId, the answers in Answers, the id
    /// in RaceListId and the id the entry had in TargetId).
    /// </summary>
    public class SqlRepository : global::DataAccess.RaceListRepository
    {
        public string GetNewId()
        {
            return this.NextRaceListId();
        }

        /// <summary>Before adding.</summary>
        public string ValidateInsert(Models.RaceSearchQuery query)
        {
            return this.ValidateRecord(ToRecord(query));
        }

        /// <summary>Adds the entry on the open connection.</summary>
        public string Insert(SqlConnection connection, Models.RaceSearchQuery query)
        {
            return this.SaveAnswers(connection, ToRecord(query));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(Models.RaceSearchQuery query)
        {
            return this.ValidateUpdate(ToRecord(query));
        }

        /// <summary>Changes the entry whose id was TargetId.</summary>
        public string Update(SqlTransaction transaction, Models.RaceSearchQuery query)
        {
            return this.SaveUserAnswers(transaction, ToRecord(query));
        }

        /// <summary>After an entry's id changed.</summary>
        public string ChangeId(SqlTransaction transaction, string id, string value)
        {
            return this.DeleteRaceList(transaction, id, value);
        }

        /// <summary>Deletes the entry.</summary>
        public string Delete(string id)
        {
            return this.SaveRaceBatch(id);
        }

        public Models.RaceSearchQuery Load(string id)
        {
            Models2.DocumentRecord record = this.LoadRecord(id);
            Models.RaceSearchQuery query = new Models.RaceSearchQuery();
            query.RaceListId = record.RaceListID;
            query.TargetId = record.RaceListID;
            query.UserCode = record.UserID;
            query.SubjectId = record.SubjectID;
            query.Answers = record.UserAnswers;
            return query;
        }

        /// <summary>The count of entries that match the condition.</summary>
        public string Count(string where, SqlParameter[] parameters)
        {
            return this.CountRaceLists(where, parameters);
        }

        public DataSet FetchData(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, Level level)
        {
            return this.QueryDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data.LevelState)level);
        }

        public DataSet FetchData(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return this.QueryDataSet(fields, tables, where, parameters);
        }

        public DataSet FetchData(string sql, SqlParameter[] parameters)
        {
            return this.QueryDataSet(sql, parameters);
        }

        public DataSet FetchPage(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return this.QueryDataSetPaged(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static Models2.DocumentRecord ToRecord(Models.RaceSearchQuery query)
        {
            Models2.DocumentRecord record = new Models2.DocumentRecord();
            record.RaceListID = query.RaceListId;
            record.UnitCode = query.TargetId;
            record.UserID = query.UserCode;
            record.SubjectID = query.SubjectId;
            record.UserAnswers = query.Answers;
            record.TableName = query.Content;
            return record;
        }
    }
}
