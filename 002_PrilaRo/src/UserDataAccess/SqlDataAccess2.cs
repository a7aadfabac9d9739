using System.Data;
using System.Data.SqlClient;
using App.Data2;

namespace UserDataAccess
{
    /// <summary>
    /// The teach lists under the names ExamMarking.RecordGateway calls: DataAccess2.TeachListRepository, taking
    /// its QueryRequest12. The page names the list's id TeachListID, the id it had TeachListKey and the sort
    /// number SortNum; RecordGateway names them SourceTable, TargetTable and ItemId, and the owner OwnerCode.
    /// </summary>
    public class SqlDataAccess2 : global::DataAccess2.TeachListRepository
    {
        public string GetConnectionString()
        {
            return this.RunTextQuery();
        }

        /// <summary>The next sort number.</summary>
        public string GetNextSortNumber()
        {
            return this.ReadNextSortValue();
        }

        /// <summary>Before adding.</summary>
        public string ValidateInsert(Models.QueryRequest12 request)
        {
            return this.ValidateInsert(ToRecord(request));
        }

        /// <summary>Adds the teach list on the open connection.</summary>
        public string Insert(SqlConnection connection, Models.QueryRequest12 request)
        {
            return this.SaveTeachList(connection, ToRecord(request));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(Models.QueryRequest12 request)
        {
            return this.ValidateUpdate(ToRecord(request));
        }

        /// <summary>Changes the teach list whose id was TeachListKey.</summary>
        public string Update(SqlTransaction transaction, Models.QueryRequest12 request)
        {
            return this.Update(transaction, ToRecord(request));
        }

        /// <summary>After a teach list's id changed: its contents follow.</summary>
        public string ChangeId(SqlTransaction transaction, string teachListId, string teachListIdHide)
        {
            return this.UpdateTeachListContent(transaction, teachListId, teachListIdHide);
        }

        /// <summary>Deletes the teach list.</summary>
        public string Delete(string teachListId)
        {
            return this.DeleteTeachList(teachListId);
        }

        public Models.QueryRequest12 LoadRecord(string teachListId)
        {
            Models2.ProfileRecord2 record = this.GetTeachList(teachListId);
            Models.QueryRequest12 request = new Models.QueryRequest12();
            request.TeachListID = record.TeachListId;
            request.TeachListKey = record.TeachListId;
            request.TeachTypeID = record.TeachTypeId;
            request.TeachCode = record.TeachCode;
            request.TeachName = record.TeachName;
            request.PreparedUnit = record.PreparedUnit;
            request.Author = record.Author;
            request.KeyWord = record.KeyWord;
            request.Content = record.Content;
            request.Memo = record.Memo;
            request.Officer = record.Officer;
            request.EditorUnit = record.Editor;
            request.PreparedDate = record.PreparedDate;
            request.PageCount = record.PageCount;
            request.WordCount = record.WordCount;
            request.ViewCount = record.ViewCount;
            request.SortNum = record.SortNum;
            request.PageImage = record.PageImage;
            request.OwnerCode = record.UserId;
            return request;
        }

        /// <summary>The count of teach lists that match the condition.</summary>
        public string Count(string where, SqlParameter[] parameters)
        {
            return this.CountTeachLists(where, parameters);
        }

        public DataSet Query(string fields, string tables, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy, Level level)
        {
            return this.GetTeachListDataSet(fields, tables, where, parameters, pageSize, pageIndex, orderBy, (App.Data.LevelState)level);
        }

        public DataSet Query(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return this.GetTeachListDataSet(fields, tables, where, parameters);
        }

        public DataSet QueryPaged(string fields, string tables, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy)
        {
            return this.GetTeachListDataSetOrdered(fields, tables, where, parameters, pageSize, pageIndex, orderBy);
        }

        private static Models2.ProfileRecord2 ToRecord(Models.QueryRequest12 request)
        {
            Models2.ProfileRecord2 record = new Models2.ProfileRecord2();
            record.TeachListId = request.TeachListID ?? request.SourceTable;
            record.TeachListIdHide = request.TeachListKey ?? request.TargetTable;
            record.SortNum = request.SortNum ?? request.ItemId;
            record.UserId = request.OwnerCode;
            record.TeachTypeId = request.TeachTypeID;
            record.TeachCode = request.TeachCode;
            record.TeachName = request.TeachName;
            record.PreparedUnit = request.PreparedUnit;
            record.Author = request.Author;
            record.KeyWord = request.KeyWord;
            record.Content = request.Content;
            record.Memo = request.Memo;
            record.Officer = request.Officer;
            record.Editor = request.EditorUnit;
            record.PreparedDate = request.PreparedDate;
            record.PageCount = request.PageCount;
            record.WordCount = request.WordCount;
            record.ViewCount = request.ViewCount;
            record.PageImage = request.PageImage;
            return record;
        }
    }
}
