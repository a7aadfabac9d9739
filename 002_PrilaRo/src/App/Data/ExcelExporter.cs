using System.Data;
using System.Text;
using System.Web;

namespace App.Data
{
    /// <summary>Sends tables to the browser as an Excel sheet, and the IP range check of the exams.</summary>
    public static class ExcelExporter
    {
        /// <summary>
        /// Answers the request with the data set's tables as a sheet that Excel opens (an HTML table
        /// sent as application/vnd.ms-excel), and ends the response. The headers default to the
        /// column names; the file name defaults to export.xls.
        /// </summary>
        public static void ExportExcel2Http(HttpResponse response, DataSet dataSet, string fileName, string[] headers)
        {
            StringBuilder html = new StringBuilder();
            html.Append("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" /></head><body>");
            foreach (DataTable table in dataSet.Tables)
            {
                html.Append("<table border=\"1\"><tr>");
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    string header = headers != null && i < headers.Length ? headers[i] : table.Columns[i].ColumnName;
                    html.Append("<th>").Append(HttpUtility.HtmlEncode(header)).Append("</th>");
                }
                html.Append("</tr>");
                foreach (DataRow row in table.Rows)
                {
                    html.Append("<tr>");
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        html.Append("<td>").Append(HttpUtility.HtmlEncode(row[i].ToString())).Append("</td>");
                    }
                    html.Append("</tr>");
                }
                html.Append("</table>");
            }
            html.Append("</body></html>");

            response.Clear();
            response.ContentType = "application/vnd.ms-excel";
            response.ContentEncoding = Encoding.UTF8;
            response.AddHeader("Content-Disposition", "attachment; filename=" + HttpUtility.UrlEncode(string.IsNullOrEmpty(fileName) ? "export.xls" : fileName));
            response.Write(html.ToString());
            response.End();
        }

        /// <summary>Whether the address lies from startIp to endIp (App.Data2.ReportExporter.IsAllowed).</summary>
        public static bool IsIpInRange(string ip, string startIp, string endIp)
        {
            return App.Data2.ReportExporter.IsAllowed(ip, startIp, endIp);
        }
    }
}
