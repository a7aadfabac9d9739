using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess
{
    /// <summary>
    /// The repository of the file box users' relation under the name DataGateway5 gives it:
    /// UserDataAccess.SqlStore, with the members DataGateway5 calls, which take its ItemRecord (Name is the
    /// row's id, OriginalName the id it had, OrganizationId the file box).
    /// </summary>
    public class FileBoxRepository2 : global::UserDataAccess.SqlStore
    {
        public string GetLatestArticleId()
        {
            return this.GetDefaultScalarText();
        }

        /// <summary>Before adding.</summary>
        public string ValidateInsert(ItemRecord record)
        {
            return this.CheckRecordExists(ToRequest(record));
        }

        /// <summary>Adds the row.</summary>
        public string Insert(SqlConnection connection, ItemRecord record)
        {
            return this.SaveRecord(connection, ToRequest(record));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(ItemRecord record)
        {
            return this.CheckDuplicateRecord(ToRequest(record));
        }

        /// <summary>Changes the row whose id was OriginalName.</summary>
        public string Update(SqlTransaction transaction, ItemRecord record)
        {
            return this.UpdateRecord(transaction, ToRequest(record));
        }

        /// <summary>Deletes the row.</summary>
        public string Delete(string id)
        {
            return this.DeleteRecord(id);
        }

        public ItemRecord Load(string id)
        {
            QueryRequest2 request = this.LoadRecord(id);
            ItemRecord record = new ItemRecord();
            record.Name = request.Id;
            record.OriginalName = request.Id;
            record.OrganizationId = request.FileBoxId;
            return record;
        }

        public string Count(string where, SqlParameter[] parameters)
        {
            return this.CountRecords(where, parameters);
        }

        public DataSet LoadFileBoxDataSet(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return this.FillDataSet(fields, tables, where, parameters);
        }

        public DataSet LoadFileBoxDataSet(string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy, App.Data.LevelState level)
        {
            return this.FillDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data2.Level)level);
        }

        public DataSet LoadFileBoxPage(string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy)
        {
            return this.FillPagedDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static QueryRequest2 ToRequest(ItemRecord record)
        {
            QueryRequest2 request = new QueryRequest2();
            request.Id = record.Name;
            request.IdHide = record.OriginalName;
            request.FileBoxId = record.OrganizationId;
            return request;
        }
    }
}
