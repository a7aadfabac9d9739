using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess
{
    /// <summary>
    /// The replies SqlDataAccess keeps (the table its own queries name, keyed by ID); Id is a reply's id,
    /// OriginalId the id it had.
    /// </summary>
    public class ReplyDataAccess : DataAccess2.TableAccess
    {
        private static readonly string[] Columns = new string[] { TextCodec.DecodeBase64("SQBEAA==") };

        public ReplyDataAccess()
            : base(TableOf(TextCodec.DecodeBase64("UwBOAEkAXwBOAGUAdwBzAFIAZQBwAGwAeQAgAG4AcgA=")), TextCodec.DecodeBase64("SQBEAA=="))
        {
        }

        /// <summary>The next sort number.</summary>
        public string GetNextSortNumber()
        {
            return this.NextValue(null, "SortNum");
        }

        /// <summary>Before adding: the id must be free.</summary>
        public string ValidateInsert(DetailRow record)
        {
            return this.CheckUnique(this.KeyColumn, record.Id, null, "编号已存在。");
        }

        /// <summary>Adds the row.</summary>
        public string InsertReply(SqlConnection connection, DetailRow record)
        {
            return this.Insert(connection, null, Columns, Values(record));
        }

        /// <summary>Before changing: the new id must be free unless it is the row's own.</summary>
        public string ValidateUpdate(DetailRow record)
        {
            return this.CheckUnique(this.KeyColumn, record.Id, record.OriginalId, "编号已存在。");
        }

        /// <summary>Changes the row whose id it had.</summary>
        public string UpdateReply(SqlTransaction transaction, DetailRow record)
        {
            return this.Update(null, transaction, Columns, Values(record), record.OriginalId);
        }

        /// <summary>After an id changed: no other table keeps this id, so nothing follows.</summary>
        public string ChangeId(SqlTransaction transaction, string id, string value)
        {
            return "";
        }

        /// <summary>Deletes the row.</summary>
        public string DeleteReply(string id)
        {
            return this.DeleteInTransaction(id);
        }

        /// <summary>Adds the change to the row's state flags.</summary>
        public string ChangeReplyState(SqlTransaction transaction, string id, string state)
        {
            return this.ChangeState(transaction, id, state);
        }

        /// <summary>The row; its values stay null when there is none.</summary>
        public DetailRow GetReplyById(string id)
        {
            return ToModel(this.LoadRow(null, id));
        }

        /// <summary>The count of rows the condition selects.</summary>
        public string CountReplies(string where, SqlParameter[] parameters)
        {
            return this.Count(null, where, parameters);
        }

        public DataSet FillReplyFiltered(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return Select(null, fields, tables, where, parameters);
        }

        public DataSet FillReplyPage(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, App.Data.LevelState level)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy, level);
        }

        public DataSet FillReplyPageAsText(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static string[] Values(DetailRow record)
        {
            return new string[] { record.Id };
        }

        private static DetailRow ToModel(DataRow row)
        {
            DetailRow record = new DetailRow();
            if (row == null)
                return record;
            record.Id = Text(row, TextCodec.DecodeBase64("SQBEAA=="));
            record.OriginalId = Text(row, TextCodec.DecodeBase64("SQBEAA=="));
            return record;
        }
    }
}
