using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess2
{
    /// <summary>
    /// The rows DataAccess.SqlDataService2 lists (the table its own queries name, keyed by ID); Name is a
    /// row's id, OriginalName the id it had.
    /// </summary>
    public class SubjectUserDao : DataAccess2.TableAccess
    {
        private static readonly string[] Columns = new string[] { TextCodec.DecodeBase64("SQBEAA==") };

        public SubjectUserDao()
            : base(TableOf(TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AUwB1AGIAagBlAGMAdABFAGQAaQB0AFUAcwBlAHIAIAByAHMAZQA=")), TextCodec.DecodeBase64("SQBEAA=="))
        {
        }

        /// <summary>The next sort number.</summary>
        public string GetNextSortNumber()
        {
            return this.NextValue(null, "SortNum");
        }

        /// <summary>Before adding: the id must be free.</summary>
        public string ValidateInsert(AddressTriple record)
        {
            return this.CheckUnique(this.KeyColumn, record.Name, null, "编号已存在。");
        }

        /// <summary>Adds the row.</summary>
        public string Insert(SqlConnection connection, AddressTriple record)
        {
            return this.Insert(connection, null, Columns, Values(record));
        }

        /// <summary>Before changing: the new id must be free unless it is the row's own.</summary>
        public string ValidateUpdate(AddressTriple record)
        {
            return this.CheckUnique(this.KeyColumn, record.Name, record.OriginalName, "编号已存在。");
        }

        /// <summary>Changes the row whose id it had.</summary>
        public string Update(SqlTransaction transaction, AddressTriple record)
        {
            return this.Update(null, transaction, Columns, Values(record), record.OriginalName);
        }

        /// <summary>After an id changed: no other table keeps this id, so nothing follows.</summary>
        public string ChangeId(SqlTransaction transaction, string id, string value)
        {
            return "";
        }

        /// <summary>Deletes the row.</summary>
        public string Delete(string id)
        {
            return this.DeleteInTransaction(id);
        }

        /// <summary>Adds the change to the row's state flags.</summary>
        public string UpdateState(SqlTransaction transaction, string id, string state)
        {
            return this.ChangeState(transaction, id, state);
        }

        /// <summary>The row; its values stay null when there is none.</summary>
        public AddressTriple Load(string id)
        {
            return ToModel(this.LoadRow(null, id));
        }

        /// <summary>The count of rows the condition selects.</summary>
        public string Count(string where, SqlParameter[] parameters)
        {
            return this.Count(null, where, parameters);
        }

        public DataSet GetDataSet(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return Select(null, fields, tables, where, parameters);
        }

        public DataSet GetPagedDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, App.Data.LevelState level)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy, level);
        }

        public DataSet GetPagedDataSetBuilt(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static string[] Values(AddressTriple record)
        {
            return new string[] { record.Name };
        }

        private static AddressTriple ToModel(DataRow row)
        {
            AddressTriple record = new AddressTriple();
            if (row == null)
                return record;
            record.Name = Text(row, TextCodec.DecodeBase64("SQBEAA=="));
            record.OriginalName = Text(row, TextCodec.DecodeBase64("SQBEAA=="));
            return record;
        }
    }
}
