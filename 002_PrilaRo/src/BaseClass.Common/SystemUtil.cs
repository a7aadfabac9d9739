namespace BaseClass.Common
{
    /// <summary>System queries of the update page.</summary>
    public static class SystemUtil
    {
        /// <summary>The query for the database's version number (table SNS_DBVersion).</summary>
        public static string GetDBVerID()
        {
            return "select max(VerID) from SNS_DBVersion";
        }
    }
}
