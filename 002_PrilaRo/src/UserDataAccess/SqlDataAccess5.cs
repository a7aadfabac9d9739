using System.Data;
using System.Data.SqlClient;
using App.Data2;

namespace UserDataAccess
{
    /// <summary>
    /// The forums under the names ExamMarking.SqlDataService3 calls: DataAccess2.ForumRepository, taking its
    /// DataRequest4 (a forum's id in TargetId, the id it had in SourceId; the page reads the title, whether
    /// posts may be added (AllowPost) and whether they may be anonymous (AllowInnerShow)).
    /// </summary>
    public class SqlDataAccess5 : global::DataAccess2.ForumRepository
    {
        public string GetConnectionString()
        {
            return this.GetRawScalar();
        }

        /// <summary>Before adding.</summary>
        public string ValidateInsert(Models2.DataRequest4 request)
        {
            return this.ValidateInsert(ToRecord(request));
        }

        /// <summary>Adds the forum on the open connection.</summary>
        public string Insert(SqlConnection connection, Models2.DataRequest4 request)
        {
            return this.SaveForum(connection, ToRecord(request));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(Models2.DataRequest4 request)
        {
            return this.ValidateUpdate(ToRecord(request));
        }

        /// <summary>Changes the forum whose id was SourceId.</summary>
        public string Update(SqlTransaction transaction, Models2.DataRequest4 request)
        {
            return this.UpdateForum(transaction, ToRecord(request));
        }

        /// <summary>After a forum's id changed.</summary>
        public string ChangeId(SqlTransaction transaction, string id, string value)
        {
            return this.ChangeForumId(transaction, id, value);
        }

        /// <summary>Deletes the forum.</summary>
        public string Delete(string forumId)
        {
            return this.DeleteForum(forumId);
        }

        public string UpdateState(SqlTransaction transaction, string forumId, string stateChange)
        {
            return this.SetForumState(transaction, forumId, stateChange);
        }

        public Models.DataRequest4 Load(string forumId)
        {
            Models2.ContactRecord forum = this.FindForum(forumId);
            Models.DataRequest4 request = new Models.DataRequest4();
            request.TargetId = forum.ForumId;
            request.SourceId = forum.ForumId;
            request.Title = forum.ForumTitle;
            request.AllowPost = forum.AllowAdd;
            request.AllowInnerShow = forum.AnonymousPost;
            return request;
        }

        /// <summary>The count of forums that match the condition.</summary>
        public string Count(string condition, SqlParameter[] parameters)
        {
            return this.CountPosts(condition, parameters);
        }

        public DataSet GetDataSet(string fields, string table, string condition, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy, Level level)
        {
            return this.FetchDataSet(fields, table, condition, parameters, pageSize, pageIndex, orderBy, (App.Data.LevelState)level);
        }

        public DataSet GetDataSet(string fields, string table, string condition, SqlParameter[] parameters)
        {
            return this.FetchDataSet(fields, table, condition, parameters);
        }

        public DataSet GetDataSetFiltered(string fields, string table, string condition, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy)
        {
            return this.FetchPagedDataSet(fields, table, condition, parameters, pageSize, pageIndex, orderBy);
        }

        private static Models2.ContactRecord ToRecord(Models2.DataRequest4 request)
        {
            Models2.ContactRecord forum = new Models2.ContactRecord();
            forum.ForumId = request.TargetId;
            forum.OriginalForumId = request.SourceId;
            forum.ForumTitle = request.Title;
            forum.AllowAdd = request.AllowPost;
            forum.AnonymousPost = request.AllowInnerShow;
            return forum;
        }
    }
}
