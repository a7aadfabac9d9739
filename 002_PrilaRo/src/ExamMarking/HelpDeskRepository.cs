using System.Data;
using Models2;

namespace ExamMarking
{
    /// <summary>
    /// The help list (Info/HelpList) under the name its page gives it: DataAccess.DataAccessor2, whose
    /// members do the page's jobs on the NineSlotRecord of the help page's other version (HelpList.cs).
    /// The page fills a Models.HelpInfo; its values are handed over under the record's names.
    /// </summary>
    public class HelpDeskRepository : DataAccess.DataAccessor2
    {
        public HelpDeskRepository()
        {
        }

        public HelpDeskRepository(string[] settings, Models.UserContext user)
            : base(settings, user as ConfigurationRecord)
        {
        }

        /// <summary>Adds the help; returns the count of helps added, or the error message.</summary>
        public string RunWithConnection(HelpInfo help)
        {
            return this.Insert(ToRecord(help));
        }

        /// <summary>Changes the help whose id was HelpListIDHide (its read state) in one transaction.</summary>
        public string SaveWithTransaction(HelpInfo help)
        {
            return this.Update(ToRecord(help));
        }

        public Models.HelpInfo FindRequest(string helpListId)
        {
            NineSlotRecord record = this.Load(helpListId);
            Models.HelpInfo help = new Models.HelpInfo();
            help.HelpListID = record.HelpListID;
            help.HelpListIDHide = record.HelpListIDHide;
            help.HelpTitle = record.HelpTitle;
            help.HelpContent = record.HelpContent;
            help.HelpToUserCode = record.HelpToUser;
            help.HelpUserCode = record.HelpUserCode;
            help.HelpUserType = record.HelpUserType;
            help.HelpTime = record.HelpTime;
            help.HelpStatus = record.ReadState;
            return help;
        }

        /// <summary>
        /// The count of helps the search selects: the rows of the search itself, since the count
        /// query of the store (Count) has no text.
        /// </summary>
        public string RunCommand(HelpInfo help)
        {
            return this.GetDataSet(ToRecord(help)).Tables[0].Rows.Count.ToString();
        }

        /// <summary>The helps the search selects (the one help whose HelpListID is given).</summary>
        public DataSet LoadHelpData(HelpInfo help)
        {
            return this.GetDataSet(ToRecord(help));
        }

        public DataSet LoadHelpData(HelpInfo help, int pageIndex, int pageSize)
        {
            return this.GetDataSet(ToRecord(help), pageIndex, pageSize);
        }

        public string DeleteOrSetState(string ids, string state)
        {
            return this.BatchUpdate(ids, state);
        }

        /// <summary>Moves the help up (-1) or down (1) among those the search selects.</summary>
        public void ChangeSortOrder(string helpListId, int step, HelpInfo help)
        {
            this.ChangeSortOrder(helpListId, step, ToRecord(help));
        }

        /// <summary>The page's values under the names of the record: its fields and its search terms.</summary>
        private static NineSlotRecord ToRecord(HelpInfo help)
        {
            NineSlotRecord record = new NineSlotRecord();
            record.HelpListID = help.HelpListID;
            record.HelpListIDHide = help.HelpListIDHide;
            record.HelpTitle = help.HelpTitle;
            record.HelpContent = help.HelpContent;
            record.HelpToUser = help.HelpToUserCode;
            record.HelpUserCode = help.HelpUserCode;
            record.HelpUserType = help.HelpUserType;
            record.HelpTime = help.HelpTime;
            record.ReadState = help.HelpStatus;
            record.Title = help.HelpTitle;
            record.StartTime = help.HelpTime;
            record.Content = help.HelpContent;
            record.Type = help.HelpUserType;
            record.ListId = help.HelpListID;
            record.OriginalListId = help.HelpListIDHide;
            return record;
        }
    }
}
