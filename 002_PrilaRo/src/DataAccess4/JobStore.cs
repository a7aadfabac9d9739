namespace DataAccess4
{
    /// <summary>
    /// The job repository under the name DataAccess.JobService imports (namespace DataAccess4): every member
    /// is DataAccess2.JobStore's.
    /// </summary>
    public class JobStore : DataAccess2.JobStore
    {
    }
}
