using System;
using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess2
{
    /// <summary>
    /// The units (SNS_Unit, keyed by UnitCode; SNS_UnitCode holds the code of the upper unit). A unit's code
    /// is its upper unit's code followed by two digits. Used by DataAccess.LoginRecord and LookupService.
    /// </summary>
    public class UnitRepository : TableAccess
    {
        private static readonly string[] Columns = new string[] {
            "UnitCode", "UnitName", "SNS_UnitCode", "LinkMan", "Addr", "Tel", "SortNum", "StateID" };

        public UnitRepository()
            : base("SNS_Unit", "UnitCode")
        {
        }

        /// <summary>The number of units.</summary>
        public string Count()
        {
            return this.Count(null, null, null);
        }

        /// <summary>The next sort number.</summary>
        public string GetNextSortNumber()
        {
            return this.NextValue(null, "SortNum");
        }

        /// <summary>
        /// The next free code under parentCode (the upper unit's code followed by two digits; a parentCode that
        /// is no unit's code gives a top unit); the message when the 99 codes are taken.
        /// </summary>
        public string NextUnitCode(SqlTransaction transaction, string parentCode)
        {
            SqlParameter[] parameters = new SqlParameter[] { Parameter("@ParentCode", parentCode) };
            string prefix = this.Count(transaction, "UnitCode=@ParentCode", parameters) == "0" ? "" : parentCode;
            string last = Scalar(transaction, "select max(UnitCode) from SNS_Unit where SNS_UnitCode=@ParentCode",
                Parameter("@ParentCode", parentCode));
            int number = string.IsNullOrEmpty(last) || last.Length < 2 ? 1 : int.Parse(last.Substring(last.Length - 2)) + 1;
            if (number > 99)
                return "下级单位的编码已用完。";
            return prefix + number.ToString("00");
        }

        public string Insert(SqlConnection connection, FourteenSlotRecord unit)
        {
            return this.Insert(connection, null, Columns, Values(unit));
        }

        public string Insert(SqlTransaction transaction, FourteenSlotRecord unit)
        {
            return this.Insert(null, transaction, Columns, Values(unit));
        }

        /// <summary>Changes the unit whose code was OriginalCode (OriginalUnitCode).</summary>
        public string Update(SqlTransaction transaction, FourteenSlotRecord unit)
        {
            return this.Update(null, transaction, Columns, Values(unit), unit.OriginalCode ?? unit.OriginalUnitCode);
        }

        /// <summary>After a unit's code changed: its lower units and its users follow to the new code.</summary>
        public string SyncUnitCodes(SqlTransaction transaction, string unitCode, string originalCode)
        {
            this.ChangeValue(transaction, "SNS_Unit", "SNS_UnitCode", unitCode, originalCode);
            return this.ChangeValue(transaction, "SNS_User", "UnitCode", unitCode, originalCode);
        }

        /// <summary>Adds the change to the unit's state flags (the unit page's batch step).</summary>
        public string UpdateState(SqlTransaction transaction, string unitCode, string state)
        {
            return this.ChangeState(transaction, unitCode, state);
        }

        /// <summary>Deletes the unit when no lower unit and no user has it.</summary>
        public string Delete(string unitCode)
        {
            SqlParameter[] parameters = new SqlParameter[] { Parameter("@UnitCode", unitCode) };
            if (this.Count(null, "SNS_UnitCode=@UnitCode", parameters) != "0")
                return "该单位下还有下级单位，不能删除。";
            if (Scalar(null, "select count(*) from SNS_User where UnitCode=@UnitCode", Parameter("@UnitCode", unitCode)) != "0")
                return "该单位下还有人员，不能删除。";
            return this.DeleteInTransaction(unitCode);
        }

        /// <summary>The unit; its values stay null when there is none.</summary>
        public FourteenSlotRecord Load(string unitCode)
        {
            DataRow row = this.LoadRow(null, unitCode);
            FourteenSlotRecord unit = new FourteenSlotRecord();
            if (row == null)
                return unit;
            unit.UnitCode = Text(row, "UnitCode");
            unit.OriginalCode = unit.UnitCode;
            unit.OriginalUnitCode = unit.UnitCode;
            unit.UnitName = Text(row, "UnitName");
            unit.ParentCode = Text(row, "SNS_UnitCode");
            unit.UpUnitCode = unit.ParentCode;
            unit.LinkMan = Text(row, "LinkMan");
            unit.Addr = Text(row, "Addr");
            unit.Tel = Text(row, "Tel");
            unit.SortNum = Text(row, "SortNum");
            unit.StateID = Text(row, "StateID");
            unit.UnitID = Text(row, "UnitID");
            unit.LocalUnitCode = unit.UnitCode;
            return unit;
        }

        /// <summary>Before adding: the code must be free.</summary>
        public string ValidateInsert(FourteenSlotRecord unit)
        {
            return this.CheckUnique("UnitCode", unit.UnitCode, null, "单位编码已存在。");
        }

        /// <summary>Before changing: the new code must be free unless it is the unit's own.</summary>
        public string ValidateUpdate(FourteenSlotRecord unit)
        {
            return this.CheckUnique("UnitCode", unit.UnitCode, unit.OriginalCode ?? unit.OriginalUnitCode, "单位编码已存在。");
        }

        public string Count(string where, SqlParameter[] parameters)
        {
            return this.Count(null, where, parameters);
        }

        public DataSet LoadUnitSet(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return Select(null, fields, tables, where, parameters);
        }

        public DataSet LoadUnitSet(string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy, App.Data.LevelState level)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy, level);
        }

        public DataSet QueryPageBy(string fields, string tables, string where, SqlParameter[] parameters,
            int pageIndex, int pageSize, string orderBy)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static string[] Values(FourteenSlotRecord unit)
        {
            return new string[] { unit.UnitCode, unit.UnitName, unit.ParentCode ?? unit.UpUnitCode, unit.LinkMan,
                unit.Addr, unit.Tel, unit.SortNum, unit.StateID ?? unit.State };
        }
    }
}
