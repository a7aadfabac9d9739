using App.Data2;

namespace App.Data
{
    /// <summary>The fixed SQL texts of App.Data2.JobQueries under the names the App.Data callers use.</summary>
    public static class QueryCatalog
    {
        public const string CourseClassQuery = JobQueries.SqlForData;
        public const string ExamStateQuery = "select ExamStateName, ExamStateID from SND_ExamState order by SortNum";
        public const string ModuleListQuery = JobQueries.ModuleListSql;
        public const string ModuleOrderQuery = JobQueries.ModuleGroupSql;
        public const string PlaceholderQuery = JobQueries.TypedBankSql;
        public const string StateQuery = JobQueries.StateSql;
        public const string TeachTypeQuery = JobQueries.TeachTypeSql;
        public const string UnitCodeQuery = JobQueries.UserSql;
        public const string UnitNameOrderQuery = JobQueries.UnitSql;
        public const string UnitTreeQuery = JobQueries.TypedPaperUserSql;
    }
}
