using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using UserDataAccess;
using SqlHelper = App.Data2.SqlHelper;
using Models;
using App.Data2;
namespace ExamMarking
{
    public partial class AnswerValidator
    {
        public string UpdateExamScore(string examUserId)
        {
            ScoreContext ra = new ScoreContext();
            AnswerSheet sheet = ra.GetModelByUserID(null, examUserId);
            string separator = PasswordHasher.FromCharCode(127);
            string zero = StringUtil.FromBase64Text("MAA=");

            if ((separator + sheet.ItemScores + separator).IndexOf(separator + StringUtil.FromBase64Text("LQAwAA==") + separator) >= 0)
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString(), CommandType.Text,
                    StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHMAZQB0ACAAUABhAHAAZQByAFMAdABhAHQAZQBJAEQAPQAtADIAIAB3AGgAZQByAGUAIABlAHgAYQBtAFUAcwBlAHIASQBEAD0A") + "@examUserID",
                    new SqlParameter("@examUserID", examUserId));
                return "";
            }

            decimal score = 0;
            int needsReview = 0;
            string[] itemScores = sheet.ItemScores.Split(new char[] { separator[0] });
            for (int i = 0; i < itemScores.Length; i++)
            {
                if (!PasswordHasher.IsNumeric(itemScores[i]))
                {
                    needsReview = 1;
                    break;
                }
                score += decimal.Parse(itemScores[i]);
            }

            DataSet ds = SqlHelper.ExecuteDataset(SqlHelper.ConnectionString(), CommandType.Text,
                StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBzACwAQwBvAG0AcAB1AHQAZQByAE0AYQByAGsAcwAgAGYAcgBvAG0AIABTAE4ARQBfAFAAYQBwAGUAcgBMAGkAcwB0ACAAcABsACAAaQBuAG4AZQByACAAagBvAGkAbgAgAHMAbgBlAF8AZQB4AGEAbQB1AHMAZQByACAAZQB1ACAAbwBuACAAcABsAC4AcABhAHAAZQByAGwAaQBzAHQAaQBkAD0AZQB1AC4AcABhAHAAZQByAGwAaQBzAHQAaQBkACAAdwBoAGUAcgBlACAAZQB1AC4AZQB4AGEAbQB1AHMAZQByAGkAZAA9AA==") + "@examUserID",
                new SqlParameter("@examUserID", examUserId));
            DataTable table = ds.Tables[0];
            string[] questionTypes = table.Rows[0][StringUtil.FromBase64Text("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAcwA=")].ToString().Split(new char[] { ',' });
            string[] computerMarks = table.Rows[0][StringUtil.FromBase64Text("QwBvAG0AcAB1AHQAZQByAE0AYQByAGsAcwA=")].ToString().Split(new char[] { ',' });
            string[] answers = sheet.Answers.Split(new char[] { PasswordHasher.FromCharCode(27)[0] });
            for (int i = 0; i < answers.Length; i++)
            {
                if (computerMarks[i] == zero && answers[i] == zero)
                {
                    needsReview = 1;
                    break;
                }
                if (int.Parse(questionTypes[i]) >= 4 && answers[i] == zero)
                {
                    needsReview = 1;
                    break;
                }
            }

