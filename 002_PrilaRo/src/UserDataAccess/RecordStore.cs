using System.Data;
using System.Data.SqlClient;
using App.Data2;
using Models;

namespace UserDataAccess
{
    /// <summary>
    /// The units (SNS_Unit) under the names ExamMarking.DatabaseGateway4 and LookupRepository call:
    /// DataAccess2.UnitRepository, taking their ContentQuery. DatabaseGateway4 keeps the unit's code in
    /// ParentCode, the upper unit's code in PathCode and the code the unit had in Code; LookupRepository
    /// keeps them in UnitCode and SubjectId.
    /// </summary>
    public class RecordStore : global::DataAccess2.UnitRepository
    {
        public string CountUnits()
        {
            return base.Count();
        }

        /// <summary>Before adding: the code must be free.</summary>
        public string ValidateInsert(ContentQuery row)
        {
            return base.ValidateInsert(ToUnit(row));
        }

        /// <summary>Before changing: the new code must be free unless it is the unit's own.</summary>
        public string ValidateUpdate(ContentQuery row)
        {
            return base.ValidateUpdate(ToUnit(row));
        }

        /// <summary>Adds the unit on the open connection.</summary>
        public string Insert(SqlConnection connection, ContentQuery row)
        {
            return base.Insert(connection, ToUnit(row));
        }

        /// <summary>Changes the unit whose code was row.Code.</summary>
        public string Update(SqlTransaction transaction, ContentQuery row)
        {
            return this.Update(transaction, ToUnit(row));
        }

        /// <summary>After a unit's code changed: its lower units and its users follow.</summary>
        public string ChangeCode(SqlTransaction transaction, string unitCode, string originalCode)
        {
            return this.SyncUnitCodes(transaction, unitCode, originalCode);
        }

        /// <summary>The unit, in the fields DatabaseGateway4 reads.</summary>
        public ContentQuery Load(string unitCode)
        {
            Models2.FourteenSlotRecord unit = base.Load(unitCode);
            ContentQuery row = new ContentQuery();
            row.ParentCode = unit.UnitCode;
            row.Code = unit.UnitCode;
            row.PathCode = unit.ParentCode;
            row.UnitCode = unit.UnitCode;
            row.UnitName = unit.UnitName;
            row.SortNum = unit.SortNum;
            row.StateId = unit.StateID;
            return row;
        }

        public DataSet FetchRecords(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, Level level)
        {
            return this.LoadUnitSet(fields, tables, where, parameters, pageIndex, pageSize, orderBy, (App.Data.LevelState)level);
        }

        public DataSet FetchRecords(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return this.LoadUnitSet(fields, tables, where, parameters);
        }

        public DataSet FetchRecordsFiltered(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return this.QueryPageBy(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        /// <summary>The next free code under the upper unit parentCode.</summary>
        public string NewUnitCode(SqlTransaction transaction, string parentCode)
        {
            return this.NextUnitCode(transaction, parentCode);
        }

        /// <summary>Adds the unit LookupRepository made (code, name, state, upper unit, sort number).</summary>
        public string Insert(SqlTransaction transaction, ContentQuery unit)
        {
            Models2.FourteenSlotRecord record = new Models2.FourteenSlotRecord();
            record.UnitCode = unit.UnitCode;
            record.UnitName = unit.UnitName;
            record.State = unit.UnitLevel;
            record.ParentCode = unit.SubjectId;
            record.SortNum = unit.KeyValue;
            return base.Insert(transaction, record);
        }

        /// <summary>The unit DatabaseGateway4 hands over, as UnitRepository takes it.</summary>
        private static Models2.FourteenSlotRecord ToUnit(ContentQuery row)
        {
            Models2.FourteenSlotRecord unit = new Models2.FourteenSlotRecord();
            unit.UnitCode = row.ParentCode;
            unit.ParentCode = row.PathCode;
            unit.OriginalCode = row.Code;
            unit.UnitName = row.UnitName;
            unit.SortNum = row.SortNum;
            unit.StateId = row.StateId;
            return unit;
        }
    }
}
