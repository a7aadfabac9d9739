using System.Data;
using Models;

namespace ExamMarking
{
    /// <summary>
    /// The user level business class under the name the UserLevel page gives it: DataAccess.UserLevelService,
    /// with the members the page calls, which take its QueryRequest8 (UserLevelID, UserLevelCode,
    /// UserLevelName, SortNum, and ModifyPerson the id the level had) in place of the service's UserAccount, read
    /// as UserLevelRepository reads it (UserLevelId and LevelCode the id, UserLevelCode the code, UserName the
    /// name, SortNum the sort number, OriginalLevelCode the id it had).
    /// </summary>
    public class SqlDataGateway : global::DataAccess.UserLevelService
    {
        public SqlDataGateway(string[] settings, UserContext userContext)
            : base(settings, userContext as global::Models2.ConfigurationRecord)
        {
        }

        public SqlDataGateway()
        {
        }

        /// <summary>The id a new level is offered.</summary>
        public string GetLastError()
        {
            return this.GetDefaultName();
        }

        /// <summary>Adds the level.</summary>
        public string ExecuteQuery(QueryRequest8 level)
        {
            return this.RunUserLevelQuery(ToAccount(level));
        }

        /// <summary>Changes the level whose id was ModifyPerson.</summary>
        public string ExecuteInTransaction(QueryRequest8 level)
        {
            return this.RunInTransaction(ToAccount(level));
        }

        /// <summary>Deletes the level.</summary>
        public string Translate(string userLevelId)
        {
            return this.ResolveLevelName(userLevelId);
        }

        public void ChangeSortOrder(string userLevelId, int step, QueryRequest8 condition)
        {
            this.UpdateUserLevel(userLevelId, step, ToAccount(condition));
        }

        public QueryRequest8 CreateRequest(string userLevelId)
        {
            global::Models2.UserAccount account = this.FindUserLevel(userLevelId);
            QueryRequest8 level = new QueryRequest8();
            level.UserLevelID = account.UserLevelId;
            level.UserLevelCode = account.UserLevelCode;
            level.UserLevelName = account.UserName;
            level.SortNum = account.SortNum;
            return level;
        }

        public string ExecuteNonQuery(QueryRequest8 condition)
        {
            return this.GetLevelValue(ToAccount(condition));
        }

        public DataSet GetDataSet(QueryRequest8 condition, int pageIndex, int pageSize)
        {
            return this.LoadLevelDataSet(ToAccount(condition), pageIndex, pageSize);
        }

        private static global::Models2.UserAccount ToAccount(QueryRequest8 level)
        {
            global::Models2.UserAccount account = new global::Models2.UserAccount();
            account.UserLevelId = level.UserLevelID;
            account.LevelCode = level.UserLevelID;
            account.UserLevelCode = level.UserLevelCode;
            account.UserName = level.UserLevelName;
            account.SortNum = level.SortNum;
            account.OriginalLevelCode = level.ModifyPerson;
            return account;
        }
    }
}
