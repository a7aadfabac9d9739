using System.Data.SqlClient;
using App.Data2;

namespace App.Data
{
    /// <summary>
    /// The SQL builders and the sort-order update of App.Data2.QueryScripts under the names the
    /// App.Data callers use. A LevelState is handed on as the Level of the same value.
    /// </summary>
    public class QueryBuilder
    {
        protected QueryBuilder()
        {
        }

        public static string BuildPagedQuery(string tableName, string fieldList, string condition, int pageIndex, int pageSize, string orderField)
        {
            return QueryScripts.BuildPagedQuery(tableName, fieldList, condition, pageIndex, pageSize, orderField);
        }

        public static string BuildPagedQuery(string tableName, string fieldList, string condition, int pageIndex, int pageSize, string orderField, LevelState level)
        {
            return QueryScripts.BuildSortedPagedQuery(tableName, fieldList, condition, pageIndex, pageSize, orderField, (Level)level);
        }

        public static string BuildPagedQueryText(string tableName, string fieldList, string condition, int pageIndex, int pageSize, string orderBy)
        {
            return QueryScripts.BuildSearchQuery(tableName, fieldList, condition, pageIndex, pageSize, orderBy);
        }

        public static string BuildPagedSql(string tableName, string fieldList, string condition, int pageIndex, int pageSize, string orderBy)
        {
            return QueryScripts.BuildRowNumberQuery(tableName, fieldList, condition, pageIndex, pageSize, orderBy);
        }

        // QueryScripts.ApplyTableUpdate under the names its callers give it; the parameters are
        // those of the condition.
        public static void AdjustSortNumber(string tableName, string matchField, string matchValue, string idField, int direction, string condition, params SqlParameter[] parameters)
        {
            QueryScripts.ApplyTableUpdate(tableName, matchField, matchValue, idField, direction, condition, parameters);
        }

        public static void ChangeSortNumber(string tableName, string matchField, string matchValue, string idField, int direction, string condition, params SqlParameter[] parameters)
        {
            QueryScripts.ApplyTableUpdate(tableName, matchField, matchValue, idField, direction, condition, parameters);
        }

        public static void ChangeSortOrder(string tableName, string matchField, string matchValue, string idField, int direction, string condition, params SqlParameter[] parameters)
        {
            QueryScripts.ApplyTableUpdate(tableName, matchField, matchValue, idField, direction, condition, parameters);
        }

        public static void MoveSortOrder(string tableName, string matchField, string matchValue, string idField, int direction, string condition, params SqlParameter[] parameters)
        {
            QueryScripts.ApplyTableUpdate(tableName, matchField, matchValue, idField, direction, condition, parameters);
        }

        public static void ShiftSortOrder(string tableName, string matchField, string matchValue, string idField, int direction, string condition, params SqlParameter[] parameters)
        {
            QueryScripts.ApplyTableUpdate(tableName, matchField, matchValue, idField, direction, condition, parameters);
        }

        public static void UpdatePageOrder(string tableName, string matchField, string matchValue, string idField, int direction, string condition, params SqlParameter[] parameters)
        {
            QueryScripts.ApplyTableUpdate(tableName, matchField, matchValue, idField, direction, condition, parameters);
        }

        public static void UpdateSortNum(string tableName, string matchField, string matchValue, string idField, int direction, string condition, params SqlParameter[] parameters)
        {
            QueryScripts.ApplyTableUpdate(tableName, matchField, matchValue, idField, direction, condition, parameters);
        }

        public static void UpdateSortNumber(string tableName, string matchField, string matchValue, string idField, int direction, string condition, params SqlParameter[] parameters)
        {
            QueryScripts.ApplyTableUpdate(tableName, matchField, matchValue, idField, direction, condition, parameters);
        }

        public static void UpdateSortOrder(string tableName, string matchField, string matchValue, string idField, int direction, string condition, params SqlParameter[] parameters)
        {
            QueryScripts.ApplyTableUpdate(tableName, matchField, matchValue, idField, direction, condition, parameters);
        }
    }
}
