/*
 * Holds one SQL command text and one SqlParameter array for callers to fill and read. Every string
 * property reads and writes the same text field, and both array aliases share the parameters
 * field, so setting any name replaces what all the others return.
 */
using System.Data.SqlClient;

namespace App.Data
{
	public class SqlCommandContext
	{
		/// <summary>
		/// Starts as null and nothing here checks it, so readers get null until some name is
		/// assigned.
		/// </summary>
		private string commandText = null;
		/// <summary>
		/// The setter keeps the caller's array reference, so later changes to its elements show
		/// through every alias.
		/// </summary>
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
				this.parameters = value;
			}
		}

		/// <summary>
		/// The command text under the other names callers give it (each caller uses one of them).
		/// </summary>
		public string Condition { get { return this.CommandText; } set { this.CommandText = value; } }
		public string Filter { get { return this.CommandText; } set { this.CommandText = value; } }
		public string ProcedureName { get { return this.CommandText; } set { this.CommandText = value; } }
		public string SqlText { get { return this.CommandText; } set { this.CommandText = value; } }
		public string SqlWhere { get { return this.CommandText; } set { this.CommandText = value; } }
		public string Where { get { return this.CommandText; } set { this.CommandText = value; } }
		public string WhereClause { get { return this.CommandText; } set { this.CommandText = value; } }
		public string WhereSql { get { return this.CommandText; } set { this.CommandText = value; } }
		public string csVar { get { return this.CommandText; } set { this.CommandText = value; } }
		public string sql { get { return this.CommandText; } set { this.CommandText = value; } }

		/// <summary>
		/// The parameters under the other names callers give them.
		/// </summary>
		public SqlParameter[] arVar { get { return this.Parameters; } set { this.Parameters = value; } }
		public SqlParameter[] parms { get { return this.Parameters; } set { this.Parameters = value; } }

		/// <summary>
		/// Leaves both fields null; callers assign them afterwards under whichever name they use.
		/// </summary>
		public SqlCommandContext()
		{
		}

		static SqlCommandContext()
		{
		}
	}
}
