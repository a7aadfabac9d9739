using System.Data.SqlClient;

namespace UserDataAccess
{
    /// <summary>
    /// The jobs as LookupRepository adds them while it reads an imported name: DataProvider under the
    /// names LookupRepository calls.
    /// </summary>
    public class JobExecutor : DataProvider
    {
        /// <summary>The next job id.</summary>
        public string NewId(SqlTransaction transaction)
        {
            return this.GetNextJobId(transaction);
        }

        /// <summary>Adds the job within the transaction.</summary>
        public new string Insert(SqlTransaction transaction, Models2.JobQuery job)
        {
            return this.InsertJob(transaction, job);
        }
    }
}
