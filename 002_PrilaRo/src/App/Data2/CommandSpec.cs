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
	}
}
