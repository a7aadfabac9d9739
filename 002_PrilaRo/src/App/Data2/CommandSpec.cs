namespace App.Data2
{
	/// <summary>
	/// A where clause (or command text) with its parameters, as App.Data2's callers name it: the
	/// App.Data.SqlCommandContext with the further names these callers give the text.
	/// </summary>
	public class CommandSpec : App.Data.SqlCommandContext
	{
		public string QueryText { get { return this.CommandText; } set { this.CommandText = value; } }
		public string Sql { get { return this.CommandText; } set { this.CommandText = value; } }
		public string WhereText { get { return this.CommandText; } set { this.CommandText = value; } }

		/// <summary>A search's where clause with no condition yet: empty text, no parameters.</summary>
		public static CommandSpec NoConditions()
		{
			CommandSpec spec = new CommandSpec();
			spec.WhereClause = "";
			spec.Parameters = new System.Data.SqlClient.SqlParameter[0];
			return spec;
		}

		/// <summary>Adds a condition with its parameter, joined to the conditions before it by "and".</summary>
		public void And(string condition, System.Data.SqlClient.SqlParameter parameter)
		{
			this.WhereClause = this.WhereClause.Length == 0 ? condition : this.WhereClause + " and " + condition;
			System.Data.SqlClient.SqlParameter[] parameters = this.Parameters;
			System.Array.Resize(ref parameters, parameters.Length + 1);
			parameters[parameters.Length - 1] = parameter;
			this.Parameters = parameters;
		}
	}
}
