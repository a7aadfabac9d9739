using System.Data;
using System.Data.SqlClient;
using App.Data2;

namespace UserDataAccess
{
    /// <summary>
    /// The sign-in interfaces under the names ExamMarking.PageService calls: DataAccess.SqlRecordStore, taking
    /// its PageRecord. PageService reads the check value name in CheckFlag, the verify URL in SignData, the
    /// value it must answer in Sign and the request names of the user's code and name in UserCode and
    /// UserName; the id an interface had is OldInterfaceID.
    /// </summary>
    public class PageDataAccess : global::DataAccess.SqlRecordStore
    {
        /// <summary>Before adding.</summary>
        public string ValidateInsert(SqlTransaction transaction, Models.PageRecord record)
        {
            return this.CheckInterfaceCode(transaction, record);
        }

        /// <summary>Adds the interface.</summary>
        public string Insert(SqlTransaction transaction, SqlConnection connection, Models.PageRecord record)
        {
            return this.BuildInterfaceCommand(transaction, connection, record);
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(SqlTransaction transaction, Models.PageRecord record)
        {
            return this.CheckInterfaceCodeAndId(transaction, record);
        }

        /// <summary>Changes the interface whose id was OldInterfaceID.</summary>
        public string Update(SqlTransaction transaction, SqlConnection connection, Models.PageRecord record)
        {
            return this.BuildInterfaceUpdateCommand(transaction, connection, record);
        }

        /// <summary>After an interface's id changed.</summary>
        public string ChangeId(SqlTransaction transaction, string id, string value)
        {
            return this.ValidateTransaction(transaction, id, value);
        }

        /// <summary>Deletes the interface.</summary>
        public string Delete(string id)
        {
            return this.RunInTransaction(id);
        }

        /// <summary>The count of interfaces that match the condition.</summary>
        public string CountInterfaces(SqlTransaction transaction, string where, SqlParameter[] parameters)
        {
            return this.ExecuteStringScalarWithParams(transaction, where, parameters);
        }

        public Models.PageRecord Load(SqlTransaction transaction, string id)
        {
            Models2.EndpointConfig config = this.ReadInterfaceRecord(transaction, id);
            Models.PageRecord record = new Models.PageRecord();
            record.InterfaceID = config.InterfaceID;
            record.OldInterfaceID = config.InterfaceID;
            record.InterfaceCode = config.InterfaceCode;
            record.InterfaceName = config.InterfaceName;
            record.ToUrl = config.ToUrl;
            record.JudgeExp = config.JudgeExp;
            record.CheckBackUrl = config.CheckBackUrl;
            record.BackResult = config.BackResult;
            record.Encode = config.Encode;
            record.UserCodeValue = config.UserCodeValue;
            record.UserNameValue = config.UserNameValue;
            record.NoUserAdd = config.NoUserAdd;
            record.StateID = config.StateID;
            record.CheckFlag = config.CheckKey;
            record.SignData = config.VerifyUrl;
            record.Sign = config.VerifyValue;
            record.UserCode = config.UserCodeKey;
            record.UserName = config.UserNameKey;
            return record;
        }

        public DataSet DataSelect(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy, Level level)
        {
            return this.FillDataSetWithCacheMode(transaction, fields, tables, where, parameters, pageSize, pageIndex, orderBy, (App.Data.LevelState)level);
        }

        public DataSet DataSelect(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters)
        {
            return this.FillDataSetByText(transaction, fields, tables, where, parameters);
        }

        public DataSet DataSelect(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters, string orderBy)
        {
            return this.FillDataSetWithOrder(transaction, fields, tables, where, parameters, orderBy);
        }

        public DataSet DataSelect(SqlTransaction transaction, string sql, SqlParameter[] parameters)
        {
            return this.FillDataSetByCommand(transaction, sql, parameters);
        }

        public DataSet DataSelectSorted(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy)
        {
            return this.FillDataSetWithSort(transaction, fields, tables, where, parameters, pageSize, pageIndex, orderBy);
        }
    }
}
