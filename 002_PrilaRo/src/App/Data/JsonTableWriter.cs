using System.Data;
using System.Text;

namespace App.Data
{
    public static class JsonTableWriter
    {
        public static string BuildJsonResponse(string result, string message)
        {
            string[] parts = new string[5];
            parts[0] = TextCodec.DecodeBase64("ewAiAHIAZQBzAHUAbAB0ACIAOgAiAA==");
            parts[1] = result;
            parts[2] = TextCodec.DecodeBase64("");
            parts[3] = EscapeJsonString(message);
            parts[4] = TextCodec.DecodeBase64("IgB9AA==");
            return string.Concat(parts);
        }

        public static string SerializeRow(DataRow row, string columns, string extraName, string extraValue)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(TextCodec.DecodeBase64("ewAiAHIAZQBzAHUAbAB0ACIAOgAiADAAIgAsACIAbQBzAGcAIgA6ACIAIgAsAA=="));
            string[] names = columns.Split(new char[] { ',' });
            for (int i = 0; i < names.Length; i++)
            {
                string name = names[i];
                sb.Append(TextCodec.DecodeBase64("IgA="));
                sb.Append(EscapeJsonString(name));
                sb.Append(TextCodec.DecodeBase64("IgA6ACIA"));
                sb.Append(EscapeJsonString(row[name].ToString()));
                sb.Append(TextCodec.DecodeBase64("IgAsAA=="));
            }
            if (!string.IsNullOrEmpty(extraName))
            {
                sb.Append(TextCodec.DecodeBase64("IgA="));
                sb.Append(EscapeJsonString(extraName));
                sb.Append(TextCodec.DecodeBase64("IgA6ACIA"));
                sb.Append(EscapeJsonString(extraValue));
                sb.Append(TextCodec.DecodeBase64("IgAsAA=="));
            }
            sb.Remove(sb.Length - 1, 1);
            sb.Append(TextCodec.DecodeBase64("fQA="));
            return sb.ToString();
        }

        public static string SerializeTable(DataTable table)
        {
            return SerializeTable(table, false);
        }

