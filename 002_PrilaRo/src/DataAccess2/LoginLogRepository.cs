using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess2
{
    /// <summary>
    /// The user login log repository under the name DataAccess.ExamUserQuery gives it:
    /// UserDataAccess.SqlDataService, with the members ExamUserQuery calls, which take its ItemPageRecord.
    /// </summary>
    public class LoginLogRepository : global::UserDataAccess.SqlDataService
    {
        /// <summary>Before adding.</summary>
        public string ValidateInsert(ItemPageRecord record)
        {
            return this.ValidateLoginInfo(ToCriteria(record));
        }

        /// <summary>Adds the login.</summary>
        public string Insert(SqlConnection connection, ItemPageRecord record)
        {
            return this.SaveLoginInfo(connection, ToCriteria(record));
        }

        public ItemPageRecord Load(string userLoginId)
        {
            LoginCriteria login = this.GetLoginInfo(userLoginId);
            ItemPageRecord record = new ItemPageRecord();
            record.UserId = login.UserID;
            record.UserCode = login.UserCode;
            record.UnitCode = login.UnitCode;
            record.LoginTimeStart = login.LoginTime;
            record.LoginIp = login.LoginIP;
            return record;
        }

        public string Count(string where, SqlParameter[] parameters)
        {
            return this.CountUserLogins(where, parameters);
        }

        public DataSet QueryLoginDataSet(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return this.LoadLogDataSet(fields, tables, where, parameters);
        }

        public DataSet QueryLoginDataSet(string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy, App.Data.LevelState level)
        {
            return this.LoadLogDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data2.Level)level);
        }

        public DataSet QueryLoginPage(string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy)
        {
            return this.LoadLogDataSetPaged(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static LoginCriteria ToCriteria(ItemPageRecord record)
        {
            LoginCriteria login = new LoginCriteria();
            login.UserID = record.UserId;
            login.UserCode = record.UserCode;
            login.UnitCode = record.UnitCode;
            login.LoginTime = record.LoginTimeStart;
            login.LoginIP = record.LoginIp;
            return login;
        }
    }
}
