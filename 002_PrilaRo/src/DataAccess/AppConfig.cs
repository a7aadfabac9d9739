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
		
		public string SaveAll(NameRecord[] items)
		{
			string result;
			System.Data.SqlClient.SqlConnection hj = SqlHelper.CreateConnection();
			hj.Open();
			System.Data.SqlClient.SqlTransaction hj2 = hj.BeginTransaction();
			try
			{
				int num = items.Length;
				int num2 = 0;
				while ((num2 < num))
				{
					result = this.configurationWriter.SaveConfiguration(hj2, items[num2]);
					if ((string.IsNullOrEmpty(result) == false))
					{
						hj2.Rollback();
						return result;
					}
					num2 = (num2 + 1);
				}
				hj2.Commit();
				result = "";
			}
			catch (Exception ex)
			{
				hj2.Rollback();
				result = ex.Message;
			}
			finally
			{
				hj.Close();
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
