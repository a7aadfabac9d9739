using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess
{
    /// <summary>
    /// The rows UserManager keeps (the table its own queries name, keyed by ID); Id is a row's id,
    /// OriginalId the id it had.
    /// </summary>
    public class RecordRepository : DataAccess2.TableAccess
    {
        private static readonly string[] Columns = new string[] { TextCodec.Decode("SQBEAA==") };

        public RecordRepository()
            : base(TableOf(TextCodec.Decode("UwBOAFIAZQBsAF8AVABlAGEAYwBoAFQAeQBwAGUAVgBpAGUAdwBVAHMAZQByACAAcgB0AHYA")), TextCodec.Decode("SQBEAA=="))
        {
        }

        /// <summary>The next sort number.</summary>
        public string RunEmptyScalar()
        {
            return this.NextValue(null, "SortNum");
        }

        /// <summary>Before adding: the id must be free.</summary>
        public string CheckIdUnused(RecordInfo record)
        {
            return this.CheckUnique(this.KeyColumn, record.Id, null, "编号已存在。");
        }

        /// <summary>Adds the row.</summary>
        public string SaveRecord(SqlConnection connection, RecordInfo record)
        {
            return this.Insert(connection, null, Columns, Values(record));
        }

        /// <summary>Before changing: the new id must be free unless it is the row's own.</summary>
        public string ValidateUniqueKeys(RecordInfo record)
        {
            return this.CheckUnique(this.KeyColumn, record.Id, record.OriginalId, "编号已存在。");
        }

        /// <summary>Changes the row whose id it had.</summary>
        public string UpdateRecord(SqlTransaction transaction, RecordInfo record)
        {
            return this.Update(null, transaction, Columns, Values(record), record.OriginalId);
        }

        /// <summary>After an id changed: no other table keeps this id, so nothing follows.</summary>
        public string ValidateSlot(SqlTransaction transaction, string id, string value)
        {
            return "";
        }

        /// <summary>Deletes the row.</summary>
        public string DeleteRecord(string id)
        {
            return this.DeleteInTransaction(id);
        }

        /// <summary>The row; its values stay null when there is none.</summary>
        public RecordInfo LoadRecord(string id)
        {
            return ToModel(this.LoadRow(null, id));
        }

        /// <summary>The count of rows the condition selects.</summary>
        public string CountRecords(string where, SqlParameter[] parameters)
        {
            return this.Count(null, where, parameters);
        }

        public DataSet QueryDataSet(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return Select(null, fields, tables, where, parameters);
        }

        public DataSet QueryDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, App.Data.LevelState level)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy, level);
        }

        public DataSet QueryPagedDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static string[] Values(RecordInfo record)
        {
            return new string[] { record.Id };
        }

        private static RecordInfo ToModel(DataRow row)
        {
            RecordInfo record = new RecordInfo();
            if (row == null)
                return record;
            record.Id = Text(row, TextCodec.Decode("SQBEAA=="));
            record.OriginalId = Text(row, TextCodec.Decode("SQBEAA=="));
            return record;
        }
    }
}
