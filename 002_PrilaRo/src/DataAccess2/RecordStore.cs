using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess2
{
    /// <summary>
    /// The help list repository under the name DataAccess.DataAccessor2 gives it: UserDataAccess.SqlHelpStore,
    /// with the members DataAccessor2 calls, which take its NineSlotRecord (the help page's values).
    /// </summary>
    public class RecordStore : global::UserDataAccess.SqlHelpStore
    {
        public string RunTextQueryDeferred()
        {
            return this.ExecuteDefaultScalar();
        }

        /// <summary>Before adding.</summary>
        public string ValidateInsert(NineSlotRecord record)
        {
            return this.ValidateHelp(ToHelp(record));
        }

        /// <summary>Adds the help.</summary>
        public string Insert(SqlConnection connection, NineSlotRecord record)
        {
            return this.SaveHelpOnConnection(connection, ToHelp(record));
        }

        /// <summary>Before changing.</summary>
        public string ValidateUpdate(NineSlotRecord record)
        {
            return this.CheckHelp(ToHelp(record));
        }

        /// <summary>Changes the help whose id was HelpListIDHide.</summary>
        public string Update(SqlTransaction transaction, NineSlotRecord record)
        {
            return this.UpdateHelpInTransaction(transaction, ToHelp(record));
        }

        public string CheckRecordState(SqlTransaction transaction, string helpListId, string value)
        {
            return this.ChangeId(transaction, helpListId, value);
        }

        /// <summary>Deletes the help.</summary>
        public string Delete(string helpListId)
        {
            return this.DeleteHelp(helpListId);
        }

        public NineSlotRecord Load(string helpListId)
        {
            HelpInfo help = this.GetHelp(helpListId);
            NineSlotRecord record = new NineSlotRecord();
            record.HelpListID = help.HelpListID;
            record.HelpListIDHide = help.HelpListID;
            record.HelpTitle = help.HelpTitle;
            record.HelpContent = help.HelpContent;
            record.HelpToUser = help.HelpToUser;
            record.HelpUserCode = help.HelpUser;
            record.HelpUserType = help.UserLevelIds;
            record.HelpTime = help.HelpTime;
            record.ReadState = help.IsViewed;
            return record;
        }

        public DataSet FillRecordPage(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return this.FillHelpDataSet(fields, tables, where, parameters);
        }

        public DataSet FillRecordPage(string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy, App.Data.LevelState level)
        {
            return this.FillPagedHelpDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data2.Level)level);
        }

        public DataSet FillRecordPageByQuery(string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy)
        {
            return this.GetPagedHelpDataSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static HelpInfo ToHelp(NineSlotRecord record)
        {
            HelpInfo help = new HelpInfo();
            help.HelpListID = record.HelpListID;
            help.HelpListIDHide = record.HelpListIDHide;
            help.HelpTitle = record.HelpTitle;
            help.HelpContent = record.HelpContent;
            help.HelpToUser = record.HelpToUser;
            help.HelpUser = record.HelpUserCode;
            help.UserLevelIds = record.HelpUserType;
            help.HelpTime = record.HelpTime;
            help.IsViewed = record.ReadState;
            return help;
        }
    }
}
