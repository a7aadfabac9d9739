using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using App.Data2;
using SqlHelper = App.Data2.SqlHelper;

namespace ExamMarking
{
    /// <summary>
    /// The marking steps under the names ExamAdmin/MarkPaper.aspx.cs calls them by.
    /// </summary>
    public partial class AnswerValidator
    {
        /// <summary>Before marking: the exam user's paper must allow it; clears its markers.</summary>
        public string ClearUserCurrent(string examUserId)
        {
            return this.GetNewPaperName(examUserId);
        }

        /// <summary>Cancels the marking: clears the paper's markers.</summary>
        public string ResetUserMarking(string examUserId)
        {
            return this.GetNewPaperName(examUserId);
        }

        /// <summary>The question types of the exam user's paper; null when the paper cannot be read.</summary>
        public DataTable GetQuestionTypes(string examUserId)
        {
            return this.LoadPerformanceTable(examUserId);
        }

        /// <summary>
        /// Per question type, true where it needs no marking by hand; also shows the answers in the question
        /// rows. The same steps as DataAccess.ExamUserService.MarkInvalidRows, which this calls.
        /// </summary>
        public bool[] ValidateAnswers(DataTable questions, DataTable questionTypes)
        {
            return new global::DataAccess.ExamUserService().MarkInvalidRows(questions, questionTypes);
        }

        /// <summary>
        /// Filters the rows to the question types the user marks: not those that need no marking, not those
        /// another marker holds, and only the types the user may mark (DataAccess.ExamUserService.FilterByExam
        /// does the same for its service).
        /// </summary>
        public void ApplyAnswerFilter(DataTable table, bool[] correct, string examUserId)
        {
            StringBuilder filter = new StringBuilder();
            filter.Append(StringUtil.FromBase64Text("KAAxAD0AMQA="));
            for (int i = 0; i < correct.Length; i++)
            {
                if (!correct[i])
                {
                    filter.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkAbgBkAGUAeAA8AD4A") + (i + 1));
                }
            }
            filter.Append(StringUtil.FromBase64Text("KQA="));
            filter.Append(StringUtil.FromBase64Text("IABhAG4AZAAgACgAMQA9ADEA"));

            SqlDataReader reader = null;
            try
            {
                reader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text,
                    StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABNAGEAcgBrAGkAbgBnAFUAcwBlAHIAIABmAHIAbwBtACAAUwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIAIAB3AGgAZQByAGUAIABFAHgAYQBtAFUAcwBlAHIASQBEAD0AQABFAHgAYQBtAFUAcwBlAHIASQBEAA=="),
                    new SqlParameter(StringUtil.FromBase64Text("QABFAHgAYQBtAFUAcwBlAHIASQBEAA=="), examUserId));
                if (reader.Read())
                {
                    string[] markers = reader[0].ToString().Split(string.Concat(PasswordHasher.FromCharCode(27), '\b').ToCharArray());
                    for (int i = 0; i < markers.Length; i++)
                    {
                        if (markers[i] != StringUtil.FromBase64Text("MAA=") && markers[i] != this.userContext.CurrentUser)
                        {
                            filter.Append(StringUtil.FromBase64Text("IABhAG4AZAAgAFEAdQBlAHMAdABpAG8AbgBUAHkAcABlAEkAbgBkAGUAeAA8AD4A") + (i + 1));
                        }
                    }
                }
            }
            finally
            {
                if (reader != null) reader.Close();
            }
            filter.Append(StringUtil.FromBase64Text("KQA="));

            string types = this.textFormatter.GetQuestionTypeList(this.userContext.CurrentUser);
            if (!string.IsNullOrEmpty(types))
            {
                string end = "'";
                if (types.IndexOf(StringUtil.FromBase64Text("LAAxADAALAA=")) < 0)
                {
                    end = "";
                }
                filter.Append(string.Concat(new string[] {
                    StringUtil.FromBase64Text("IABhAG4AZAAgACgAUQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBEACAAaQBuACgA"),
                    types,
                    StringUtil.FromBase64Text("KQA="),
                    end,
                    StringUtil.FromBase64Text("KQA=")
                }));
            }
            table.DefaultView.RowFilter = filter.ToString();
        }
    }
}
