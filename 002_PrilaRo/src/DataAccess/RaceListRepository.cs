using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess
{
    /// <summary>
    /// The race entries DataGateway keeps (the table its own queries name, keyed by RaceListID); a row
    /// holds the user, the subject, the answers, the score and the times.
    /// </summary>
    public class RaceListRepository : DataAccess2.TableAccess
    {
        private static readonly string[] Columns = new string[] { TextCodec.DecodeBase64("UgBhAGMAZQBMAGkAcwB0AEkARAA="), "UserID", "SubjectID", "UserAnswers", "Score", "StartTime", "EndTime" };

        public RaceListRepository()
            : base(TableOf(TextCodec.DecodeBase64("UwBOAFAAXwBSAGEAYwBlAEwAaQBzAHQAIAByAGwA")), TextCodec.DecodeBase64("UgBhAGMAZQBMAGkAcwB0AEkARAA="))
        {
        }

        /// <summary>The next sort number.</summary>
        public string NextRaceListId()
        {
            return this.NextValue(null, "SortNum");
        }

        /// <summary>Before adding: the id must be free.</summary>
        public string ValidateRecord(DocumentRecord record)
        {
            return this.CheckUnique(this.KeyColumn, record.RaceListID, null, "编号已存在。");
        }

        /// <summary>Adds the row.</summary>
        public string SaveAnswers(SqlConnection connection, DocumentRecord record)
        {
            return this.Insert(connection, null, Columns, Values(record));
        }

        /// <summary>Before changing: the new id must be free unless it is the row's own.</summary>
        public string ValidateUpdate(DocumentRecord record)
        {
            return this.CheckUnique(this.KeyColumn, record.RaceListID, record.RaceListID, "编号已存在。");
        }

        /// <summary>Changes the row whose id it had.</summary>
        public string SaveUserAnswers(SqlTransaction transaction, DocumentRecord record)
        {
            return this.Update(null, transaction, Columns, Values(record), record.RaceListID);
        }

        /// <summary>After an id changed: no other table keeps this id, so nothing follows.</summary>
        public string DeleteRaceList(SqlTransaction transaction, string id, string value)
        {
            return "";
        }

        /// <summary>Deletes the row.</summary>
        public string SaveRaceBatch(string id)
        {
            return this.DeleteInTransaction(id);
        }

        /// <summary>The row; its values stay null when there is none.</summary>
        public DocumentRecord LoadRecord(string id)
        {
            return ToModel(this.LoadRow(null, id));
        }

        /// <summary>The count of rows the condition selects.</summary>
        public string CountRaceLists(string where, SqlParameter[] parameters)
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

        public DataSet QueryDataSet(string sql, SqlParameter[] parameters)
        {
            return SelectText(null, sql, parameters);
        }

        private static string[] Values(DocumentRecord record)
        {
            return new string[] { record.RaceListID, record.UserID, record.SubjectID, record.UserAnswers, record.Score, record.StartTime, record.EndTime };
        }

        private static DocumentRecord ToModel(DataRow row)
        {
            DocumentRecord record = new DocumentRecord();
            if (row == null)
                return record;
            record.RaceListID = Text(row, TextCodec.DecodeBase64("UgBhAGMAZQBMAGkAcwB0AEkARAA="));
            record.UserID = Text(row, "UserID");
            record.SubjectID = Text(row, "SubjectID");
            record.UserAnswers = Text(row, "UserAnswers");
            record.Score = Text(row, "Score");
            record.StartTime = Text(row, "StartTime");
            record.EndTime = Text(row, "EndTime");
            return record;
        }
    }
}
