using System.Data;
using System.Data.SqlClient;
using App.Data2;

namespace UserDataAccess
{
    /// <summary>
    /// The member levels under the names ExamMarking.MemberLevelRepository calls:
    /// DataAccess2.MemberLevelRepository, taking its LevelRequest (a level's id in NewLevelId, the id it had
    /// in OldLevelId).
    /// </summary>
    public class SqlQueryExecutor : global::DataAccess2.MemberLevelRepository
    {
        /// <summary>Before adding.</summary>
        public string ValidateInsert(Models.LevelRequest request)
        {
            return base.ValidateInsert(ToEntry(request));
        }

        /// <summary>Adds the level on the open connection.</summary>
        public string Insert(SqlConnection connection, Models.LevelRequest request)
        {
            return this.Insert(connection, ToEntry(request));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(Models.LevelRequest request)
        {
            return base.ValidateUpdate(ToEntry(request));
        }

        /// <summary>Changes the level whose id was OldLevelId.</summary>
        public string Update(SqlTransaction transaction, Models.LevelRequest request)
        {
            return this.Update(transaction, ToEntry(request));
        }

        /// <summary>Deletes the level.</summary>
        public string DeleteLevel(string id)
        {
            return this.Delete(id);
        }

        public Models.LevelRequest Load(string id)
        {
            Models2.CodeEntry entry = base.Load(id);
            Models.LevelRequest request = new Models.LevelRequest();
            request.NewLevelId = entry.NewKey;
            request.OldLevelId = entry.OriginalKey;
            return request;
        }

        public DataSet LoadMemberLevels(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, Level level)
        {
            return this.QueryDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data.LevelState)level);
        }

        public DataSet LoadMemberLevels(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return this.QueryDataSet(fields, tables, where, parameters);
        }

        public DataSet LoadMemberLevelByName(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return this.QueryPagedDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static Models2.CodeEntry ToEntry(Models.LevelRequest request)
        {
            Models2.CodeEntry entry = new Models2.CodeEntry();
            entry.NewKey = request.NewLevelId;
            entry.OriginalKey = request.OldLevelId;
            return entry;
        }
    }
}
