using System.Data.SqlClient;
using Models;

namespace UserDataAccess
{
    /// <summary>
    /// The positions as LookupRepository adds them while it reads an imported name:
    /// DataAccess2.PositionRepository, taking LookupRepository's PositionQuery.
    /// </summary>
    public class PositionExecutor : global::DataAccess2.PositionRepository
    {
        /// <summary>The next position id.</summary>
        public string GetNewId()
        {
            return this.GetNextPositionId();
        }

        /// <summary>Adds the position (id, name, sort number).</summary>
        public string Insert(SqlTransaction transaction, PositionQuery position)
        {
            Models2.FourPartRecordAlt record = new Models2.FourPartRecordAlt();
            record.PositionId = position.PositionId;
            record.PositionName = position.PositionName;
            record.SortNum = position.KeyValue;
            return this.SavePosition(transaction, record);
        }
    }
}
