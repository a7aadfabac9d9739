using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess2
{
    /// <summary>
    /// The rows DataAccess.DatabaseGateway3 lists (the table its own queries name, keyed by ID); NewCode is
    /// a row's id, OldCode the id it had.
    /// </summary>
    public class DatabaseHelper : DataAccess2.TableAccess
    {
        private static readonly string[] Columns = new string[] { TextCodec.DecodeBase64("SQBEAA==") };

        public DatabaseHelper()
            : base(TableOf(TextCodec.DecodeBase64("UwBOAFIAZQBsAF8AVAB5AHAAZQBkAFAAYQBwAGUAcgBVAHMAZQByACAAcgB0AHAAeQA=")), TextCodec.DecodeBase64("SQBEAA=="))
        {
        }

        /// <summary>The next sort number.</summary>
        public string GetNextSortNumber()
        {
            return this.NextValue(null, "SortNum");
        }

        /// <summary>Before adding: the id must be free.</summary>
        public string ValidateInsert(SummaryRecord record)
        {
            return this.CheckUnique(this.KeyColumn, record.NewCode, null, "编号已存在。");
        }

        /// <summary>Adds the row.</summary>
        public string Insert(SqlConnection connection, SummaryRecord record)
        {
            return this.Insert(connection, null, Columns, Values(record));
        }

        /// <summary>Before changing: the new id must be free unless it is the row's own.</summary>
        public string ValidateUpdate(SummaryRecord record)
        {
            return this.CheckUnique(this.KeyColumn, record.NewCode, record.OldCode, "编号已存在。");
        }

        /// <summary>Changes the row whose id it had.</summary>
        public string Update(SqlTransaction transaction, SummaryRecord record)
        {
            return this.Update(null, transaction, Columns, Values(record), record.OldCode);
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
        public string UpdateRecordState(SqlTransaction transaction, string id, string state)
        {
            return this.ChangeState(transaction, id, state);
        }

        /// <summary>The row; its values stay null when there is none.</summary>
        public SummaryRecord Load(string id)
        {
            return ToModel(this.LoadRow(null, id));
        }

        /// <summary>The count of rows the condition selects.</summary>
        public string Count(string where, SqlParameter[] parameters)
        {
            return this.Count(null, where, parameters);
        }

        public DataSet FillDataSet(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return Select(null, fields, tables, where, parameters);
        }

        public DataSet FillPage(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, App.Data.LevelState level)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy, level);
        }

        public DataSet FillPageOrdered(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static string[] Values(SummaryRecord record)
        {
            return new string[] { record.NewCode };
        }

        private static SummaryRecord ToModel(DataRow row)
        {
            SummaryRecord record = new SummaryRecord();
            if (row == null)
                return record;
            record.NewCode = Text(row, TextCodec.DecodeBase64("SQBEAA=="));
            record.OldCode = Text(row, TextCodec.DecodeBase64("SQBEAA=="));
            return record;
        }
    }
}
