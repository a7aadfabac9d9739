using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace App.Data2
{
    /// <summary>Checks of the IP and time rules that pages take as text, and the helpers of the reports.</summary>
    public static class ReportExporter
    {
        /// <summary>The dotted IPv4 address as a number, or -1 when it is not one.</summary>
        private static long IpToNumber(string ip)
        {
            string[] parts = (ip ?? "").Trim().Split('.');
            if (parts.Length != 4)
            {
                return -1;
            }
            long number = 0;
            for (int i = 0; i < 4; i++)
            {
                int part;
                if (!int.TryParse(parts[i], out part) || part < 0 || part > 255)
                {
                    return -1;
                }
                number = number * 256 + part;
            }
            return number;
        }

        /// <summary>Whether the address lies from startIp to endIp (both included).</summary>
        public static bool IsAllowed(string ip, string startIp, string endIp)
        {
            long number = IpToNumber(ip);
            long start = IpToNumber(startIp);
            long end = IpToNumber(endIp);
            return number >= 0 && start >= 0 && end >= 0 && start <= number && number <= end;
        }

        /// <summary>
        /// Whether the text is a list of IP rules: addresses or address ranges ("a-b"), separated by
        /// commas. Empty text holds no rule and is accepted.
        /// </summary>
        public static bool IsIpRuleList(string rules)
        {
            if (string.IsNullOrEmpty(rules))
            {
                return true;
            }
            foreach (string rule in rules.Split(','))
            {
                string[] ends = rule.Split('-');
                if (ends.Length > 2)
                {
                    return false;
                }
                foreach (string ip in ends)
                {
                    if (IpToNumber(ip) < 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Whether the text is a list of time ranges ("8:00-11:30"), separated by commas. Empty text
        /// holds no range and is accepted.
        /// </summary>
        public static bool IsTimeRangeList(string ranges)
        {
            if (string.IsNullOrEmpty(ranges))
            {
                return true;
            }
            foreach (string range in ranges.Split(','))
            {
                string[] ends = range.Split('-');
                if (ends.Length != 2)
                {
                    return false;
                }
                foreach (string time in ends)
                {
                    TimeSpan value;
                    if (!TimeSpan.TryParse(time.Trim(), out value) || value < TimeSpan.Zero || value >= TimeSpan.FromDays(1))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The text cut into pieces of at most maxBytes bytes each (counted as WebHelpers.GetByteLength
        /// counts them), for settings kept in several columns of a fixed length.
        /// </summary>
        public static string[] SplitByByteLength(string text, int maxBytes)
        {
            List<string> pieces = new List<string>();
            StringBuilder piece = new StringBuilder();
            int bytes = 0;
            foreach (char c in text)
            {
                int length = Encoding.Default.GetByteCount(c.ToString());
                if (bytes + length > maxBytes && piece.Length > 0)
                {
                    pieces.Add(piece.ToString());
                    piece.Length = 0;
                    bytes = 0;
                }
                piece.Append(c);
                bytes += length;
            }
            if (piece.Length > 0)
            {
                pieces.Add(piece.ToString());
            }
            return pieces.ToArray();
        }

        /// <summary>
        /// A copy of the table with one more row at the end: the label in labelColumn and, in each
        /// of the columns, the sum of that column (cells that are not numbers count as 0).
        /// </summary>
        public static DataTable ProjectColumns(DataTable table, int labelColumn, string label, int[] columns)
        {
            DataTable result = table.Copy();
            DataRow total = result.NewRow();
            if (result.Columns[labelColumn].DataType == typeof(string))
            {
                total[labelColumn] = label;
            }
            foreach (int column in columns)
            {
                decimal sum = 0;
                foreach (DataRow row in table.Rows)
                {
                    decimal value;
                    if (decimal.TryParse(row[column].ToString(), out value))
                    {
                        sum += value;
                    }
                }
                Type type = result.Columns[column].DataType;
                total[column] = type == typeof(string) ? (object)sum.ToString() : Convert.ChangeType(sum, type);
            }
            result.Rows.Add(total);
            return result;
        }
    }
}
