using System.Data;
using System.Data.SqlClient;
using App.Data2;

namespace UserDataAccess
{
    /// <summary>
    /// The replies under the names ExamMarking.ReplyRepository calls: DataAccess.ReplyDataAccess, taking its
    /// ReplyInfo (a reply's id in SourceId, the id it had in TargetId).
    /// </summary>
    public class SqlDataStore : global::DataAccess.ReplyDataAccess
    {
        /// <summary>Before adding.</summary>
        public string ValidateInsert(Models.ReplyInfo reply)
        {
            return this.ValidateInsert(ToRow(reply));
        }

        /// <summary>Adds the reply on the open connection.</summary>
        public string Insert(SqlConnection connection, Models.ReplyInfo reply)
        {
            return this.InsertReply(connection, ToRow(reply));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(Models.ReplyInfo reply)
        {
            return this.ValidateUpdate(ToRow(reply));
        }

        /// <summary>Changes the reply whose id was TargetId.</summary>
        public string Update(SqlTransaction transaction, Models.ReplyInfo reply)
        {
            return this.UpdateReply(transaction, ToRow(reply));
        }

        /// <summary>Deletes the reply.</summary>
        public string Delete(string id)
        {
            return this.DeleteReply(id);
        }

        public string UpdateState(SqlTransaction transaction, string id, string state)
        {
            return this.ChangeReplyState(transaction, id, state);
        }

        public Models.ReplyInfo Load(string id)
        {
            Models2.DetailRow row = this.GetReplyById(id);
            Models.ReplyInfo reply = new Models.ReplyInfo();
            reply.SourceId = row.Id;
            reply.TargetId = row.OriginalId;
            return reply;
        }

        /// <summary>The count of replies that match the condition.</summary>
        public string Count(string where, SqlParameter[] parameters)
        {
            return this.CountReplies(where, parameters);
        }

        public DataSet Select(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, Level level)
        {
            return this.FillReplyPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data.LevelState)level);
        }

        public DataSet Select(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return this.FillReplyFiltered(fields, tables, where, parameters);
        }

        public DataSet Search(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return this.FillReplyPageAsText(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static Models2.DetailRow ToRow(Models.ReplyInfo reply)
        {
            Models2.DetailRow row = new Models2.DetailRow();
            row.Id = reply.SourceId;
            row.OriginalId = reply.TargetId;
            return row;
        }
    }
}
