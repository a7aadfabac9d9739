/*
 * Scores one exam attempt and builds text reports of score details. CalculateScore reads the
 * attempt's Scores and AnswerStates text, sums the scores and checks each answer state against the
 * paper's question types and computer-mark flags. It then writes one of three updates to the
 * exam-user row through SqlHelper. Only the full path also looks up a score level and calls the
 * credit procedure. BuildScoreReport and ReadScoreDetail both check a key with IsValidKey, call
 * ExecuteExamUserTransaction for each id, and join the non-empty results line by line.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using App.Data;
using DataAccess2;
using Models2;

namespace DataAccess
{
   public partial class ExamUserService
   {
      /// <summary>
      /// Every return path gives an empty string, so callers see the outcome only in the database
      /// rows this method updates.
      /// </summary>
      public string CalculateScore(string studentId)
      {
        ExamAnswerRepository answerRepository = new ExamAnswerRepository();
        TextCollection loBusiness = answerRepository.Load(null, studentId);
        // Only the first character of this value is used when splitting Scores below.
        string separator = WebHelpers.IntToAsciiChar(127);
        // Wrapping both the stored text and the decoded marker in separators makes IndexOf match a
        // whole entry only. For a marker M, an entry "M2" gives "sepM2sep", which does not contain
        // "sepMsep".
        if (string.Concat(separator, loBusiness.Scores, separator).IndexOf(string.Concat(separator, TextCodec.DecodeBase64("LQAwAA=="), separator)) >= 0)
        {
          // When the marker entry is present, this update runs and no scoring happens. The id is
          // passed as the @examUserID parameter, not spliced into the text.
          SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(), CommandType.Text, string.Concat(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHMAZQB0ACAAUABhAHAAZQByAFMAdABhAHQAZQBJAEQAPQAtADIAIAB3AGgAZQByAGUAIABlAHgAYQBtAFUAcwBlAHIASQBEAD0A"), "@examUserID"), new SqlParameter("@examUserID", studentId));
          return "";
        }

        decimal score = 0;
        // A state of 1 sends the attempt to the partial update below. It is set either by a
        // non-decimal score or by an answer-state check.
        int state = 0;
        string[] scores = loBusiness.Scores.Split(new char[] { separator[0] });
        // The loop stops at the first non-decimal entry, and the partial sum so far is what gets
        // stored. For example, entries "2", "3", "x" give a score of 5 and a state of 1.
        for (int i = 0; i < scores.Length; i++)
        {
          if (!WebHelpers.IsDecimal(scores[i]))
          {
            state = 1;
            break;
          }
          score = score + decimal.Parse(scores[i]);
        }

        DataSet paperData = SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text, string.Concat(TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIABRAHUAZQBzAHQAaQBvAG4AVAB5AHAAZQBzACwAQwBvAG0AcAB1AHQAZQByAE0AYQByAGsAcwAgAGYAcgBvAG0AIABTAE4ARQBfAFAAYQBwAGUAcgBMAGkAcwB0ACAAcABsACAAaQBuAG4AZQByACAAagBvAGkAbgAgAHMAbgBlAF8AZQB4AGEAbQB1AHMAZQByACAAZQB1ACAAbwBuACAAcABsAC4AcABhAHAAZQByAGwAaQBzAHQAaQBkAD0AZQB1AC4AcABhAHAAZQByAGwAaQBzAHQAaQBkACAAdwBoAGUAcgBlACAAZQB1AC4AZQB4AGEAbQB1AHMAZQByAGkAZAA9AA=="), "@examUserID"), new SqlParameter("@examUserID", studentId));
        // Only the first row is read, so a missing row throws. Both comma lists must have at least
        // as many entries as AnswerStates, because they are indexed by the same i.
        DataTable paperTable = paperData.Tables[0];
        string[] questionTypes = paperTable.Rows[0][TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFQAeQBwAGUAcwA=")].ToString().Split(new char[] { ',' });
        string[] computerMarks = paperTable.Rows[0][TextCodec.DecodeBase64("QwBvAG0AcAB1AHQAZQByAE0AYQByAGsAcwA=")].ToString().Split(new char[] { ',' });
        // AnswerStates is split on a different separator than Scores.
        string[] answerStates = loBusiness.AnswerStates.Split(new char[] { WebHelpers.IntToAsciiChar(27)[0] });
        for (int i = 0; i < answerStates.Length; i++)
        {
          // A question counts as unfinished when its state equals the decoded value and its
          // computer-mark flag equals that same value.
          if (computerMarks[i] == TextCodec.DecodeBase64("MAA=") && answerStates[i] == TextCodec.DecodeBase64("MAA="))
          {
            state = 1;
            break;
          }
          // int.Parse throws if a question type is not numeric. Types of 4 or more are caught here
          // whatever their computer-mark flag.
          if (int.Parse(questionTypes[i]) >= 4 && answerStates[i] == TextCodec.DecodeBase64("MAA="))
          {
            state = 1;
            break;
          }
        }

        if (state == 1)
        {
          // The score is written into the SQL text directly, while the id goes in as a parameter.
          SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(), CommandType.Text, string.Concat(TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHMAZQB0ACAAUABhAHAAZQByAFMAdABhAHQAZQBJAEQAPQAyACwAcwBjAG8AcgBlAD0A"), score.ToString(), TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIABlAHgAYQBtAFUAcwBlAHIASQBEAD0A"), "@examUserID"), new SqlParameter("@examUserID", studentId));
          return "";
        }

        // These defaults are kept when the level query returns no row.
        string loScoreLevelID = TextCodec.DecodeBase64("MAA=");
        string creditGet = TextCodec.DecodeBase64("MAA=");
        string sqlCheck = string.Concat(TextCodec.DecodeBase64("cwBlAGwAZQBjAHQAIAB0AG8AcAAgADEAIABzAGMALgBTAGMAbwByAGUATABlAHYAZQBsAEkARAAsAGMAcgBlAGQAaQB0AGcAZQB0ACAAZgByAG8AbQAgAFMATgBFAF8AUwBjAG8AcgBlAEwAZQB2AGUAbAAgAHMAYwAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABzAG4AZQBfAGUAeABhAG0AdQBzAGUAcgAgAGUAdQAgAG8AbgAgAHMAYwAuAHAAYQBwAGUAcgBsAGkAcwB0AGkAZAA9AGUAdQAuAHAAYQBwAGUAcgBsAGkAcwB0AGkAZAAgAGEAbgBkACAAZQB1AC4AZQB4AGEAbQB1AHMAZQByAGkAZAA9AA=="), "@examUserID", TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA="), score.ToString(), TextCodec.DecodeBase64("IABiAGUAdAB3AGUAZQBuACAAUwBjAG8AcgBlAEwAZQB2AGUAbABTAHQAYQByAHQAIABhAG4AZAAgAFMAYwBvAHIAZQBMAGUAdgBlAGwARQBuAGQAIABvAHIAZABlAHIAIABiAHkAIABTAGMAbwByAGUATABlAHYAZQBsAFMAdABhAHIAdAAgAGQAZQBzAGMA"));
        // Only the first returned row supplies the level id and the credit value.
        DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text, sqlCheck, new SqlParameter("@examUserID", studentId));
        DataTable dt = ds.Tables[0];
        if (dt.Rows.Count > 0)
        {
          loScoreLevelID = dt.Rows[0][TextCodec.DecodeBase64("UwBjAG8AcgBlAEwAZQB2AGUAbABJAEQA")].ToString();
          creditGet = dt.Rows[0][TextCodec.DecodeBase64("YwByAGUAZABpAHQAZwBlAHQA")].ToString();
        }

        SqlHelper.ExecuteNonQuery(SqlHelper.GetConnectionString(), CommandType.Text, string.Concat(new string[]
        {
          TextCodec.DecodeBase64("dQBwAGQAYQB0AGUAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAHMAZQB0ACAAUABhAHAAZQByAFMAdABhAHQAZQBJAEQAPQA5ADkALABzAGMAbwByAGUAPQA="),
          score.ToString(),
          TextCodec.DecodeBase64("LABTAGMAbwByAGUATABlAHYAZQBsAEkARAA9AA=="),
          loScoreLevelID,
          TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIABlAHgAYQBtAFUAcwBlAHIASQBEAD0A"),
          "@examUserID"
        }), new SqlParameter("@examUserID", studentId));

        ExamUserRepository userRepository = new ExamUserRepository();
        CatalogEntry loExamUser = userRepository.GetExamUserById(studentId);
        // creditGet may still hold its default here when no level row matched.
        baseRepository.ExecuteUserCreditProcedure(null, null, loExamUser.UserId, loExamUser.PaperId, creditGet, 1, "");
        return "";
      }

      public string BuildScoreReport(string studentIds, string key, string filter)
      {
        // An empty key skips validation and is replaced by a decoded default below.
        bool isValid = string.IsNullOrEmpty(key) ? true : IsValidKey(key);
        if (!isValid)
        {
          return TextCodec.DecodeBase64("qGChbAln5YtjaEho3GeEdkNnUJY=");
        }
        if (string.IsNullOrEmpty(key))
        {
          key = TextCodec.DecodeBase64("LQAxAA==");
        }
        // Empty ids from stray commas are still passed to the transaction call.
        string[] ids = studentIds.Split(new char[] { ',' });
        StringBuilder result = new StringBuilder();
        for (int i = 0; i < ids.Length; i++)
        {
          string detail = baseRepository.ExecuteExamUserTransaction(null, ids[i], key, filter);
          if (!string.IsNullOrEmpty(detail))
          {
            // Ids whose detail is empty are left out of the report.
            result.AppendLine(string.Concat(TextCodec.DecodeBase64("cGVuYw=="), ids[i], TextCodec.DecodeBase64(""), detail));
          }
        }
        return result.ToString();
      }

      public bool IsValidKey(string key)
      {
        return baseRepository.IsFileBoxOwnedByUser(key);
      }

      /// <summary>
      /// Unlike BuildScoreReport, an empty key is not exempt from validation here.
      /// </summary>
      public string ReadScoreDetail(CatalogEntry examUser, string key)
      {
        if (!IsValidKey(key))
        {
          return TextCodec.DecodeBase64("qGChbAln5YtjaEho3GeEdkNnUJY=");
        }
        // These states are set on the caller's object before BuildCommand, so the filter includes
        // them and the caller sees the change.
        examUser.SubmitState = TextCodec.DecodeBase64("MQA=");
        examUser.MarkState = TextCodec.DecodeBase64("MQA=");
        StringBuilder result = new StringBuilder();
        SqlCommandContext command = BuildCommand(examUser);
        SqlDataReader reader = null;
        try
        {
          // The where prefix is added only when BuildCommand produced a clause.
          string whereClause = string.IsNullOrEmpty(command.WhereClause) ? "" : TextCodec.DecodeBase64("IAB3AGgAZQByAGUAIAA=") + command.WhereClause;
          reader = SqlHelper.ExecuteReader(SqlHelper.GetConnectionString(), CommandType.Text, TextCodec.DecodeBase64("") + TextCodec.DecodeBase64("ZQB4AGEAbQB1AHMAZQByAGkAZAA=") + TextCodec.DecodeBase64("IABmAHIAbwBtACAAIABTAE4ARQBfAEUAeABhAG0AVQBzAGUAcgAgAGUAdQAgAGkAbgBuAGUAcgAgAGoAbwBpAG4AIABzAG4AcwBfAHUAcwBlAHIAIAB1AHMAIABvAG4AIABlAHUALgB1AHMAZQByAGkAZAA9AHUAcwAuAHUAcwBlAHIAaQBkACAA") + whereClause, command.Parameters);
          while (reader.Read())
          {
            // reader[0] is the first selected column, used as the id for each transaction call.
            string detail = baseRepository.ExecuteExamUserTransaction(null, reader[0].ToString(), key, TextCodec.DecodeBase64(""));
            if (!string.IsNullOrEmpty(detail))
            {
              result.AppendLine(TextCodec.DecodeBase64("cGVuYw==") + reader[0].ToString() + TextCodec.DecodeBase64("") + detail);
            }
          }
        }
        catch (Exception ex)
        {
          // On any exception, the lines gathered so far are discarded and the message text is
          // returned instead of being thrown.
          return TextCodec.DecodeBase64("Z2JMiNFTH3UZle+LDP8Zle+LiG1vYBr/") + ex.Message;
        }
        finally
        {
          // The finally block closes the reader even when the catch returns early.
          if (reader != null)
          {
            reader.Close();
          }
        }
        return result.ToString();
      }
   }
}
