using System.Data;
using System.Data.SqlClient;

namespace UserDataAccess
{
    /// <summary>
    /// The typed exam users under the names ExamMarking.TransferService calls: ExamUserDataAccess.
    /// </summary>
    public class ExamUserStore : ExamUserDataAccess
    {
        /// <summary>The next exam user id.</summary>
        public string GetNewId()
        {
            return this.GetNextId();
        }

        public Models.AnswerRequest Load(string id)
        {
            return this.FindEntity(id);
        }

        /// <summary>The count of exam users that match the condition.</summary>
        public string Count(string where, SqlParameter[] parms)
        {
            return this.CountEntities(where, parms);
        }

        public DataSet GetPagedData(string fields, string table, string where, SqlParameter[] parms, int pageIndex, int pageSize, string orderBy)
        {
            return this.QueryDataSet(fields, table, where, parms, pageIndex, pageSize, orderBy);
        }

        public string UpdateAnswer(Models2.AnswerRequest entity)
        {
            return this.UpdateEntity(entity);
        }
    }
}
