using System.Data;
using System.Data.SqlClient;
using App.Data;
using Models2;

namespace DataAccess
{
    /// <summary>
    /// The system settings (SNS_Config: ConfigID, ConfigValue) as AppConfig writes and lists them; one
    /// NameRecord is one setting, Value01 its ConfigID and Value02 its value.
    /// </summary>
    public class ConfigurationWriter
    {
        public string SaveConfiguration(SqlTransaction transaction, NameRecord item)
        {
            SqlHelper.ExecuteNonQuery(transaction, CommandType.Text,
                "update SNS_Config set ConfigValue=@ConfigValue where ConfigID=@ConfigID",
                new SqlParameter("@ConfigValue", (object)item.Value02 ?? ""),
                new SqlParameter("@ConfigID", (object)item.Value01 ?? System.DBNull.Value));
            return "";
        }

        /// <summary>
        /// The settings in the order of their ConfigID: the given columns of the given table, or, when they are
        /// empty, every setting's ConfigID as cnfId and ConfigValue as cnfValue.
        /// </summary>
        public DataSet LoadConfigurationData(string columns, string tableName)
        {
            if (string.IsNullOrEmpty(columns))
                columns = "ConfigID cnfId, ConfigValue cnfValue";
            if (string.IsNullOrEmpty(tableName))
                tableName = "SNS_Config";
            return SqlHelper.ExecuteDataSet(SqlHelper.GetConnectionString(), CommandType.Text,
                "select " + columns + " from " + tableName + " order by ConfigID");
        }
    }
}
