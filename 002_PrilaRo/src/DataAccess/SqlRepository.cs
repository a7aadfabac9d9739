using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess
{
    /// <summary>
    /// The remote teaching repository under the name RemoteTeachingService gives it:
    /// UserDataAccess.ReportStore2, with the members RemoteTeachingService calls, which take its
    /// ServerProfile (its id is RemoteTeachingId, or CourseID as the page sets it).
    /// </summary>
    public class SqlRepository : global::UserDataAccess.ReportStore2
    {
        public string GetScalar(SqlTransaction transaction)
        {
            return this.RunScalarQuery(transaction);
        }

        /// <summary>Before adding.</summary>
        public string ValidateInsert(SqlTransaction transaction, ServerProfile info)
        {
            return this.ValidateRecord(transaction, ToInfo(info));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(SqlTransaction transaction, ServerProfile info)
        {
            return this.ValidateRecordUpdate(transaction, ToInfo(info));
        }

        /// <summary>Adds the remote teaching; returns its id or the message.</summary>
        public string Insert(SqlTransaction transaction, SqlConnection connection, ServerProfile info)
        {
            return this.SaveRecord(transaction, connection, ToInfo(info));
        }

        /// <summary>Changes the remote teaching whose id was OriginalRemoteTeachingId.</summary>
        public string Update(SqlTransaction transaction, SqlConnection connection, ServerProfile info)
        {
            return this.UpdateRecord(transaction, connection, ToInfo(info));
        }

        /// <summary>Replaces the information items of previousId by items.</summary>
        public string SaveEntries(SqlTransaction transaction, string remoteTeachingId, TextSeptet[] items, string previousId)
        {
            QueryRequest14[] infos = new QueryRequest14[items == null ? 0 : items.Length];
            for (int i = 0; i < infos.Length; i++)
            {
                infos[i] = new QueryRequest14();
                infos[i].InfoTitle = items[i].InfoTitle;
                infos[i].InfoType = items[i].InfoType;
                infos[i].InfoContent = items[i].InfoContent;
            }
            return this.SaveRecordBatch(transaction, remoteTeachingId, infos, previousId);
        }

        public string UpdateId(SqlTransaction transaction, string remoteTeachingId, string previousId)
        {
            return this.UpdateRecordIdentifier(transaction, remoteTeachingId, previousId);
        }

        public new ServerProfile LoadRecord(SqlTransaction transaction, string remoteTeachingId)
        {
            RemoteTeachingInfo record = base.LoadRecord(transaction, remoteTeachingId);
            ServerProfile info = new ServerProfile();
            info.RemoteTeachingId = record.RemoteTeachingID;
            info.OriginalRemoteTeachingId = record.RemoteTeachingID;
            info.CourseID = record.RemoteTeachingID;
            info.UserID = record.UserID;
            info.LogoUrl = record.LogoUrl;
            info.Title = record.Title;
            info.RoomName = record.RoomName;
            info.ServerUrl = record.ServerUrl;
            info.ServerPwd = record.ServerPwd;
            info.ParaValue = record.ParaValue;
            info.AllowIP = record.AllowIP;
            info.ForbidIP = record.ForbidIP;
            info.TimeLength = record.TimeLength;
            info.PeriodStart = record.PeriodStart;
            info.PeriodEnd = record.PeriodEnd;
            info.CostNetMoney = record.CostNetMoney;
            info.CreditGet = record.CreditGet;
            info.TeachUsers = record.TeachUsers;
            return info;
        }

        public DataSet Query(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters)
        {
            return this.FillDataSet(transaction, fields, tables, where, parameters);
        }

        public DataSet Query(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy, App.Data.LevelState level)
        {
            return this.FillPagedDataSet(transaction, fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data2.Level)level);
        }

        public DataSet Query(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters, string orderBy)
        {
            return this.FillDataSetWithOrder(transaction, fields, tables, where, parameters, orderBy);
        }

        public DataSet Query(SqlTransaction transaction, string sql, SqlParameter[] parameters)
        {
            return this.FillDataSet(transaction, sql, parameters);
        }

        public DataSet QueryRange(SqlTransaction transaction, string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy)
        {
            return this.FillPagedDataSetByCommand(transaction, fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static RemoteTeachingInfo ToInfo(ServerProfile info)
        {
            RemoteTeachingInfo record = new RemoteTeachingInfo();
            record.RemoteTeachingID = info.RemoteTeachingId ?? info.CourseID;
            record.RemoteTeachingIDHide = info.OriginalRemoteTeachingId ?? info.OriginalCourseID;
            record.UserID = info.UserID;
            record.LogoUrl = info.LogoUrl;
            record.Title = info.Title;
            record.RoomName = info.RoomName;
            record.ServerUrl = info.ServerUrl;
            record.ServerPwd = info.ServerPwd;
            record.ParaValue = info.ParaValue;
            record.AllowIP = info.AllowIP;
            record.ForbidIP = info.ForbidIP;
            record.TimeLength = info.TimeLength;
            record.PeriodStart = info.PeriodStart;
            record.PeriodEnd = info.PeriodEnd;
            record.CostNetMoney = info.CostNetMoney;
            record.CreditGet = info.CreditGet;
            record.TeachUsers = info.TeachUsers;
            record.EditTime = info.SaveTime;
            record.RandomString = info.AccessKey;
            return record;
        }
    }
}
