using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess2
{
    /// <summary>
    /// The member levels DataAccess.MemberLevelService keeps (the table its own queries name, keyed by its
    /// MemberLevelID); NewKey is a level's id, OriginalKey the id it had.
    /// </summary>
    public class MemberLevelRepository : DataAccess2.TableAccess
    {
        private static readonly string[] Columns = new string[] { TextCodec.DecodeBase64("TQBlAG0AYgBlAHIATABlAHYAZQBsAEkARAA=") };

        public MemberLevelRepository()
            : base(TableOf(TextCodec.DecodeBase64("UwBOAEQAXwBNAGUAbQBiAGUAcgBMAGUAdgBlAGwAIABtAGwA")), TextCodec.DecodeBase64("TQBlAG0AYgBlAHIATABlAHYAZQBsAEkARAA="))
        {
        }

        /// <summary>The next id.</summary>
        public string GetNewId()
        {
            return this.NextValue(null, this.KeyColumn);
        }

        /// <summary>Before adding: the id must be free.</summary>
        public string ValidateInsert(CodeEntry record)
        {
            return this.CheckUnique(this.KeyColumn, record.NewKey, null, "编号已存在。");
        }

        /// <summary>Adds the row.</summary>
        public string Insert(SqlConnection connection, CodeEntry record)
        {
            return this.Insert(connection, null, Columns, Values(record));
        }

        /// <summary>Before changing: the new id must be free unless it is the row's own.</summary>
        public string ValidateUpdate(CodeEntry record)
        {
            return this.CheckUnique(this.KeyColumn, record.NewKey, record.OriginalKey, "编号已存在。");
        }

        /// <summary>Changes the row whose id it had.</summary>
        public string Update(SqlTransaction transaction, CodeEntry record)
        {
            return this.Update(null, transaction, Columns, Values(record), record.OriginalKey);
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
        public CodeEntry Load(string id)
        {
            return ToModel(this.LoadRow(null, id));
        }

        /// <summary>The count of rows the condition selects.</summary>
        public string Count(string where, SqlParameter[] parameters)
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

        private static string[] Values(CodeEntry record)
        {
            return new string[] { record.NewKey };
        }

        private static CodeEntry ToModel(DataRow row)
        {
            CodeEntry record = new CodeEntry();
            if (row == null)
                return record;
            record.NewKey = Text(row, TextCodec.DecodeBase64("TQBlAG0AYgBlAHIATABlAHYAZQBsAEkARAA="));
            record.OriginalKey = Text(row, TextCodec.DecodeBase64("TQBlAG0AYgBlAHIATABlAHYAZQBsAEkARAA="));
            return record;
        }
    }
}
