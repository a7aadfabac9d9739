/*
 * Saves a batch of name records inside one database transaction and loads a configuration data
 * set, handing the per-row work to a ConfigurationWriter. GetList only forwards to FillDataSet.
 */
namespace DataAccess
{
	using System;
	using Models2;
	using App.Data;
	using DataAccess2;
	using System.Data;
	
	
	public class AppConfig
	{
		private string[] settings;
		
		private ConfigurationRecord configuration;
		
		private ConfigurationWriter configurationWriter = new ConfigurationWriter();
		
		public readonly int Flags = 0;
		
		public AppConfig(string[] settings)
		{
			this.settings = settings;
		}
		
		public AppConfig(ConfigurationRecord configuration)
		{
			this.configuration = configuration;
		}
		
		public AppConfig(string[] settings, ConfigurationRecord configuration)
		{
			this.settings = settings;
			this.configuration = configuration;
		}
		
		public AppConfig()
		{
		}
		
		/// <summary>
		/// Returns an empty string on success, otherwise the first message from SaveConfiguration
		/// or an exception's message; e.g. with three items where the second reports an error, the
		/// first item's write is rolled back and the third is never sent.
		/// </summary>
		public string SaveAll(NameRecord[] items)
		{
			string result;
			System.Data.SqlClient.SqlConnection connection = SqlHelper.CreateConnection();
			connection.Open();
			System.Data.SqlClient.SqlTransaction transaction = connection.BeginTransaction();
			try
			{
				int count = items.Length;
				int index = 0;
				while ((index < count))
				{
					result = this.configurationWriter.SaveConfiguration(transaction, items[index]);
					if ((string.IsNullOrEmpty(result) == false))
					{
						transaction.Rollback();
						return result;
					}
					index = (index + 1);
				}
				transaction.Commit();
				result = "";
			}
			catch (Exception ex)
			{
				transaction.Rollback();
				result = ex.Message;
			}
			finally
			{
				// Runs on every path, including the early return inside the loop.
				connection.Close();
			}
			return result;
		}
		
		public DataSet FillDataSet()
		{
			string columns = "";
			string tableName = "";
			return this.configurationWriter.LoadConfigurationData(columns, tableName);
		}

		#region The names the pages call these members by
		public DataSet GetList() { return this.FillDataSet(); }
		#endregion
	}
}