        public static string SerializeTable(DataTable table, bool dataOnly)
        {
            StringBuilder sb = new StringBuilder();
            if (!dataOnly)
            {
                sb.Append(TextCodec.DecodeBase64("ewAiAHIAZQBzAHUAbAB0ACIAOgAiADAAIgAsACIAbQBzAGcAIgA6ACIAIgAsACIA"));
                sb.Append(EscapeJsonString(table.TableName));
                sb.Append(TextCodec.DecodeBase64("IgA6AA=="));
            }
            sb.Append(TextCodec.DecodeBase64("WwA="));
            for (int i = 0; i < table.Rows.Count; i++)
            {
                sb.Append(TextCodec.DecodeBase64("ewA="));
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    sb.Append(TextCodec.DecodeBase64("IgA="));
                    sb.Append(table.Columns[j].ColumnName);
                    sb.Append(TextCodec.DecodeBase64("IgA6ACIA"));
                    sb.Append(EscapeJsonString(table.Rows[i][j].ToString()));
                    sb.Append(TextCodec.DecodeBase64("IgAsAA=="));
                }
                sb.Remove(sb.Length - 1, 1);
                sb.Append(TextCodec.DecodeBase64("fQAsAA=="));
            }
            if (table.Rows.Count > 0)
            {
                sb.Remove(sb.Length - 1, 1);
            }
            sb.Append(TextCodec.DecodeBase64("XQA="));
            if (!dataOnly)
            {
                sb.Append(TextCodec.DecodeBase64("fQA="));
            }
            return sb.ToString();
        }

        public static string SerializeTable(DataTable table, string columns)
        {
            return SerializeTable(table, columns, false);
        }

        public static string SerializeTable(DataTable table, string columns, bool dataOnly)
        {
            string[] names = columns.Split(new char[] { ',' });
            StringBuilder sb = new StringBuilder();
            if (!dataOnly)
            {
                sb.Append(TextCodec.DecodeBase64("ewAiAHIAZQBzAHUAbAB0ACIAOgAiADAAIgAsACIAbQBzAGcAIgA6ACIAIgAsACIA"));
                sb.Append(table.TableName);
                sb.Append(TextCodec.DecodeBase64("IgA6AA=="));
            }
            sb.Append(TextCodec.DecodeBase64("WwA="));
            for (int i = 0; i < table.Rows.Count; i++)
            {
                sb.Append(TextCodec.DecodeBase64("ewA="));
                for (int j = 0; j < names.Length; j++)
                {
                    string name = names[j];
                    sb.Append(TextCodec.DecodeBase64("IgA="));
                    sb.Append(EscapeJsonString(name));
                    sb.Append(TextCodec.DecodeBase64("IgA6ACIA"));
                    sb.Append(EscapeJsonString(table.Rows[i][name].ToString()));
                    sb.Append(TextCodec.DecodeBase64("IgAsAA=="));
                }
                sb.Remove(sb.Length - 1, 1);
                sb.Append(TextCodec.DecodeBase64("fQAsAA=="));
            }
            if (table.Rows.Count > 0)
            {
                sb.Remove(sb.Length - 1, 1);
            }
            sb.Append(TextCodec.DecodeBase64("XQA="));
            if (!dataOnly)
            {
                sb.Append(TextCodec.DecodeBase64("fQA="));
            }
            return sb.ToString();
        }

        public static string SerializeTableValues(DataTable table)
        {
            return SerializeTableValues(table, false);
        }

        public static string SerializeTableValues(DataTable table, bool dataOnly)
        {
            StringBuilder sb = new StringBuilder();
            if (!dataOnly)
            {
                sb.Append(TextCodec.DecodeBase64("ewAiAHIAZQBzAHUAbAB0ACIAOgAiADAAIgAsACIAbQBzAGcAIgA6ACIAIgAsACIA"));
                sb.Append(EscapeJsonString(table.TableName));
                sb.Append(TextCodec.DecodeBase64("IgA6AA=="));
            }
            sb.Append(TextCodec.DecodeBase64("WwA="));
            for (int i = 0; i < table.Rows.Count; i++)
            {
                sb.Append(TextCodec.DecodeBase64("ewAiAHYAYQBsAHUAZQAiADoAWwA="));
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    sb.Append(TextCodec.DecodeBase64("IgA="));
                    sb.Append(EscapeJsonString(table.Rows[i][j].ToString()));
                    sb.Append(TextCodec.DecodeBase64("IgAsAA=="));
                }
                sb.Remove(sb.Length - 1, 1);
                sb.Append(TextCodec.DecodeBase64("XQB9ACwA"));
            }
            if (table.Rows.Count > 0)
            {
                sb.Remove(sb.Length - 1, 1);
            }
            sb.Append(TextCodec.DecodeBase64("XQA="));
            if (!dataOnly)
            {
                sb.Append(TextCodec.DecodeBase64("fQA="));
            }
            return sb.ToString();
        }

        public static string SerializeTableValues(DataTable table, string columns)
        {
            return SerializeTableValues(table, columns, false);
        }

        public static string SerializeTableValues(DataTable table, string columns, bool dataOnly)
        {
            string[] names = columns.Split(new char[] { ',' });
            StringBuilder sb = new StringBuilder();
            if (!dataOnly)
            {
                sb.Append(TextCodec.DecodeBase64("ewAiAHIAZQBzAHUAbAB0ACIAOgAiADAAIgAsACIAbQBzAGcAIgA6ACIAIgAsACIA"));
                sb.Append(EscapeJsonString(table.TableName));
                sb.Append(TextCodec.DecodeBase64("IgA6AA=="));
            }
            sb.Append(TextCodec.DecodeBase64("WwA="));
            for (int i = 0; i < table.Rows.Count; i++)
            {
                sb.Append(TextCodec.DecodeBase64("ewAiAHYAYQBsAHUAZQAiADoAWwA="));
                for (int j = 0; j < names.Length; j++)
                {
                    string name = names[j];
                    sb.Append(TextCodec.DecodeBase64("IgA="));
                    sb.Append(EscapeJsonString(table.Rows[i][name].ToString()));
                    sb.Append(TextCodec.DecodeBase64("IgAsAA=="));
                }
                sb.Remove(sb.Length - 1, 1);
                sb.Append(TextCodec.DecodeBase64("XQB9ACwA"));
            }
            if (table.Rows.Count > 0)
            {
                sb.Remove(sb.Length - 1, 1);
            }
            sb.Append(TextCodec.DecodeBase64("XQA="));
            if (!dataOnly)
            {
                sb.Append(TextCodec.DecodeBase64("fQA="));
            }
            return sb.ToString();
        }

        public static string EscapeJsonString(string value)
        {
            StringBuilder sb = new StringBuilder();
            char[] chars = value.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                char c = chars[i];
                switch (c)
                {
                    case '"':
                        sb.Append(TextCodec.DecodeBase64("XAAiAA=="));
                        break;
                    case '\\':
                        sb.Append(TextCodec.DecodeBase64("XABcAA=="));
                        break;
                    case '/':
                        sb.Append(TextCodec.DecodeBase64("XAAvAA=="));
                        break;
                    case '\b':
                        sb.Append(TextCodec.DecodeBase64("XABiAA=="));
                        break;
                    case '\f':
                        sb.Append(TextCodec.DecodeBase64("XABmAA=="));
                        break;
                    case '\n':
                        sb.Append(TextCodec.DecodeBase64("XABuAA=="));
                        break;
                    case '\r':
                        sb.Append(TextCodec.DecodeBase64("XAByAA=="));
                        break;
                    case '\t':
                        sb.Append(TextCodec.DecodeBase64("XAB0AA=="));
                        break;
                    default:
                        sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }
    }
}
