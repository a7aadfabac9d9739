using System.Data.SqlClient;

namespace App.Data
{
	public class SqlCommandContext
	{
		/// <summary>
		/// Both members stay null until assigned.
		/// </summary>
		private string commandText = null;
		private SqlParameter[] parameters = null;

		public string CommandText
		{
			get
			{
				return this.commandText;
			}
			set
			{
				this.commandText = value;
			}
		}

		public SqlParameter[] Parameters
		{
			get
			{
				return this.parameters;
			}
			set
			{
				// Keeps the caller's array itself, so later edits to it show here.
				this.parameters = value;
			}
		}

		public SqlCommandContext()
		{
		}

		static SqlCommandContext()
		{
		}
	}
}
