using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess
{
    /// <summary>
    /// The sign-in interfaces InterfaceService keeps (SNS_Interface, keyed by InterfaceID; InterfaceService
    /// names no table of its own): a row holds the values of the EndpointConfig properties of the same
    /// names, OriginalInterfaceID is the id a row had.
    /// </summary>
    public class SqlRecordStore : DataAccess2.TableAccess
    {
        private static readonly string[] Columns = new string[] { "InterfaceID", "InterfaceCode", "InterfaceName", "ToUrl", "JudgeExp", "CheckBackUrl", "BackResult", "Encode", "UserCodeValue", "UserNameValue", "NoUserAdd", "StateID", "CheckKey", "VerifyUrl", "Encoding", "VerifyValue", "UserCodeKey", "UserNameKey", "AllowAdd" };

        public SqlRecordStore()
            : base("SNS_Interface", "InterfaceID")
        {
        }

        /// <summary>Before adding: the interface's code must be free.</summary>
        public string CheckInterfaceCode(SqlTransaction transaction, EndpointConfig record)
        {
            return this.CheckUnique("InterfaceCode", record.InterfaceCode, null, "接口编码已存在。");
        }

        /// <summary>Adds the row.</summary>
        public string BuildInterfaceCommand(SqlTransaction transaction, SqlConnection connection, EndpointConfig record)
        {
            return this.Insert(connection, transaction, Columns, Values(record));
        }

        /// <summary>Before changing: the code must be free unless it is the interface's own.</summary>
        public string CheckInterfaceCodeAndId(SqlTransaction transaction, EndpointConfig record)
        {
            return this.CheckUnique("InterfaceCode", record.InterfaceCode, record.OriginalInterfaceID, "接口编码已存在。");
        }

        /// <summary>Changes the row whose id it had.</summary>
        public string BuildInterfaceUpdateCommand(SqlTransaction transaction, SqlConnection connection, EndpointConfig record)
        {
            return this.Update(connection, transaction, Columns, Values(record), record.OriginalInterfaceID);
        }

        /// <summary>After an id changed: no other table keeps this id, so nothing follows.</summary>
        public string ValidateTransaction(SqlTransaction transaction, string id, string value)
        {
            return "";
        }

        /// <summary>Deletes the row.</summary>
        public string RunInTransaction(string id)
        {
            return this.DeleteInTransaction(id);
        }

        /// <summary>The row; its values stay null when there is none.</summary>
        public EndpointConfig ReadInterfaceRecord(SqlTransaction transaction, string id)
        {
            return ToModel(this.LoadRow(transaction, id));
        }

        /// <summary>The count of rows the condition selects.</summary>
        public string ExecuteStringScalarWithParams(SqlTransaction transaction, string where, SqlParameter[] parameters)
        {
            return this.Count(transaction, where, parameters);
        }

        public DataSet FillDataSetByCommand(SqlTransaction transaction, string sql, SqlParameter[] parameters)
        {
            return SelectText(transaction, sql, parameters);
        }

        public DataSet FillDataSetByText(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters)
        {
            return Select(transaction, fields, tables, where, parameters);
        }

        public DataSet FillDataSetWithCacheMode(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, App.Data.LevelState level)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy, level);
        }

        public DataSet FillDataSetWithOrder(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters, string orderBy)
        {
            return SelectText(transaction, "select " + fields + " from " + tables + Where(where) + (string.IsNullOrEmpty(orderBy) ? "" : " order by " + orderBy), parameters);
        }

        public DataSet FillDataSetWithSort(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static string[] Values(EndpointConfig record)
        {
            return new string[] { record.InterfaceID, record.InterfaceCode, record.InterfaceName, record.ToUrl, record.JudgeExp, record.CheckBackUrl, record.BackResult, record.Encode, record.UserCodeValue, record.UserNameValue, record.NoUserAdd, record.StateID, record.CheckKey, record.VerifyUrl, record.Encoding, record.VerifyValue, record.UserCodeKey, record.UserNameKey, record.AllowAdd };
        }

        private static EndpointConfig ToModel(DataRow row)
        {
            EndpointConfig record = new EndpointConfig();
            if (row == null)
                return record;
            record.InterfaceID = Text(row, "InterfaceID");
            record.InterfaceCode = Text(row, "InterfaceCode");
            record.InterfaceName = Text(row, "InterfaceName");
            record.ToUrl = Text(row, "ToUrl");
            record.JudgeExp = Text(row, "JudgeExp");
            record.CheckBackUrl = Text(row, "CheckBackUrl");
            record.BackResult = Text(row, "BackResult");
            record.Encode = Text(row, "Encode");
            record.UserCodeValue = Text(row, "UserCodeValue");
            record.UserNameValue = Text(row, "UserNameValue");
            record.NoUserAdd = Text(row, "NoUserAdd");
            record.StateID = Text(row, "StateID");
            record.CheckKey = Text(row, "CheckKey");
            record.VerifyUrl = Text(row, "VerifyUrl");
            record.Encoding = Text(row, "Encoding");
            record.VerifyValue = Text(row, "VerifyValue");
            record.UserCodeKey = Text(row, "UserCodeKey");
            record.UserNameKey = Text(row, "UserNameKey");
            record.AllowAdd = Text(row, "AllowAdd");
            return record;
        }
    }
}
