using System.Data;
using System.Data.SqlClient;

namespace UserDataAccess
{
    /// <summary>
    /// The system settings under the names ExamMarking.ConfigListProvider calls (its twin is DataAccess.AppConfig):
    /// DataAccess.ConfigurationWriter, taking its BatchItem (Name is the setting's id, Value its value).
    /// </summary>
    public class ProcedureAccess : global::DataAccess.ConfigurationWriter
    {
        public string Update(SqlTransaction transaction, Models.BatchItem item)
        {
            Models2.NameRecord record = new Models2.NameRecord();
            record.Value01 = item.Name;
            record.Value02 = item.Value;
            return this.SaveConfiguration(transaction, record);
        }

        public DataSet GetDataSet(string columns, string tableName)
        {
            return this.LoadConfigurationData(columns, tableName);
        }
    }
}