            if (needsReview == 1)
            {
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString(), CommandType.Text,
                    StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHMAZQB0ACAAUABhAHAAZQByAFMAdABhAHQAZQBJAEQAPQAyACwAcwBjAG8AcgBlAD0A")
                    + score.ToString() + StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIABlAHgAYQBtAFUAcwBlAHIASQBEAD0A") + "@examUserID",
                    new SqlParameter("@examUserID", examUserId));
                return "";
            }

            string scoreLevelId = zero;
            string credit = zero;
            DataTableCollection tables = SqlHelper.ExecuteDataset(SqlHelper.ConnectionString(), CommandType.Text,
                string.Concat(
                    StringUtil.FromBase64Text("cwBlAGwAZQBjAHQAIAB0AG8AcAAgADEAIABzAGMALgBTAGMAbwByAGUATABlAHYAZQBsAEkARAAsAGMAcgBlAGQAaQB0AGcAZQB0ACAAZgByAG8AbQAgAFMATgBFAF8AUwBjAG8AcgBlAEwAZQB2AGUAbAAgAHMAYwAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABzAG4AZQBfAGUAeABhAG0AdQBzAGUAcgAgAGUAdQAgAG8AbgAgAHMAYwAuAHAAYQBwAGUAcgBsAGkAcwB0AGkAZAA9AGUAdQAuAHAAYQBwAGUAcgBsAGkAcwB0AGkAZAAgAGEAbgBkACAAZQB1AC4AZQB4AGEAbQB1AHMAZQByAGkAZAA9AA=="),
                    "@examUserID",
                    StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA="),
                    score.ToString(),
                    StringUtil.FromBase64Text("IABiAGUAdAB3AGUAZQBuACAAUwBjAG8AcgBlAEwAZQB2AGUAbABTAHQAYQByAHQAIABhAG4AZAAgAFMAYwBvAHIAZQBMAGUAdgBlAGwARQBuAGQAIABvAHIAZABlAHIAIABiAHkAIABTAGMAbwByAGUATABlAHYAZQBsAFMAdABhAHIAdAAgAGQAZQBzAGMA")),
                new SqlParameter("@examUserID", examUserId)).Tables;
            DataTable levels = tables[0];
            if (levels.Rows.Count > 0)
            {
                scoreLevelId = levels.Rows[0][StringUtil.FromBase64Text("UwBjAG8AcgBlAEwAZQB2AGUAbABJAEQA")].ToString();
                credit = levels.Rows[0][StringUtil.FromBase64Text("YwByAGUAZABpAHQAZwBlAHQA")].ToString();
            }

            SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString(), CommandType.Text,
                string.Concat(
                    StringUtil.FromBase64Text("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHMAZQB0ACAAUABhAHAAZQByAFMAdABhAHQAZQBJAEQAPQA5ADkALABzAGMAbwByAGUAPQA="),
                    score.ToString(),
                    StringUtil.FromBase64Text("LABTAGMAbwByAGUATABlAHYAZQBsAEkARAA9AA=="),
                    scoreLevelId,
                    StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIABlAHgAYQBtAFUAcwBlAHIASQBEAD0A"),
                    "@examUserID"),
                new SqlParameter("@examUserID", examUserId));

            TaskRepository by = new TaskRepository();
            ReportFilter @do = by.GetModelByUserID(examUserId);
            textFormatter.AddCredit(null, null, @do.UserID,
            @do.UserName,
            credit
            , 1, "");
            return ""; 
        }

        public string JoinSelectedValues(string examUserIds, string
            selectedValues, string format)
        {
            if (!string.IsNullOrEmpty(selectedValues) && !IsBlank(selectedValues))
            {
                return StringUtil.FromBase64Text("qGChbAln5YtjaEho3GeEdkNnUJY=");
            }
            
            string[] parts;
            string text;
            if (!string.IsNullOrEmpty(selectedValues))
            {
               
                parts = examUserIds.Split(new char[] { ',' }) ;
            }
            else
            {
                
                selectedValues = StringUtil.FromBase64Text("LQAxAA==");
                parts = examUserIds.Split(new char[] { ',' });
            }
            StringBuilder sb = new StringBuilder();
            for (int j = 0; j < parts.Length; j++)
            {
                text = textFormatter.JoinSelectedValues(null, parts[j], selectedValues, format);
                if(string.IsNullOrEmpty(text))
                    continue;
                sb.AppendLine(StringUtil.FromBase64Text("cGVuYw==")+parts[j]+"" + text);
            }
            return sb.ToString();
           
        }

        public bool IsBlank(string selectedValues)
        {
            return textFormatter.IsBlank(selectedValues);
        }

        public string ReadExamScores(ReportFilter filter, string selectedValues)
        {
            if (IsBlank(selectedValues))
            { filter.Status = StringUtil.FromBase64Text("MQA="); }
            else
                return StringUtil.FromBase64Text("qGChbAln5YtjaEho3GeEdkNnUJY=");
            filter.Flag = StringUtil.FromBase64Text("MQA=");
            StringBuilder sb = new StringBuilder();
            CommandSpec ad12 = BuildCommand(filter);
            
            SqlDataReader dataReader = null;
            try
            {
                string columns = StringUtil.FromBase64Text("ZQB4AGEAbQB1AHMAZQByAGkAZAA=");
                string connectionString = SqlHelper.ConnectionString();
                const string prefix = "";
                string from = StringUtil.FromBase64Text("IABmAHIAbwBtACAAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAGUAdQAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABzAG4AcwBfAHUAcwBlAHIAIAB1AHMAIABvAG4AIABlAHUALgB1AHMAZQByAGkAZAA9AHUAcwAuAHUAcwBlAHIAaQBkACAA");
                string where = string.IsNullOrEmpty(ad12.WhereClause)
                    ? ""
                    : StringUtil.FromBase64Text("IAB3AGgAZQByAGUAIAA=") + ad12.WhereClause;
                dataReader = SqlHelper.ExecuteReader(connectionString, CommandType.Text, prefix + columns + from + where, ad12.Parameters);
                while (dataReader.Read())
                {
                    string s2 = textFormatter.JoinSelectedValues(null, dataReader[0].ToString(), selectedValues, "");
                    if (string.IsNullOrEmpty(s2))
                    {
                        continue;
                    }

                    sb.AppendLine(StringUtil.FromBase64Text("cGVuYw==")+dataReader[0] + "" + s2);
                }
            }
            catch (Exception e)
            {
                return StringUtil.FromBase64Text("Z2JMiNFTH3UZle+LDP8Zle+LiG1vYBr/") + e.Message ;
            }
            finally
            {
                if (dataReader != null)
                    dataReader.Close();
            }
            return sb.ToString();
        }
    }
}
