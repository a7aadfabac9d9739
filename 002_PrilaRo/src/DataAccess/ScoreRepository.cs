using System.Data;
using System.Data.SqlClient;
using Models2;

namespace DataAccess
{
    /// <summary>
    /// The race score rows DataGateway2 keeps (the table its own queries name, keyed by the id it sorts
    /// them by); Name is a row's id, OriginalName the id it had.
    /// </summary>
    public class ScoreRepository : DataAccess2.TableAccess
    {
        private static readonly string[] Columns = new string[] { TextCodec.Decode("UgBhAGMAZQBTAGMAbwByAGUATABpAHMAdABJAEQA") };

        public ScoreRepository()
            : base(TableOf(TextCodec.Decode("UwBOAFAAXwBSAGEAYwBlAFMAYwBvAHIAZQBMAGkAcwB0ACAAcgBzAGwA")), TextCodec.Decode("UgBhAGMAZQBTAGMAbwByAGUATABpAHMAdABJAEQA"))
        {
        }

        /// <summary>The next id.</summary>
        public string ReadSecondScalar()
        {
            return this.NextValue(null, this.KeyColumn);
        }

        /// <summary>Before adding: the id must be free.</summary>
        public string ValidateUniqueTime(AddressRecord record)
        {
            return this.CheckUnique(this.KeyColumn, record.Name, null, "编号已存在。");
        }

        /// <summary>Adds the row.</summary>
        public string SaveRecord(SqlConnection connection, AddressRecord record)
        {
            return this.Insert(connection, null, Columns, Values(record));
        }

        /// <summary>Before changing: the new id must be free unless it is the row's own.</summary>
        public string ValidateRecordUpdate(AddressRecord record)
        {
            return this.CheckUnique(this.KeyColumn, record.Name, record.OriginalName, "编号已存在。");
        }

        /// <summary>Changes the row whose id it had.</summary>
        public string UpdateRecord(SqlTransaction transaction, AddressRecord record)
        {
            return this.Update(null, transaction, Columns, Values(record), record.OriginalName);
        }

        /// <summary>After an id changed: no other table keeps this id, so nothing follows.</summary>
        public string CheckPendingEntry(SqlTransaction transaction, string id, string value)
        {
            return "";
        }

        /// <summary>Deletes the row.</summary>
        public string DeleteByKeyInTransaction(string id)
        {
            return this.DeleteInTransaction(id);
        }

        /// <summary>The row; its values stay null when there is none.</summary>
        public AddressRecord FetchRecord(string id)
        {
            return ToModel(this.LoadRow(null, id));
        }

        /// <summary>The count of rows the condition selects.</summary>
        public string ExecuteTextScalar(string where, SqlParameter[] parameters)
        {
            return this.Count(null, where, parameters);
        }

        public DataSet FillDataSet(string fields, string tables, string where, SqlParameter[] parameters)
        {
            return Select(null, fields, tables, where, parameters);
        }

        public DataSet FillPagedDataSet(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy, App.Data.LevelState level)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy, level);
        }

        public DataSet FillPagedDataSetSorted(string fields, string tables, string where, SqlParameter[] parameters, int pageIndex, int pageSize, string orderBy)
        {
            return SelectPage(fields, tables, where, parameters, pageIndex, pageSize, orderBy);
        }

        private static string[] Values(AddressRecord record)
        {
            return new string[] { record.Name };
        }

        private static AddressRecord ToModel(DataRow row)
        {
            AddressRecord record = new AddressRecord();
            if (row == null)
                return record;
            record.Name = Text(row, TextCodec.Decode("UgBhAGMAZQBTAGMAbwByAGUATABpAHMAdABJAEQA"));
            record.OriginalName = Text(row, TextCodec.Decode("UgBhAGMAZQBTAGMAbwByAGUATABpAHMAdABJAEQA"));
            return record;
        }
    }
}
