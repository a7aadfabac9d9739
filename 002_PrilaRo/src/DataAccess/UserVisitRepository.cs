using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess
{
    /// <summary>
    /// The pages the users visited, as SessionHolder keeps them (the table its own queries name, keyed by
    /// UserVisitPageID); a row holds the user's code, the page, the visit times and count and the IP; KeyID
    /// is a row's id, OldName the id it had.
    /// </summary>
    public class UserVisitRepository : DataAccess2.TableAccess
    {
        private static readonly string[] Columns = new string[] { TextCodec.DecodeBase64("VQBzAGUAcgBWAGkAcwBpAHQAUABhAGcAZQBJAEQA"), "UserCode", "PageName", "InTime", "LastTime", "RequestCount", "VisitIP" };

        public UserVisitRepository()
            : base(TableOf(TextCodec.DecodeBase64("UwBOAEwAXwBVAHMAZQByAFYAaQBzAGkAdABQAGEAZwBlACAAbAB1AHYAcAA=")), TextCodec.DecodeBase64("VQBzAGUAcgBWAGkAcwBpAHQAUABhAGcAZQBJAEQA"))
        {
        }

        /// <summary>The next id.</summary>
        public string GetNextVisitPageId(SqlTransaction transaction)
        {
            return this.NextValue(transaction, this.KeyColumn);
        }

        /// <summary>Adds the row.</summary>
        public string SaveUserVisitPage(SqlTransaction transaction, SqlConnection connection, ContactRecord2 record)
        {
            return this.Insert(connection, transaction, Columns, Values(record));
        }

        /// <summary>Before changing: the new id must be free unless it is the row's own.</summary>
        public string ValidateUpdate(SqlTransaction transaction, ContactRecord2 record)
        {
            return this.CheckUnique(this.KeyColumn, record.KeyID, record.OldName, "编号已存在。");
        }

        /// <summary>Changes the row whose id it had.</summary>
        public string UpdateUserVisitPage(SqlTransaction transaction, SqlConnection connection, ContactRecord2 record)
        {
            return this.Update(connection, transaction, Columns, Values(record), record.OldName);
        }

        /// <summary>After an id changed: no other table keeps this id, so nothing follows.</summary>
        public string ChangeId(SqlTransaction transaction, string id, string value)
        {
            return "";
        }

        /// <summary>Deletes the row.</summary>
        public string RemoveUserVisitPage(string id)
        {
            return this.DeleteInTransaction(id);
        }

        /// <summary>The row; its values stay null when there is none.</summary>
        public ContactRecord2 GetUserVisitPage(SqlTransaction transaction, string id)
        {
            return ToModel(this.LoadRow(transaction, id));
        }

        /// <summary>The count of rows the condition selects.</summary>
        public string CountUserVisitPages(SqlTransaction transaction, string where, SqlParameter[] parameters)
        {
            return this.Count(transaction, where, parameters);
        }

        public DataSet FetchUserVisitPageData(SqlTransaction transaction, string sql, SqlParameter[] parameters)
        {
            return SelectText(transaction, sql, parameters);
        }

        public DataSet FetchUserVisitPageData(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters)
        {
            return Select(transaction, fields, tables, where, parameters);
        }

        public DataSet FetchUserVisitPageData(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, App.Data.LevelState level)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy, level);
        }

        public DataSet FetchUserVisitPageData(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters, string orderBy)
        {
            return SelectText(transaction, "select " + fields + " from " + tables + Where(where) + (string.IsNullOrEmpty(orderBy) ? "" : " order by " + orderBy), parameters);
        }

        public DataSet FetchPagedUserVisitPages(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        /// <summary>Adds the change to the row's state flags.</summary>
        public string UpdateUserVisitPageState(SqlTransaction transaction, string id, string state)
        {
            return this.ChangeState(transaction, id, state);
        }

        private static string[] Values(ContactRecord2 record)
        {
            return new string[] { record.KeyID, record.UserCode, record.PageName, record.InTime, record.LastTime, record.RequestCount, record.VisitIP };
        }

        private static ContactRecord2 ToModel(DataRow row)
        {
            ContactRecord2 record = new ContactRecord2();
            if (row == null)
                return record;
            record.KeyID = Text(row, TextCodec.DecodeBase64("VQBzAGUAcgBWAGkAcwBpAHQAUABhAGcAZQBJAEQA"));
            record.OldName = Text(row, TextCodec.DecodeBase64("VQBzAGUAcgBWAGkAcwBpAHQAUABhAGcAZQBJAEQA"));
            record.UserCode = Text(row, "UserCode");
            record.PageName = Text(row, "PageName");
            record.InTime = Text(row, "InTime");
            record.LastTime = Text(row, "LastTime");
            record.RequestCount = Text(row, "RequestCount");
            record.VisitIP = Text(row, "VisitIP");
            return record;
        }
    }
}
