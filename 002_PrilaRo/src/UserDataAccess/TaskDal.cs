using System.Data;
using System.Data.SqlClient;
using App.Data2;

namespace UserDataAccess
{
    /// <summary>
    /// The users of the learn tasks under the names ExamMarking.TaskDataAccess calls:
    /// DataAccess2.TaskUserDataService, taking its CourseInfo2 (the id a row had in TaskID).
    /// </summary>
    public class TaskDal : global::DataAccess2.TaskUserDataService
    {
        public string GetSystemDateTime()
        {
            return this.ExecuteTaskUserScalar();
        }

        /// <summary>Before adding.</summary>
        public string ValidateInsert(Models.CourseInfo2 request)
        {
            return this.ValidateNewTaskUser(ToRecord(request));
        }

        /// <summary>Adds the task user.</summary>
        public string Insert(SqlTransaction transaction, SqlConnection connection, Models.CourseInfo2 request)
        {
            return this.AddTaskUser(transaction, connection, ToRecord(request));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(Models.CourseInfo2 request)
        {
            return this.ValidateTaskUserForEdit(ToRecord(request));
        }

        /// <summary>Changes the task user whose id was TaskID.</summary>
        public string Update(SqlTransaction transaction, SqlConnection connection, Models.CourseInfo2 request)
        {
            return this.EditTaskUser(transaction, connection, ToRecord(request));
        }

        /// <summary>After a task user's id changed.</summary>
        public string ChangeId(SqlTransaction transaction, string learnTaskUserId, string value)
        {
            return this.ValidateTaskUser(transaction, learnTaskUserId, value);
        }

        /// <summary>Deletes the task user.</summary>
        public string Delete(string learnTaskUserId)
        {
            return this.RemoveTaskUser(learnTaskUserId);
        }

        public string UpdateState(SqlTransaction transaction, string learnTaskUserId, string stateValue)
        {
            return this.UpdateTaskUserState(transaction, learnTaskUserId, stateValue);
        }

        public Models.CourseInfo2 Load(SqlTransaction transaction, string learnTaskUserId)
        {
            Models2.TwelveSlotRecord record = this.LoadTaskUser(transaction, learnTaskUserId);
            Models.CourseInfo2 request = new Models.CourseInfo2();
            request.LearnTaskUserID = record.LearnTaskUserID;
            request.LearnTaskID = record.LearnTaskID;
            request.UserID = record.UserID;
            request.UserCode = record.UserCode;
            request.LearnTaskName = record.LearnTaskName;
            request.TimeCost = record.TimeCost;
            request.MinUpdateTime = record.MinUpdateTime;
            request.Experience = record.Experience;
            return request;
        }

        /// <summary>The count of task users that match the condition.</summary>
        public string Count(string whereClause, SqlParameter[] parameters)
        {
            return this.CountTaskUsers(whereClause, parameters);
        }

        public DataSet QueryTaskPage(string selectFields, string fromTables, string whereClause, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, Level level)
        {
            return this.GetTaskUserDataSet(selectFields, fromTables, whereClause, parameters, pageIndex, pageSize, orderBy, (App.Data.LevelState)level);
        }

        public DataSet QueryTaskSummary(string selectFields, string fromTables, string whereClause, SqlParameter[] parameters)
        {
            return this.GetTaskUserDataSet(selectFields, fromTables, whereClause, parameters);
        }

        public DataSet QueryTaskPageByUser(string selectFields, string fromTables, string whereClause, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return this.GetTaskUserPagedDataSet(selectFields, fromTables, whereClause, parameters, pageIndex, pageSize, orderBy);
        }

        private static Models2.TwelveSlotRecord ToRecord(Models.CourseInfo2 request)
        {
            Models2.TwelveSlotRecord record = new Models2.TwelveSlotRecord();
            record.LearnTaskUserID = request.LearnTaskUserID;
            record.LearnTaskUserIDHide = request.TaskID;
            record.LearnTaskID = request.LearnTaskID;
            record.UserID = request.UserID;
            record.UserCode = request.UserCode;
            record.LearnTaskName = request.LearnTaskName;
            record.TimeCost = request.TimeCost;
            record.TimeCostEnd = request.TimeCostEnd;
            record.MinUpdateTime = request.MinUpdateTime;
            record.Experience = request.Experience;
            return record;
        }
    }
}
