using System.Data;
using System.Data.SqlClient;
using App.Data2;

namespace UserDataAccess
{
    /// <summary>
    /// The subjects under the names ExamMarking.SqlDataAccess calls: DataAccess2.SubjectRepository, taking
    /// its SubjectNameQuery. That service keeps the subject id in SubjectName, the id the subject had in
    /// OldSubjectName, the sort number in SubjectID and the adding user in UserID.
    /// </summary>
    public class DatabaseHelper : global::DataAccess2.SubjectRepository
    {
        public string GetNewId()
        {
            return base.QueryNextSubjectId();
        }

        public string GetMinSubjectId()
        {
            return base.QueryMinSubjectId();
        }

        public string NewId()
        {
            return base.ExecuteStoredScalar();
        }

        /// <summary>Before adding.</summary>
        public string ValidateInsert(Models.SubjectNameQuery query)
        {
            return base.ValidateInsert(ToProfile(query));
        }

        /// <summary>Adds the subject within the transaction.</summary>
        public string Insert(SqlTransaction transaction, Models.SubjectNameQuery query)
        {
            return base.SaveSubjectInTransaction(transaction, ToProfile(query));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(Models.SubjectNameQuery query)
        {
            return base.ValidateUpdate(ToProfile(query));
        }

        /// <summary>Changes the subject whose id was OldSubjectName.</summary>
        public string Update(SqlTransaction transaction, Models.SubjectNameQuery query)
        {
            return base.UpdateSubjectInTransaction(transaction, ToProfile(query));
        }

        public string ReplaceUsers(SqlTransaction transaction, string subjectId, string userIds, string oldSubjectId)
        {
            return base.AssignSubjectUsersInTransaction(transaction, subjectId, userIds, oldSubjectId);
        }

        public string ReplaceUsers(string subjectId, string userIds)
        {
            return base.AssignSubjectUsers(subjectId, userIds);
        }

        public string ReplaceEditors(SqlTransaction transaction, string subjectId, string userIds, string oldSubjectId)
        {
            return base.ReplaceSubjectUsersInTransaction(transaction, subjectId, userIds, oldSubjectId);
        }

        public string ReplaceEditors(string subjectId, string userIds)
        {
            return base.ReplaceSubjectUsers(subjectId, userIds);
        }

        public string ReplaceJobs(SqlTransaction transaction, string subjectId, string jobIds, string oldSubjectId)
        {
            return base.ReplaceSubjectJobs(transaction, subjectId, jobIds, oldSubjectId);
        }

        public string ReplaceJobs(string subjectId, string userIds)
        {
            return base.ReplaceSubjectJobs(subjectId, userIds);
        }

        /// <summary>After a subject's id changed.</summary>
        public string ChangeId(SqlTransaction transaction, string subjectId, string subjectIdHide)
        {
            return base.UpdateSubjectRelations(transaction, subjectId, subjectIdHide);
        }

        /// <summary>Deletes the subject.</summary>
        public string Delete(string subjectId)
        {
            return base.DeleteSubject(subjectId);
        }

        public Models.SubjectNameQuery Load(string subjectId)
        {
            Models2.CustomerProfile subject = base.LoadSubject(subjectId);
            Models.SubjectNameQuery query = new Models.SubjectNameQuery();
            query.SubjectName = subject.SubjectId;
            query.OldSubjectName = subject.SubjectId;
            query.SubjectID = subject.SortNum;
            query.UserID = subject.UserId;
            query.EditTime = subject.EditTime;
            return query;
        }

        /// <summary>The count of subjects that match the condition.</summary>
        public string Count(string where, SqlParameter[] parameters)
        {
            return base.CountSubjects(where, parameters);
        }

        public DataSet QueryDataSet(string fields, string table, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy, Level level)
        {
            return base.GetSubjectPage(fields, table, where, parameters, pageSize, pageIndex, orderBy, (App.Data.LevelState)level);
        }

        public DataSet QueryDataSet(string fields, string table, string where, SqlParameter[] parameters)
        {
            return base.GetSubjectDataSet(fields, table, where, parameters);
        }

        public DataSet QueryPagedDataSet(string fields, string table, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string keyField)
        {
            return base.GetSubjectPageWithKey(fields, table, where, parameters, pageSize, pageIndex, keyField);
        }

        /// <summary>The subject's users.</summary>
        public string GetUserIds(string subjectId)
        {
            return base.GetSubjectUserIds(subjectId);
        }

        /// <summary>The users who edit the subject.</summary>
        public string GetEditorIds(string subjectId)
        {
            return base.GetEditableUserIds(subjectId);
        }

        /// <summary>The jobs the subject belongs to.</summary>
        public string GetJobIds(string subjectId)
        {
            return base.GetJobJoinSubjectIds(subjectId);
        }

        /// <summary>The names of the subjects (a comma list of ids), joined by the separator (ExamMarking.DataService4).</summary>
        public string GetSubjectNames(SqlTransaction transaction, string subjectIds, string separator)
        {
            return base.BuildSubjectNameFilter(transaction, subjectIds, separator);
        }

        private static Models2.CustomerProfile ToProfile(Models.SubjectNameQuery query)
        {
            Models2.CustomerProfile subject = new Models2.CustomerProfile();
            subject.SubjectId = query.SubjectName;
            subject.SubjectIdHide = query.OldSubjectName;
            subject.SortNum = query.SubjectID;
            subject.UserId = query.UserID;
            subject.EditTime = query.EditTime;
            return subject;
        }
    }
}
