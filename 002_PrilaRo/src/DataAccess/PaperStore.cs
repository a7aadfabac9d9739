using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess
{
    /// <summary>
    /// The exam paper lists (SNE_PaperList, keyed by PaperListID) as ExamUserService reads one and TableImporter
    /// adds and changes them; the columns are the ClientSettings properties of the same names.
    /// </summary>
    public class PaperStore : DataAccess2.TableAccess
    {
        private static readonly string[] Columns = new string[] {
            "UserID", "DifficultyID", "StateID", "LearnTaskID", "SubjectNames", "PaperName", "GetBankMethod", "GetOrder",
            "Subjects", "Knowledges", "CustomQuestions", "PaperScore", "QuestionTypes", "QuestionNum", "TypeScores",
            "TypeMemos", "EnableCustomScores", "TimeLength", "PeriodStart", "PeriodEnd", "CheckUserID", "IsChecked",
            "LateRegAdd", "DisplayMode", "GenerateNow", "SortRule", "ExamUsers", "MaxExamCount", "SelectShare", "InTime",
            "ExamInform", "WrongScores", "EmptyScores", "ComputerMarks", "ScoreRules", "EnableIPRules", "ForbidIP",
            "PaperMemoPre" };

        public PaperStore()
            : base("SNE_PaperList", "PaperListID")
        {
        }

        /// <summary>The signed-in user the service works for.</summary>
        public ConfigurationRecord Settings { get; set; }

        /// <summary>The paper list; its values stay null when there is none.</summary>
        public ClientSettings LoadLog(SqlTransaction transaction, string paperListId)
        {
            ClientSettings paper = new ClientSettings();
            Fill(paper, this.LoadRow(transaction, paperListId));
            return paper;
        }

        /// <summary>Adds the paper list; returns its new PaperListID, or the message.</summary>
        public string SavePaperRecord(SqlTransaction transaction, SqlConnection connection, ClientSettings paper)
        {
            string[] values = Values(paper);
            System.Text.StringBuilder names = new System.Text.StringBuilder();
            System.Text.StringBuilder marks = new System.Text.StringBuilder();
            System.Collections.ArrayList parameters = new System.Collections.ArrayList();
            for (int i = 0; i < Columns.Length; i++)
            {
                if (string.IsNullOrEmpty(values[i]))
                    continue;
                names.Append(names.Length == 0 ? "" : ",").Append(Columns[i]);
                marks.Append(marks.Length == 0 ? "@" : ",@").Append(Columns[i]);
                parameters.Add(new SqlParameter("@" + Columns[i], values[i]));
            }
            string sql = "insert into SNE_PaperList(" + names + ") values(" + marks + ");select scope_identity()";
            SqlParameter[] array = (SqlParameter[])parameters.ToArray(typeof(SqlParameter));
            object id = transaction != null
                ? App.Data.SqlHelper.ExecuteScalar(transaction, CommandType.Text, sql, array)
                : App.Data.SqlHelper.ExecuteScalar(connection, CommandType.Text, sql, array);
            return id == null || id is System.DBNull ? "保存试卷失败。" : id.ToString();
        }

        /// <summary>
        /// Changes the paper list whose id was OldPaperListID (else PaperListID); an empty value (an empty cell
        /// of an imported sheet) leaves its column as it is.
        /// </summary>
        public string SaveRecordSimple(SqlTransaction transaction, SqlConnection connection, ClientSettings paper)
        {
            string[] values = Values(paper);
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] == "")
                    values[i] = null;
            }
            return this.Update(connection, transaction, Columns, values,
                string.IsNullOrEmpty(paper.OldPaperListID) ? paper.PaperListID : paper.OldPaperListID);
        }

        private static string[] Values(ClientSettings p)
        {
            return new string[] {
                p.UserID, p.DifficultyID, p.StateID, p.LearnTaskID, p.SubjectNames, p.PaperName, p.GetBankMethod, p.GetOrder,
                p.Subjects, p.Knowledges, p.CustomQuestions, p.PaperScore, p.QuestionTypes, p.QuestionNum, p.TypeScores,
                p.TypeMemos, p.EnableCustomScores, p.TimeLength, p.PeriodStart, p.PeriodEnd, p.CheckUserID, p.IsChecked,
                p.LateRegAdd, p.DisplayMode, p.GenerateNow, p.SortRule, p.ExamUsers, p.MaxExamCount, p.SelectShare, p.InTime,
                p.ExamInform, p.WrongScores, p.EmptyScores, p.ComputerMarks, p.ScoreRules, p.EnableIPRules, p.ForbidIP,
                p.PaperMemoPre };
        }
    }
}
