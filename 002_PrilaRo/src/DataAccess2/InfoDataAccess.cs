using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess2
{
    /// <summary>
    /// The remote teaching information repository under the name DataAccess.DataService2 gives it:
    /// UserDataAccess.SqlAccessor, with the members DataService2 calls, which take its TextSeptet (NewCode is
    /// the information's id, OldCode the id it had, CourseID its remote teaching).
    /// </summary>
    public class InfoDataAccess : global::UserDataAccess.SqlAccessor
    {
        public string ReadNextKey(SqlTransaction transaction)
        {
            return this.ExecuteScalarText(transaction);
        }

        /// <summary>Before adding.</summary>
        public string ValidateInsert(SqlTransaction transaction, TextSeptet info)
        {
            return this.ValidateInsertKey(transaction, ToInfo(info));
        }

        /// <summary>Adds the information.</summary>
        public string Insert(SqlTransaction transaction, SqlConnection connection, TextSeptet info)
        {
            return this.SaveInfo(transaction, connection, ToInfo(info));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(SqlTransaction transaction, TextSeptet info)
        {
            return this.ValidateUpdateKey(transaction, ToInfo(info));
        }

        /// <summary>Changes the information whose id was OldCode.</summary>
        public string UpdateInfo(SqlTransaction transaction, SqlConnection connection, TextSeptet info)
        {
            return this.UpdateInfo(transaction, connection, ToInfo(info));
        }

        public string AdjustState(SqlTransaction transaction, string id, string state)
        {
            return this.UpdateState(transaction, id, state);
        }

        public new TextSeptet LoadInfo(SqlTransaction transaction, string id)
        {
            QueryRequest14 record = base.LoadInfo(transaction, id);
            TextSeptet info = new TextSeptet();
            info.NewCode = record.ExamID;
            info.OldCode = record.ExamID;
            info.CourseID = record.RemoteTeachingID;
            info.InfoTitle = record.InfoTitle;
            info.InfoType = record.InfoType;
            info.InfoContent = record.InfoContent;
            return info;
        }

        public string Count(SqlTransaction transaction, string where, SqlParameter[] parameters)
        {
            return this.CountRecords(transaction, where, parameters);
        }

        public DataSet FetchPagedDataSet(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy, App.Data.LevelState level)
        {
            return this.QueryDataSetPagedWithSort(transaction, fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data2.Level)level);
        }

        public DataSet FetchDataSetFiltered(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters)
        {
            return this.QueryDataSet(transaction, fields, tables, where, parameters);
        }

        public DataSet FetchDataSetWithOrder(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters, string orderBy)
        {
            return this.QueryDataSetWithOrder(transaction, fields, tables, where, parameters, orderBy);
        }

        public DataSet FetchDataSet(SqlTransaction transaction, string sql, SqlParameter[] parameters)
        {
            return this.QueryDataSet(transaction, sql, parameters);
        }

        public DataSet FetchDataSetPaged(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy)
        {
            return this.QueryDataSetPagedByText(transaction, fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static QueryRequest14 ToInfo(TextSeptet info)
        {
            QueryRequest14 record = new QueryRequest14();
            record.ExamID = info.NewCode;
            record.RemoteTeachInfoHide = info.OldCode;
            record.RemoteTeachingID = info.CourseID;
            record.InfoTitle = info.InfoTitle;
            record.InfoType = info.InfoType;
            record.InfoContent = info.InfoContent;
            return record;
        }
    }
}
