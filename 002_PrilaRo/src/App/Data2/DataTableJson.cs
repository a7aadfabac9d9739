using System.Data;
using App.Data;

namespace App.Data2
{
    /// <summary>The JSON answers of the pages, as App.Data2's callers name them (App.Data.JsonTableWriter).</summary>
    public static class DataTableJson
    {
        public static string BuildResponse(string result, string message)
        {
            return JsonTableWriter.BuildJsonResponse(result, message);
        }

        public static string SerializeTable(DataTable table)
        {
            return JsonTableWriter.SerializeTable(table);
        }

        public static string SerializeTableValues(DataTable table, string columns)
        {
            return JsonTableWriter.SerializeTableValues(table, columns);
        }
    }
}
