using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess
{
    /// <summary>
    /// The log of the users' balance changes (the table NetMoneyLogService's own queries name, keyed by the id
    /// it sorts them by); a row holds the user, the operator, the amount, the kind of change and what it was
    /// for.
    /// </summary>
    public class UserNetMoneyRepository : DataAccess2.TableAccess
    {
        private static readonly string Key = TextCodec.DecodeBase64("VQBzAGUAcgBOAGUAdABNAG8AbgBlAHkATABvAGcASQBEAA==");

        private static readonly string[] Columns = new string[] {
            "UserID", "UserName", "DisplayName", "OperatorID", "OperatorIP", "Money", "OperationType", "TypedPaperID",
            "ExamID", "Title", "TransactionId", "UnitCode" };

        public UserNetMoneyRepository()
            : base(TableOf(TextCodec.DecodeBase64("UwBOAEwAXwBVAHMAZQByAE4AZQB0AE0AbwBuAGUAeQBMAG8AZwAgAHUAbgBsAA==")), Key)
        {
        }

        /// <summary>The system settings of the caller (its string array of settings).</summary>
        public string[] Options { get; set; }

        /// <summary>Adds the balance change to the log within the transaction; the count added, or the message.</summary>
        public string UpdateNetMoney(SqlTransaction transaction, SessionRecord record)
        {
            return this.Insert(null, transaction, Columns, new string[] {
                record.UserID, record.UserName, record.DisplayName, record.OperatorID, record.OperatorIP,
                record.Money ?? record.Amount, record.OperationType, record.TypedPaperID, record.ExamID, record.Title,
                record.TransactionId, record.UnitCode });
        }

        /// <summary>Deletes the log row, within the transaction or, when it is null, in one of its own.</summary>
        public string DeleteLogById(SqlTransaction transaction, string id)
        {
            return transaction == null ? this.DeleteInTransaction(id) : this.Delete(transaction, id);
        }

        public string AdjustStatedAmount(SqlTransaction transaction, string id, string state)
        {
            return this.ChangeState(transaction, id, state);
        }

        /// <summary>The log row; its values stay null when there is none.</summary>
        public SessionRecord LoadLog(string id)
        {
            SessionRecord record = new SessionRecord();
            Fill(record, this.LoadRow(null, id));
            return record;
        }

        public string CountLogs(string where, SqlParameter[] parameters)
        {
            return this.Count(null, where, parameters);
        }

        public DataSet QueryLogs(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return Select(null, fields, tables, where, parameters);
        }

        public DataSet QueryLogs(string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy, App.Data.LevelState level)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy, level);
        }

        public DataSet QueryLogsPaged(string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }
    }
}
