/*
 * Prepares a table of exam answers for review and then narrows its default view. MarkInvalidRows
 * walks every answer row of dt, rewrites its answer columns according to the question type, and
 * returns one flag per row of dtPicked. FilterByExam takes those flags, a value stored for the
 * exam user and the current user's question-type list, and builds a RowFilter expression from
 * them. The result of MarkInvalidRows is the input FilterByExam expects, so it runs first. Column
 * names, markup and filter fragments are stored encoded and decoded at run time through TextCodec.
 */
namespace DataAccess
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using App.Data;

    public partial class ExamUserService
    {
        /// <summary>
        /// Each row's QuestionTypeIndex is a 1-based position into dtPicked, so a value below 1 or
        /// above dtPicked.Rows.Count throws, and a non-numeric value makes int.Parse throw. An
        /// entry becomes true once any row with that index sets it, and no row resets it, so
        /// duplicate indexes can only turn a flag on. Entries no row touches stay false.
        /// </summary>
        public bool[] MarkInvalidRows(System.Data.DataTable dt, System.Data.DataTable dtPicked)
        {
            bool[] correct = new bool[dtPicked.Rows.Count];

            string userAnswerColumn = TextCodec.DecodeBase64("VQBzAGUAcgBBAG4AcwB3AGUAcgA=");
            string correctAnswerColumn = TextCodec.DecodeBase64("QwBvAHIAcgBlAGMAdABBAG4AcwB3AGUAcgA=");
            string attendColumn = TextCodec.DecodeBase64("YQB0AHQAZQBuAGQAUAByAG8AcAA=");
            string noAnswer = TextCodec.DecodeBase64("KmfeVlR7");
            string linkStart = TextCodec.DecodeBase64("PABhACAAaAByAGUAZgA9ACIA");
            string separator = TextCodec.DecodeBase64("CAA=");
            string emptyScore = TextCodec.DecodeBase64("LQAwAA==");

            // Columns.Add throws if dt already has a column of this name, so this method runs at
            // most once per table.
            dt.Columns.Add(attendColumn);
            int rowCount = dt.Rows.Count;
            for (int i = 0; i < rowCount; i++)
            {
                System.Data.DataRow row = dt.Rows[i];
                int typeIndex = int.Parse(row[TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBuAGQAZQB4AA==")].ToString());
                int typeId = int.Parse(row[TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEAA==")].ToString());
                // The computer mark is read from dtPicked, not from dt, using the same 1-based
                // index shifted to 0-based.
                int computerMark = int.Parse(dtPicked.Rows[typeIndex - 1][TextCodec.DecodeBase64("QwBvAG0AcAB1AHQAZQByAE0AYQByAGsA")].ToString());

                switch (typeId)
                {
                    case 9:
                        correct[typeIndex - 1] = true;
                        row[correctAnswerColumn] = string.Concat(linkStart, row[correctAnswerColumn].ToString(),
                            TextCodec.DecodeBase64("IgAgAHQAYQByAGcAZQB0AD0AJwBfAGIAbABhAG4AawAnAD4AC059j8JTA4BUe0hoPAAvAGEAPgA="));
                        if (String.IsNullOrEmpty(row[userAnswerColumn].ToString()))
                        {
                            row[userAnswerColumn] = noAnswer;
                        }
                        else
                        {
                            // The user's text is attribute-encoded before it is placed between
                            // linkStart and the decoded suffix. The correct answer above is
                            // wrapped without encoding.
                            row[userAnswerColumn] = string.Concat(linkStart, System.Web.HttpUtility.HtmlAttributeEncode(row[userAnswerColumn].ToString()),
                                TextCodec.DecodeBase64("IgAgAHQAYQByAGcAZQB0AD0AJwBfAGIAbABhAG4AawAnAD4A5WcLdwOAH3VUe0hoPAAvAGEAPgA="));
                        }
                        break;

                    case 4:
                        correct[typeIndex - 1] = true;
                        // Each separator in the correct answer is replaced with one decoded
                        // fragment, and each decoded pair marker with another. The two
                        // replacements run in that order.
                        row[correctAnswerColumn] = row[correctAnswerColumn].ToString()
                            .Replace(separator, TextCodec.DecodeBase64("IAA8AHMAcABhAG4AIABjAGwAYQBzAHMAPQAiAGMAbwBsAG8AcgBCAGwAdQBlACIAPgAM/zwALwBzAHAAYQBuAD4AIAA="))
                            .Replace(TextCodec.DecodeBase64("OgA6AA=="), TextCodec.DecodeBase64("PABzAHAAYQBuACAAYwBsAGEAcwBzAD0AIgBjAG8AbABvAHIAUgBlAGQAIgA+ABZiPAAvAHMAcABhAG4APgA="));
                        if (String.IsNullOrEmpty(row[userAnswerColumn].ToString()))
                        {
                            row[userAnswerColumn] = noAnswer;
                        }
                        else
                        {
                            // The answer is HTML-encoded first, so the separator replacement acts
                            // on the encoded text.
                            row[userAnswerColumn] = string.Concat(TextCodec.DecodeBase64("HCA="),
                                System.Web.HttpUtility.HtmlEncode(row[userAnswerColumn].ToString()).Replace(separator, TextCodec.DecodeBase64("HSAgAAz/IAAcIA==")),
                                TextCodec.DecodeBase64("HSA="));
                        }
                        break;

                    case 1:
                    case 2:
                    case 3:
                        string score = row["Score"].ToString();
                        // For types 1 to 3 the flag turns true only when the score equals
                        // emptyScore or the computer mark is 0. For example, typeIndex 3, typeId
                        // 2, mark 1 and a real score leave correct[2] false.
                        if (score == emptyScore || computerMark == 0)
                        {
                            correct[typeIndex - 1] = true;
                        }
                        row[correctAnswerColumn] = row[correctAnswerColumn].ToString().Replace(separator, "");
                        if (String.IsNullOrEmpty(row[userAnswerColumn].ToString()))
                        {
                            row[userAnswerColumn] = noAnswer;
                        }
                        else
                        {
                            row[userAnswerColumn] = System.Web.HttpUtility.HtmlEncode(row[userAnswerColumn].ToString()).Replace(separator, "");
                        }
                        // This condition is the opposite of the one that sets the flag when the
                        // mark is 1, so a row that gets the attend value never turns its own flag
                        // true.
                        if (score != emptyScore && computerMark == 1)
                        {
                            row[attendColumn] = TextCodec.DecodeBase64("IAByAGUAYQBkAG8AbgBsAHkAIABzAHQAeQBsAGUAPQAiAGIAYQBjAGsAZwByAG8AdQBuAGQALQBjAG8AbABvAHIAOgAjADYANgA2ADYANgA2ACIAIAA=");
                        }
                        break;

                    // Any type not listed above is always flagged true and keeps its columns
                    // unchanged.
                    default:
                        correct[typeIndex - 1] = true;
                        break;
                }
            }
            return correct;
        }

        /// <summary>
        /// The filter is set on dt.DefaultView, so the caller sees it through its own table's
        /// default view. correct must be the array from MarkInvalidRows, since position i stands
        /// for QuestionTypeIndex i+1.
        /// </summary>
        public void FilterByExam(System.Data.DataTable dt, bool[] correct, string UserMan)
        {
            StringBuilder filterEXPConnect = new StringBuilder();
            filterEXPConnect.Append(TextCodec.DecodeBase64("KAAxAD0AMQA="));
            for (int i = 0; i < correct.Length; i++)
            {
                // Each false flag adds one decoded fragment ending in its 1-based index. For
                // example, correct = {true, false} adds the fragment followed by 2.
                if (!correct[i])
                {
                    filterEXPConnect.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkAbgBkAGUAeAA8AD4A") + (i + 1));
                }
            }
            filterEXPConnect.Append(TextCodec.DecodeBase64("KQA="));
            filterEXPConnect.Append(TextCodec.DecodeBase64("IABhAG4AZAAgACgAMQA9ADEA"));

            System.Data.SqlClient.SqlDataReader reader = null;
            try
            {
                string connectionString = SqlHelper.GetConnectionString();
                string commandText = TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABNAGEAcgBrAGkAbgBnAFUAcwBlAHIAIABmAHIAbwBtACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIAIAB3AGgAZQByAGUAIABFAHgAYQBtAFUAcwBlAHIASQBEAD0AQABFAHgAYQBtAFUAcwBlAHIASQBEAA==");

                SqlParameter[] parameterValues1 = {
                    new SqlParameter(TextCodec.DecodeBase64("QABFAHgAYQBtAFUAcwBlAHIASQBEAA=="), UserMan)
                };
                // UserMan is passed as a SQL parameter and is not concatenated into the command
                // text.
                reader = SqlHelper.ExecuteReader(connectionString, CommandType.Text, commandText, parameterValues1);

                // Only the first column of the first returned row is read. If no row is returned,
                // this step adds nothing.
                if (reader.Read())
                {
                    string tmp;
                    tmp = reader[0].ToString();
                    string[] values;
                    // The value is split on either of the two characters built from 27 and '\b'.
                    // Each piece's position i then maps to index i+1, in the same way as the flags
                    // above.
                    values = tmp.Split(string.Concat(WebHelpers.IntToAsciiChar(27), '\b').ToCharArray());
                    for (int i = 0; i < values.Length; i++)
                    {
                        if (values[i] != TextCodec.DecodeBase64("MAA=") && values[i] != settings.CurrentUser)
                        {
                            filterEXPConnect.Append(TextCodec.DecodeBase64("IABhAG4AZAAgAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkAbgBkAGUAeAA8AD4A") + (i + 1));
                        }
                    }
                }
            }
            finally
            {
                // The reader is null only if ExecuteReader threw. Otherwise it is closed on both
                // the normal and the exception path.
                if (!(reader == null)) reader.Close();
            }
            filterEXPConnect.Append(TextCodec.DecodeBase64("KQA="));

            string tp;
            tp = baseRepository.GetQuestionTypeIdList(settings.CurrentUser);
            if (!String.IsNullOrEmpty(tp))
            {
                string endStr = "'";
                // endStr is a single quote only when tp contains the decoded marker. Otherwise it
                // stays empty.
                if (tp.IndexOf(TextCodec.DecodeBase64("LAAxADAALAA=")) < 0)
                { endStr = ""; }

                // tp is inserted into the filter expression as returned, without escaping.
                filterEXPConnect.Append(string.Concat(new string[] {
                    TextCodec.DecodeBase64("IABhAG4AZAAgACgAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACAAaQBuACgA"),
                    tp,
                    TextCodec.DecodeBase64("KQA="),
                    endStr,
                    TextCodec.DecodeBase64("KQA=")
                }));
            }

            System.Data.DataView view = dt.DefaultView;
            view.RowFilter = filterEXPConnect.ToString();
            dt = view.ToTable();
        }
    }
}
