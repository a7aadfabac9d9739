using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess
{
    /// <summary>
    /// The user level repository under the name UserLevelService gives it: UserDataAccess.DataHelper, with
    /// the members UserLevelService calls, which take its UserAccount (UserLevelId and LevelCode the id,
    /// UserLevelCode the code, UserName the level's name, SortNum the sort number, OriginalLevelCode the id it had).
    /// </summary>
    public class UserLevelRepository : global::UserDataAccess.DataHelper
    {
        public string GetNextLevelId()
        {
            return this.GetNextLevelNumber();
        }

        public string GetDefaultLevelValue()
        {
            return this.GetNextLevelNumber();
        }

        /// <summary>Before adding.</summary>
        public string InsertUserLevel(UserAccount account)
        {
            return this.CheckUserLevelUnique(ToLevel(account));
        }

        /// <summary>Adds the level.</summary>
        public string SaveUserLevel(SqlConnection connection, UserAccount account)
        {
            return this.SaveUserLevel(connection, ToLevel(account));
        }

        /// <summary>Before changing.</summary>
        public string UpdateUserLevel(UserAccount account)
        {
            return this.CheckUserLevelDuplicate(ToLevel(account));
        }

        /// <summary>Changes the level whose id was OriginalLevelCode.</summary>
        public string HideUserLevel(SqlTransaction transaction, UserAccount account)
        {
            return this.UpdateUserLevel(transaction, ToLevel(account));
        }

        /// <summary>Moves the users of the level's old id to its new id.</summary>
        public string UpdateLevelId(SqlTransaction transaction, string originalLevelId, string levelId)
        {
            return this.ReassignUserLevel(transaction, levelId, originalLevelId);
        }

        /// <summary>Deletes the level.</summary>
        public string SaveLevelChain(string userLevelId)
        {
            return this.RemoveUserLevel(userLevelId);
        }

        public string UpdateLevelState(SqlTransaction transaction, string userLevelId, string state)
        {
            return this.SetUserLevelState(transaction, userLevelId, state);
        }

        public UserAccount GetUserLevel(string userLevelId)
        {
            QueryRequest8 level = this.FindUserLevel(userLevelId);
            UserAccount account = new UserAccount();
            account.UserLevelId = level.UserLevelID;
            account.LevelCode = level.UserLevelID;
            account.UserLevelCode = level.UserLevelCode;
            account.OriginalLevelCode = level.UserLevelID;
            account.UserName = level.UserLevelName;
            account.SortNum = level.SortNum;
            return account;
        }

        public DataSet GetLevelDataSet(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return this.FillUserLevels(fields, tables, where, parameters);
        }

        public DataSet GetLevelDataSet(string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy, App.Data.LevelState level)
        {
            return this.FillUserLevels(fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data2.Level)level);
        }

        public DataSet GetLevelDataSetSorted(string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy)
        {
            return this.FillUserLevelsSorted(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static QueryRequest8 ToLevel(UserAccount account)
        {
            QueryRequest8 level = new QueryRequest8();
            level.UserLevelID = account.UserLevelId;
            level.UserLevelCode = account.UserLevelCode;
            level.UserLevelName = account.UserName;
            level.SortNum = account.SortNum;
            level.UserLevelIDHide = account.OriginalLevelCode;
            level.ModifyPerson = account.UserId;
            return level;
        }
    }
}
