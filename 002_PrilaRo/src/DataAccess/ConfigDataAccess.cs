using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess
{
    /// <summary>
    /// The article editors' rows DataGateway3 keeps (SNRel_ArticleEditUser, keyed by ID; DataGateway3 names
    /// no table of its own); CurrentId is a row's id, OriginalId the id it had.
    /// </summary>
    public class ConfigDataAccess : DataAccess2.TableAccess
    {
        private static readonly string[] Columns = new string[] { "ID" };

        public ConfigDataAccess()
            : base("SNRel_ArticleEditUser", "ID")
        {
        }

        /// <summary>The next sort number.</summary>
        public string GetNextSortNumber()
        {
            return this.NextValue(null, "SortNum");
        }

        /// <summary>Before adding: the id must be free.</summary>
        public string ValidateInsert(ItemHeaderRecord record)
        {
            return this.CheckUnique(this.KeyColumn, record.CurrentId, null, "编号已存在。");
        }

        /// <summary>Adds the row.</summary>
        public string Insert(SqlConnection connection, ItemHeaderRecord record)
        {
            return this.Insert(connection, null, Columns, Values(record));
        }

        /// <summary>Before changing: the new id must be free unless it is the row's own.</summary>
        public string ValidateUpdate(ItemHeaderRecord record)
        {
            return this.CheckUnique(this.KeyColumn, record.CurrentId, record.OriginalId, "编号已存在。");
        }

        /// <summary>Changes the row whose id it had.</summary>
        public string Update(SqlTransaction transaction, ItemHeaderRecord record)
        {
            return this.Update(null, transaction, Columns, Values(record), record.OriginalId);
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

        /// <summary>The row; its values stay null when there is none.</summary>
        public ItemHeaderRecord Load(string id)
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

        public DataSet GetDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, App.Data.LevelState level)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy, level);
        }

        public DataSet GetPagedDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static string[] Values(ItemHeaderRecord record)
        {
            return new string[] { record.CurrentId };
        }

        private static ItemHeaderRecord ToModel(DataRow row)
        {
            ItemHeaderRecord record = new ItemHeaderRecord();
            if (row == null)
                return record;
            record.CurrentId = Text(row, "ID");
            record.OriginalId = Text(row, "ID");
            return record;
        }
    }
}
