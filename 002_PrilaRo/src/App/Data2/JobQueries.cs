namespace App.Data2
{
    /// <summary>The program's fixed SQL texts.</summary>
    public static class JobQueries
    {
        /// <summary>Run by every session-checked page: fails when the database cannot be reached.</summary>
        public static string CheckCommand = "if 1 = 0 select 0";
    }
}
