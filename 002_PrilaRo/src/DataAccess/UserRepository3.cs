using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess
{
    /// <summary>
    /// The rows SqlGateway2 keeps (the table its own queries name, keyed by ID); CurrentKey is a row's id,
    /// OriginalKey the id it had.
    /// </summary>
    public class UserRepository3 : DataAccess2.TableAccess
    {
        private static readonly string[] Columns = new string[] { TextCodec.Decode("SQBEAA==") };

        public UserRepository3()
            : base(TableOf(TextCodec.Decode("UwBOAFIAZQBsAF8AVQBzAGUAcgBJAG4ASgBvAGIAIAByAHUAagA=")), TextCodec.Decode("SQBEAA=="))
        {
        }

        /// <summary>The next sort number.</summary>
        public string GetNextSortNumber()
        {
            return this.NextValue(null, "SortNum");
        }

        /// <summary>Before adding: the id must be free.</summary>
        public string ValidateInsert(ContactTriple record)
        {
            return this.CheckUnique(this.KeyColumn, record.CurrentKey, null, "编号已存在。");
        }

        /// <summary>Adds the row.</summary>
        public string InsertUser(SqlConnection connection, ContactTriple record)
        {
            return this.Insert(connection, null, Columns, Values(record));
        }

        /// <summary>Before changing: the new id must be free unless it is the row's own.</summary>
        public string ValidateUpdate(ContactTriple record)
        {
            return this.CheckUnique(this.KeyColumn, record.CurrentKey, record.OriginalKey, "编号已存在。");
        }

        /// <summary>Changes the row whose id it had.</summary>
        public string UpdateUser(SqlTransaction transaction, ContactTriple record)
        {
            return this.Update(null, transaction, Columns, Values(record), record.OriginalKey);
        }

        /// <summary>After an id changed: no other table keeps this id, so nothing follows.</summary>
        public string ChangeId(SqlTransaction transaction, string id, string value)
        {
            return "";
        }

        /// <summary>Deletes the row.</summary>
        public string DeleteUserInTransaction(string id)
        {
            return this.DeleteInTransaction(id);
        }

        /// <summary>Adds the change to the row's state flags.</summary>
        public string UpdateUserState(SqlTransaction transaction, string id, string state)
        {
            return this.ChangeState(transaction, id, state);
        }

        /// <summary>The row; its values stay null when there is none.</summary>
        public ContactTriple GetUser(string id)
        {
            return ToModel(this.LoadRow(null, id));
        }

        /// <summary>The count of rows the condition selects.</summary>
        public string CountUsers(string where, SqlParameter[] parameters)
        {
            return this.Count(null, where, parameters);
        }

        public DataSet GetUserDataSet(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return Select(null, fields, tables, where, parameters);
        }

        public DataSet GetUserDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, App.Data.LevelState level)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy, level);
        }

        public DataSet GetPagedUsers(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static string[] Values(ContactTriple record)
        {
            return new string[] { record.CurrentKey };
        }

        private static ContactTriple ToModel(DataRow row)
        {
            ContactTriple record = new ContactTriple();
            if (row == null)
                return record;
            record.CurrentKey = Text(row, TextCodec.Decode("SQBEAA=="));
            record.OriginalKey = Text(row, TextCodec.Decode("SQBEAA=="));
            return record;
        }
    }
}
