using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess2
{
    /// <summary>
    /// The exam users' answer rows DataAccess.UserAnswerService keeps (the table its own queries name,
    /// keyed by the id it sorts them by); Key is a row's id, Scores and AnswerStates the scores and states
    /// of the answers, each item ended by char 127.
    /// </summary>
    public class ExamAnswerRepository : DataAccess2.TableAccess
    {
        private static readonly string[] Columns = new string[] { TextCodec.Decode("RQB4AGEAbQBVAHMAZQByAEEAbgBzAHcAZQByAEkARAA="), "Scores", "AnswerStates" };

        public ExamAnswerRepository()
            : base(TableOf(TextCodec.Decode("UwBOAEUAXwBFAHgAYQBtAFUAcwBlAHIAQQBuAHMAdwBlAHIAIABlAHUAYQA=")), TextCodec.Decode("RQB4AGEAbQBVAHMAZQByAEEAbgBzAHcAZQByAEkARAA="))
        {
        }

        /// <summary>The next id.</summary>
        public string GetNewId()
        {
            return this.NextValue(null, this.KeyColumn);
        }

        /// <summary>Adds the row on a connection of its own.</summary>
        public string Insert(TextCollection record)
        {
            using (SqlConnection connection = App.Data.SqlHelper.CreateConnection())
            {
                connection.Open();
                return this.Insert(connection, null, Columns, Values(record));
            }
        }

        /// <summary>Deletes the row.</summary>
        public string Delete(string id)
        {
            return this.DeleteInTransaction(id);
        }

        /// <summary>Adds the change to the row's state flags.</summary>
        public string UpdateExamState(SqlTransaction transaction, string id, string state)
        {
            return this.ChangeState(transaction, id, state);
        }

        /// <summary>The row; its values stay null when there is none.</summary>
        public TextCollection Load(SqlTransaction transaction, string id)
        {
            return ToModel(this.LoadRow(transaction, id));
        }

        /// <summary>The count of rows the condition selects.</summary>
        public string Count(string where, SqlParameter[] parameters)
        {
            return this.Count(null, where, parameters);
        }

        public DataSet QueryDataSet(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return Select(null, fields, tables, where, parameters);
        }

        public DataSet QueryDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, App.Data.LevelState level)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy, level);
        }

        public DataSet QueryDataSetPaged(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static string[] Values(TextCollection record)
        {
            return new string[] { record.Key, record.Scores, record.AnswerStates };
        }

        private static TextCollection ToModel(DataRow row)
        {
            TextCollection record = new TextCollection();
            if (row == null)
                return record;
            record.Key = Text(row, TextCodec.Decode("RQB4AGEAbQBVAHMAZQByAEEAbgBzAHcAZQByAEkARAA="));
            record.Scores = Text(row, "Scores");
            record.AnswerStates = Text(row, "AnswerStates");
            return record;
        }
    }
}
