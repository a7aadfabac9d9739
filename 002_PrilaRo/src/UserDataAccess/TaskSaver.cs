using System.Data;
using System.Data.SqlClient;
using App.Data2;

namespace UserDataAccess
{
    /// <summary>
    /// The log of the users' balance changes under the names the ExamMarking classes call:
    /// DataAccess.UserNetMoneyRepository, taking their LogEntry (the kind of change in ActionType, ChangeType
    /// or ActionCode, the amount in CreditValue, the paper in PaperId, the task in TaskId, what the change
    /// was for in RelatedID).
    /// </summary>
    public class TaskSaver : global::DataAccess.UserNetMoneyRepository
    {
        /// <summary>The system settings of the caller (Options).</summary>
        public string[] SysPath
        {
            get { return this.Options; }
            set { this.Options = value; }
        }

        public string[] Commands
        {
            get { return this.Options; }
            set { this.Options = value; }
        }

        public string[] Aliases
        {
            get { return this.Options; }
            set { this.Options = value; }
        }

        /// <summary>Adds the change to the log within the transaction.</summary>
        public string Save(SqlTransaction transaction, Models.LogEntry entry)
        {
            return this.UpdateNetMoney(transaction, ToRecord(entry));
        }

        public string SaveLog(SqlTransaction transaction, Models.LogEntry entry)
        {
            return this.UpdateNetMoney(transaction, ToRecord(entry));
        }

        public string SaveUser(SqlTransaction transaction, Models.LogEntry entry)
        {
            return this.UpdateNetMoney(transaction, ToRecord(entry));
        }

        /// <summary>Deletes the log row.</summary>
        public string DeleteLog(SqlTransaction transaction, string id)
        {
            return this.DeleteLogById(transaction, id);
        }

        public string UpdateState(SqlTransaction transaction, string id, string state)
        {
            return this.AdjustStatedAmount(transaction, id, state);
        }

        public Models.LogEntry Load(string id)
        {
            Models2.SessionRecord record = this.LoadLog(id);
            Models.LogEntry entry = new Models.LogEntry();
            entry.UserID = record.UserID;
            entry.OperatorID = record.OperatorID;
            entry.UserName = record.UserName;
            entry.Title = record.Title;
            entry.ActionType = record.OperationType;
            entry.PaperId = record.TypedPaperID;
            entry.TaskId = record.ExamID;
            entry.CreditValue = record.Money;
            entry.RelatedID = record.TransactionId;
            entry.UserOrg = record.DisplayName;
            entry.UnitCode = record.UnitCode;
            return entry;
        }

        /// <summary>The count of log rows that match the condition.</summary>
        public string Count(string where, SqlParameter[] parameters)
        {
            return this.CountLogs(where, parameters);
        }

        public DataSet GetPage(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, Level level)
        {
            return this.QueryLogs(fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data.LevelState)level);
        }

        public DataSet GetList(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return this.QueryLogs(fields, tables, where, parameters);
        }

        public DataSet GetPage(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return this.QueryLogsPaged(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static Models2.SessionRecord ToRecord(Models.LogEntry entry)
        {
            Models2.SessionRecord record = new Models2.SessionRecord();
            record.UserID = entry.UserID;
            record.OperatorID = entry.OperatorID ?? entry.CreatedBy;
            record.UserName = entry.UserName;
            record.Title = entry.Title;
            record.OperationType = entry.ActionType ?? entry.ChangeType ?? entry.ActionCode;
            record.TypedPaperID = entry.PaperId;
            record.ExamID = entry.TaskId;
            record.Money = entry.CreditValue;
            record.TransactionId = entry.RelatedID;
            record.DisplayName = entry.UserOrg;
            record.UnitCode = entry.UnitCode;
            return record;
        }
    }
}
