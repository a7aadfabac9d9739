using System.Data.SqlClient;
using Models;

namespace UserDataAccess
{
    /// <summary>
    /// The teach types as LookupRepository adds them while it reads an imported path:
    /// DataAccess2.RecordDataAccess, taking LookupRepository's ItemQuery.
    /// </summary>
    public class ItemExecutor : global::DataAccess2.RecordDataAccess
    {
        /// <summary>The next free type id under the upper type parentId.</summary>
        public string NewTeachTypeId(SqlTransaction transaction, string parentId)
        {
            return base.GenerateNextCode(transaction, parentId);
        }

        /// <summary>Adds the type (id, name, upper type, sort number).</summary>
        public string Insert(SqlTransaction transaction, ItemQuery teachType)
        {
            Models2.RequestParts record = new Models2.RequestParts();
            record.TypeId = teachType.TeachTypeId;
            record.TypeName = teachType.TeachTypeName;
            record.ParentId = teachType.ParentId;
            record.SortNum = teachType.KeyValue;
            return base.Insert(transaction, record);
        }
    }
}
