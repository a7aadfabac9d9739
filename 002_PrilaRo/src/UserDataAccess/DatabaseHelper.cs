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
            return this.QueryNextSubjectId();
        }

        public string GetMinSubjectId()
        {
            return this.QueryMinSubjectId();
        }

        public string NewId()
        {
            return this.ExecuteStoredScalar();
        }

        /// <summary>Before adding.</summary>
        public string ValidateInsert(Models.SubjectNameQuery query)
        {
            return this.GetSubjectFilterClause(ToProfile(query));
        }

        /// <summary>Adds the subject within the transaction.</summary>
        public string Insert(SqlTransaction transaction, Models.SubjectNameQuery query)
        {
            return this.SaveSubjectInTransaction(transaction, ToProfile(query));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(Models.SubjectNameQuery query)
        {
            return this.GetSubjectSearchCondition(ToProfile(query));
        }

        /// <summary>Changes the subject whose id was OldSubjectName.</summary>
        public string Update(SqlTransaction transaction, Models.SubjectNameQuery query)
        {
            return this.UpdateSubjectInTransaction(transaction, ToProfile(query));
        }

        public string ReplaceUsers(SqlTransaction transaction, string subjectId, string userIds, string oldSubjectId)
        {
            return this.AssignSubjectUsersInTransaction(transaction, subjectId, userIds, oldSubjectId);
        }

        public string ReplaceUsers(string subjectId, string userIds)
        {
            return this.AssignSubjectUsers(subjectId, userIds);
        }

        public string ReplaceEditors(SqlTransaction transaction, string subjectId, string userIds, string oldSubjectId)
        {
            return this.ReplaceSubjectUsersInTransaction(transaction, subjectId, userIds, oldSubjectId);
        }

        public string ReplaceEditors(string subjectId, string userIds)
        {
            return this.ReplaceSubjectUsers(subjectId, userIds);
        }

        public string ReplaceJobs(SqlTransaction transaction, string subjectId, string jobIds, string oldSubjectId)
        {
            return this.ReplaceEditableUsersInTransaction(transaction, subjectId, jobIds, oldSubjectId);
        }

        public string ReplaceJobs(string subjectId, string userIds)
        {
            return this.ReplaceEditableUsers(subjectId, userIds);
        }

        /// <summary>After a subject's id changed.</summary>
        public string UpdateIdReferences(SqlTransaction transaction, string subjectId, string subjectIdHide)
        {
            return this.UpdateSubjectRelations(transaction, subjectId, subjectIdHide);
        }

        /// <summary>Deletes the subject.</summary>
        public string Delete(string subjectId)
        {
            return this.DeleteSubject(subjectId);
        }

        public Models.SubjectNameQuery Load(string subjectId)
        {
            Models2.CustomerProfile subject = this.LoadSubject(subjectId);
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
            return this.CountSubjects(where, parameters);
        }

        public DataSet QueryDataSet(string fields, string table, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string orderBy, Level level)
        {
            return this.GetSubjectPage(fields, table, where, parameters, pageSize, pageIndex, orderBy, (App.Data.LevelState)level);
        }

        public DataSet QueryDataSet(string fields, string table, string where, SqlParameter[] parameters)
        {
            return this.GetSubjectDataSet(fields, table, where, parameters);
        }

        public DataSet QueryPagedDataSet(string fields, string table, string where, SqlParameter[] parameters, int pageSize, int pageIndex, string keyField)
        {
            return this.GetSubjectPageWithKey(fields, table, where, parameters, pageSize, pageIndex, keyField);
        }

        /// <summary>The subject's users.</summary>
        public string GetUserIds(string subjectId)
        {
            return this.GetSubjectUserIds(subjectId);
        }

        /// <summary>The users who edit the subject.</summary>
        public string GetEditorIds(string subjectId)
        {
            return this.GetEditableUserIds(subjectId);
        }

        /// <summary>The jobs the subject belongs to.</summary>
        public string GetJobIds(string subjectId)
        {
            return this.GetJobJoinSubjectIds(subjectId);
        }

        /// <summary>The names of the subjects (a comma list of ids), joined by the separator (ExamMarking.DataService4).</summary>
        public string GetSubjectNames(SqlTransaction transaction, string subjectIds, string separator)
        {
            return this.BuildSubjectNameFilter(transaction, subjectIds, separator);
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
