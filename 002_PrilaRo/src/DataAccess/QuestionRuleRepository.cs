using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess
{
    /// <summary>
    /// The question rules ScoreLevelQuery keeps (the table its own queries name, keyed by the id it sorts
    /// them by); CurrentKey is a rule's id, OriginalKey the id it had.
    /// </summary>
    public class QuestionRuleRepository : DataAccess2.TableAccess
    {
        private static readonly string[] Columns = new string[] { TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFIAdQBsAGUAcwBJAEQA") };

        public QuestionRuleRepository()
            : base(TableOf(TextCodec.DecodeBase64("UwBOAEUAXwBRAHUAZQBzAHQAaQBvAG4AUgB1AGwAZQBzACAAcQByAA==")), TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFIAdQBsAGUAcwBJAEQA"))
        {
        }

        /// <summary>The next sort number.</summary>
        public string GetNextSortNumber()
        {
            return this.NextValue(null, "SortNum");
        }

        /// <summary>Before adding: the id must be free.</summary>
        public string ValidateInsert(ProfileRecord record)
        {
            return this.CheckUnique(this.KeyColumn, record.CurrentKey, null, "编号已存在。");
        }

        /// <summary>Adds the row.</summary>
        public string SaveRule(SqlConnection connection, ProfileRecord record)
        {
            return this.Insert(connection, null, Columns, Values(record));
        }

        /// <summary>Before changing: the new id must be free unless it is the row's own.</summary>
        public string ValidateUpdate(ProfileRecord record)
        {
            return this.CheckUnique(this.KeyColumn, record.CurrentKey, record.OriginalKey, "编号已存在。");
        }

        /// <summary>Changes the row whose id it had.</summary>
        public string UpdateRule(SqlTransaction transaction, ProfileRecord record)
        {
            return this.Update(null, transaction, Columns, Values(record), record.OriginalKey);
        }

        /// <summary>After an id changed: no other table keeps this id, so nothing follows.</summary>
        public string RemoveRuleLinks(SqlTransaction transaction, string id, string value)
        {
            return "";
        }

        /// <summary>Deletes the row.</summary>
        public string DeleteQuestionRules(string id)
        {
            return this.DeleteInTransaction(id);
        }

        /// <summary>The row; its values stay null when there is none.</summary>
        public ProfileRecord LoadQuestionRule(string id)
        {
            return ToModel(this.LoadRow(null, id));
        }

        /// <summary>The count of rows the condition selects.</summary>
        public string CountRules(string where, SqlParameter[] parameters)
        {
            return this.Count(null, where, parameters);
        }

        public DataSet FillRuleDataSet(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return Select(null, fields, tables, where, parameters);
        }

        public DataSet FillRuleDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, App.Data.LevelState level)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy, level);
        }

        public DataSet FillSortedRuleDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static string[] Values(ProfileRecord record)
        {
            return new string[] { record.CurrentKey };
        }

        private static ProfileRecord ToModel(DataRow row)
        {
            ProfileRecord record = new ProfileRecord();
            if (row == null)
                return record;
            record.CurrentKey = Text(row, TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFIAdQBsAGUAcwBJAEQA"));
            record.OriginalKey = Text(row, TextCodec.DecodeBase64("UQB1AGUAcwB0AGkAbwBuAFIAdQBsAGUAcwBJAEQA"));
            return record;
        }
    }
}
