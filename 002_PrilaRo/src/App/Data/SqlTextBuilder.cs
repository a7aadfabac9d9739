namespace App.Data
{
    /// <summary>
    /// The sort order of App.Data.SqlTextBuilder's paged query: the same values as LevelState and
    /// App.Data2.Level.
    /// </summary>
    public enum PositionSort : byte
    {
        None = 0,
        Low = 1,
        High = 2,
    }

    /// <summary>QueryBuilder under the name DataAccess2's RaceRepository uses, with its PositionSort overload.</summary>
    public class SqlTextBuilder : QueryBuilder
    {
        protected SqlTextBuilder()
        {
        }

        public static string BuildPagedQuery(string tableName, string fieldList, string condition, int pageIndex, int pageSize, string orderField, PositionSort sort)
        {
            return App.Data2.QueryScripts.BuildSortedPagedQuery(tableName, fieldList, condition, pageIndex, pageSize, orderField, (App.Data2.Level)sort);
        }
    }
}
