using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using App.Data2;
using Models;
using SqlHelper = App.Data2.SqlHelper;

namespace ExamMarking
{
    /// <summary>
    /// The marking steps under the names ExamAdmin/MarkPaper.aspx.cs calls them by, and those it needs that
    /// no class had (saving the marks, renumbering, the types' text).
    /// </summary>
    public partial class AnswerValidator
    {
        /// <summary>Before marking: the exam user's paper must allow it; clears its markers.</summary>
        public string ClearUserCurrent(string examUserId)
        {
            return this.ClearMarkers(examUserId);
        }

        /// <summary>Cancels the marking: clears the paper's markers.</summary>
        public string ResetUserMarking(string examUserId)
        {
            return this.ClearMarkers(examUserId);
        }

        /// <summary>
        /// Saves the marker's marks: AnswerData holds the marks of each question type in SelectedTypes (the
        /// type numbers, comma separated), the types joined by char 27. They are kept on the exam user's answer
        /// row (MarkTypes, Marks), then the paper is marked and its markers cleared (ClearMarkers(examUserId)).
        /// Returns "" or the message.
        /// </summary>
        public string SaveMarks(AnswerSheet sheet)
        {
            SqlHelper.ExecuteNonQuery(SqlHelper.GetConnString(), CommandType.Text,
                "update SNE_ExamUserAnswer set MarkTypes=@MarkTypes, Marks=@Marks where ExamUserID=@ExamUserID",
                new SqlParameter("@MarkTypes", sheet.SelectedTypes), new SqlParameter("@Marks", sheet.AnswerData),
                new SqlParameter("@ExamUserID", sheet.ExamUserId));
            return this.ClearMarkers(sheet.ExamUserId);
        }

        /// <summary>
        /// Numbers the question types 1, 2, ... in their order and gives each question the new number of its
        /// type, as the later steps find a question's type by that number (row number - 1).
        /// </summary>
        public void RenumberQuestions(DataTable questionTypes, DataTable questions)
        {
            string column = StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUASQBuAGQAZQB4AA==");
            Dictionary<string, string> numbers = new Dictionary<string, string>();
            for (int i = 0; i < questionTypes.Rows.Count; i++)
            {
                numbers[questionTypes.Rows[i][column].ToString()] = (i + 1).ToString();
                questionTypes.Rows[i][column] = i + 1;
            }
            foreach (DataRow question in questions.Rows)
            {
                string number;
                if (numbers.TryGetValue(question[column].ToString(), out number))
                {
                    question[column] = number;
                }
            }
        }

        /// <summary>The text of the question types (names, notes) HTML-encoded, so that it shows as text on the marking page.</summary>
        public void ApplyTextReplacements(DataTable questionTypes)
        {
            foreach (DataRow row in questionTypes.Rows)
            {
                foreach (DataColumn column in questionTypes.Columns)
                {
                    if (column.DataType == typeof(string) && !row.IsNull(column))
                    {
                        row[column] = System.Web.HttpUtility.HtmlEncode((string)row[column]);
                    }
                }
            }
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
