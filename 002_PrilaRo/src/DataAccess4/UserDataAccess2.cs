using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess4
{
    /// <summary>
    /// The repository of the users in groups under the name DataAccess.SqlDataService gives it
    /// (DataAccess4.UserDataAccess2): UserDataAccess.DataRepository2, with the members SqlDataService calls,
    /// which take its TokenRequest (Code is the row's id, OldCode the id it had, CompanyId the group).
    /// </summary>
    public class UserDataAccess2 : global::UserDataAccess.DataRepository2
    {
        /// <summary>Before adding.</summary>
        public string ValidateInsert(TokenRequest request)
        {
            return this.ValidateUniqueId(ToGroup(request));
        }

        /// <summary>Adds the row.</summary>
        public string Insert(SqlConnection connection, TokenRequest request)
        {
            return this.AddUserToGroup(connection, ToGroup(request));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(TokenRequest request)
        {
            return this.ValidateUserGroupLink(ToGroup(request));
        }

        /// <summary>Changes the row whose id was OldCode.</summary>
        public string Update(SqlTransaction transaction, TokenRequest request)
        {
            return this.UpdateUserGroup(transaction, ToGroup(request));
        }


        /// <summary>Deletes the row.</summary>
        public string Delete(string id)
        {
            return this.DeleteUserGroups(id);
        }

        public string UpdateStateValue(SqlTransaction transaction, string id, string state)
        {
            return this.UpdateUserGroupState(transaction, id, state);
        }

        public TokenRequest Load(string id)
        {
            CommandRequest3 group = this.GetUserGroup(id);
            TokenRequest request = new TokenRequest();
            request.Code = group.ID;
            request.OldCode = group.ID;
            request.CompanyId = group.GroupID;
            return request;
        }

        public string GetScalarFiltered(string where, SqlParameter[] parameters)
        {
            return this.CountUserGroups(where, parameters);
        }

        public DataSet GetList(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return this.GetUserGroupDataSet(fields, tables, where, parameters);
        }

        public DataSet GetPage(string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy, App.Data.LevelState level)
        {
            return this.GetUserGroupDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data2.Level)level);
        }

        public DataSet GetPage(string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy)
        {
            return this.GetPagedUserGroupData(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static CommandRequest3 ToGroup(TokenRequest request)
        {
            CommandRequest3 group = new CommandRequest3();
            group.ID = request.Code;
            group.IDHide = request.OldCode;
            group.GroupID = request.CompanyId;
            return group;
        }
    }
}
