using System.Data.SqlClient;
using Models;

namespace UserDataAccess
{
    /// <summary>
    /// The contents of a teach list as LookupRepository adds them while it reads an imported content path:
    /// DataAccess2.TeachContentStore, taking LookupRepository's ContactQuery.
    /// </summary>
    public class ContactExecutor : global::DataAccess2.TeachContentStore
    {
        /// <summary>The next sort number.</summary>
        public string GetNextContentSortNumber(SqlTransaction transaction)
        {
            return base.GetNextSortNumberInTransaction(transaction);
        }

        /// <summary>Adds the content; returns its new id, or the message.</summary>
        public string Insert(SqlTransaction transaction, ContactQuery content)
        {
            Models2.ReportRecord record = new Models2.ReportRecord();
            record.TeachName = content.ContentName;
            record.ParentContentId = content.ParentId;
            record.TeachListId = content.TeachListId;
            record.UserId = content.UserId;
            record.SortNum = content.KeyValue;
            return base.SaveTeachContentInTransaction(transaction, record);
        }
    }
}
