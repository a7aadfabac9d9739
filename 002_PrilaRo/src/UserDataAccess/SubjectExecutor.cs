using System.Data.SqlClient;
using Models;

namespace UserDataAccess
{
    /// <summary>
    /// The subjects as LookupRepository adds them while it reads an imported name:
    /// DataAccess2.SubjectRepository, taking LookupRepository's SubjectNameQuery.
    /// </summary>
    public class SubjectExecutor : global::DataAccess2.SubjectRepository
    {
        /// <summary>The next subject id.</summary>
        public string GetNewId()
        {
            return this.QueryNextSubjectId();
        }

        /// <summary>Adds the subject (id, name, sort number, the user adding it).</summary>
        public string Insert(SqlTransaction transaction, SubjectNameQuery subject)
        {
            Models2.CustomerProfile record = new Models2.CustomerProfile();
            record.SubjectId = subject.SubjectId;
            record.SubjectName = subject.SubjectName;
            record.SortNum = subject.KeyValue;
            record.UserId = subject.UserId;
            return this.SaveSubjectInTransaction(transaction, record);
        }
    }
}
