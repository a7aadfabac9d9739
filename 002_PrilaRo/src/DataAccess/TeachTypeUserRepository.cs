using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess
{
    /// <summary>
    /// The repository of the teach type's users under the name SqlDataAccess2 gives it:
    /// UserDataAccess.SqlHelper3, with the members SqlDataAccess2 calls, which take its TextQuad (Key is the
    /// row's id, OwnerKey the id it had, SchoolID the teach type).
    /// </summary>
    public class TeachTypeUserRepository : global::UserDataAccess.SqlHelper3
    {
        /// <summary>Before adding.</summary>
        public string ValidateInsert(TextQuad personnel)
        {
            return this.CheckKeyUnique(ToRequest(personnel));
        }

        /// <summary>Adds the row.</summary>
        public string InsertTeachTypeUser(SqlConnection connection, TextQuad personnel)
        {
            return this.InsertRecord(connection, ToRequest(personnel));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(TextQuad personnel)
        {
            return this.ValidateRecordUpdate(ToRequest(personnel));
        }

        /// <summary>Changes the row whose id was OwnerKey.</summary>
        public string UpdateTeachTypeUser(SqlTransaction transaction, TextQuad personnel)
        {
            return this.UpdateRecord(transaction, ToRequest(personnel));
        }

        public string RemoveUserTeachTypes(SqlTransaction transaction, string userId, string oldUserId)
        {
            return this.CheckRecordAllowed(transaction, userId, oldUserId);
        }

        /// <summary>Deletes the row.</summary>
        public string DeleteByIdInTransaction(string id)
        {
            return this.DeleteRecordInTransaction(id);
        }

        public TextQuad GetTeachTypeUserById(string id)
        {
            DataRequest6 request = this.LoadRecord(id);
            TextQuad personnel = new TextQuad();
            personnel.Key = request.ID;
            personnel.OwnerKey = request.ID;
            personnel.UserID = request.UserID;
            personnel.OldUserID = request.UserID;
            personnel.SchoolID = request.TeacherID;
            return personnel;
        }

        public string CountTeachTypeUsers(string where, SqlParameter[] parameters)
        {
            return this.CountRecords(where, parameters);
        }

        public DataSet QueryDataSet(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return this.FetchRecords(fields, tables, where, parameters);
        }

        public DataSet QueryDataSet(string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy, App.Data.LevelState level)
        {
            return this.FetchRecords(fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data2.Level)level);
        }

        public DataSet QueryPagedDataSet(string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy)
        {
            return this.FetchPagedRecords(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static DataRequest6 ToRequest(TextQuad personnel)
        {
            DataRequest6 request = new DataRequest6();
            request.ID = personnel.Key;
            request.IDHide = personnel.OwnerKey;
            request.UserID = personnel.UserID;
            request.TeacherID = personnel.SchoolID;
            return request;
        }
    }
}
