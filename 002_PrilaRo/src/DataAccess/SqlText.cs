namespace DataAccess
{
    /// <summary>
    /// The table DatabaseService lists and reorders: the course class viewers, the rows of
    /// DataAccess2.UserDataAccess (UserDataAccess.SqlHelper2).
    /// </summary>
    public static class SqlText
    {
        /// <summary>The table whose sort numbers DatabaseService moves.</summary>
        public static readonly string Prefix = "SNRel_CourseClassViewUser";

        /// <summary>The table DatabaseService's queries read.</summary>
        public static readonly string TableName = "SNRel_CourseClassViewUser";
    }
}
