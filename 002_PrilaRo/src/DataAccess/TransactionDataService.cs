using Models2;

namespace DataAccess
{
    /// <summary>
    /// The learn task repository under the name CourseLoader gives it: UserDataAccess.SqlDataLayer2, with the
    /// member CourseLoader calls, which gives the task as its SixteenSlotRecord (TransactionId is the task's
    /// id, StartTime and EndTime its period, Code its check code, Limit its time length, Subject its name).
    /// </summary>
    public class TransactionDataService : global::UserDataAccess.SqlDataLayer2
    {
        public SixteenSlotRecord LoadTransaction(string learnTaskId)
        {
            LearnTaskInfo task = this.LoadLearnTask(learnTaskId);
            SixteenSlotRecord record = new SixteenSlotRecord();
            record.TransactionId = task.LearnTaskID;
            record.StartTime = task.PeriodStart;
            record.EndTime = task.PeriodEnd;
            record.Code = task.TaskID;
            record.Limit = task.TimeLength;
            record.Subject = task.LearnTaskName;
            return record;
        }
    }
}
