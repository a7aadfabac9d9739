using System.Data;
using System.Data.SqlClient;
using App.Data2;

namespace UserDataAccess
{
    /// <summary>
    /// The user credit rows (SNL_UserCreditGet) under the names ExamMarking.UserDataService calls:
    /// DataAccess2.UserCredentialRepository, taking its CreditCriteria (the id a row had in OldValue,
    /// the id it gets in NewValue).
    /// </summary>
    public class SqlDataAccess4 : global::DataAccess2.UserCredentialRepository
    {
        public string GetConnectionString(SqlTransaction transaction)
        {
            return this.GetNextNumber(transaction);
        }

        /// <summary>Before adding.</summary>
        public string ValidateInsert(SqlTransaction transaction, Models.CreditCriteria criteria)
        {
            return this.GetEmptyInsertMessage(transaction, ToRecord(criteria));
        }

        /// <summary>Adds the row.</summary>
        public string Insert(SqlTransaction transaction, SqlConnection connection, Models.CreditCriteria criteria)
        {
            return this.InsertCredential(transaction, connection, ToRecord(criteria));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(SqlTransaction transaction, Models.CreditCriteria criteria)
        {
            return this.GetEmptyUpdateMessage(transaction, ToRecord(criteria));
        }

        /// <summary>Changes the row whose id was OldValue.</summary>
        public string Update(SqlTransaction transaction, SqlConnection connection, Models.CreditCriteria criteria)
        {
            return this.UpdateCredential(transaction, connection, ToRecord(criteria));
        }

        /// <summary>After a row's id changed.</summary>
        public string ChangeId(SqlTransaction transaction, string oldValue, string newValue)
        {
            return this.ValidateTransaction(transaction, oldValue, newValue);
        }

        public Models.CreditCriteria Load(SqlTransaction transaction, string id)
        {
            Models2.ItemSummaryRecord record = this.GetCredential(transaction, id);
            Models.CreditCriteria criteria = new Models.CreditCriteria();
            criteria.OldValue = record.UserCreditGetID;
            criteria.NewValue = record.UserCreditGetID;
            criteria.UserID = record.UserID;
            criteria.GetTime = record.GetTime;
            criteria.UpdateType = record.UpdateType;
            return criteria;
        }

        /// <summary>The count of rows that match the condition.</summary>
        public string Count(SqlTransaction transaction, string whereClause, SqlParameter[] parameters)
        {
            return this.CountCredentialsWithParameters(transaction, whereClause, parameters);
        }

        public DataSet QueryDataSet(SqlTransaction transaction, string fields, string tables, string whereClause, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy, Level level)
        {
            return this.QueryPagedDataSetWithOptions(transaction, fields, tables, whereClause, parameters, pageSize, pageIndex, orderBy, (App.Data.LevelState)level);
        }

        public DataSet QueryDataSet(SqlTransaction transaction, string fields, string tables, string whereClause, SqlParameter[] parameters)
        {
            return this.QueryDataSetByParts(transaction, fields, tables, whereClause, parameters);
        }

        public DataSet QueryDataSet(SqlTransaction transaction, string fields, string tables, string whereClause, SqlParameter[] parameters, string orderBy)
        {
            return this.QueryDataSetWithOrder(transaction, fields, tables, whereClause, parameters, orderBy);
        }

        public DataSet QueryDataSet(SqlTransaction transaction, string commandText, SqlParameter[] parameters)
        {
            return this.QueryDataSetByCommand(transaction, commandText, parameters);
        }

        public DataSet QueryDataSetByCommand(SqlTransaction transaction, string fields, string tables, string whereClause, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy)
        {
            return this.QueryPagedDataSet(transaction, fields, tables, whereClause, parameters, pageSize, pageIndex, orderBy);
        }

        private static Models2.ItemSummaryRecord ToRecord(Models.CreditCriteria criteria)
        {
            Models2.ItemSummaryRecord record = new Models2.ItemSummaryRecord();
            record.UserCreditGetIDHide = criteria.OldValue;
            record.UserCreditGetID = criteria.NewValue;
            record.UserID = criteria.UserID;
            record.GetTime = criteria.GetTime;
            record.UpdateType = criteria.UpdateType;
            return record;
        }
    }
}
