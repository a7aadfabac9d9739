namespace App.Data2
{
	public enum Level : byte
	{
		/// <summary>
		/// Zero is the default, so unset values read as None.
		/// </summary>
		None = 0,
		Low = 1,
		High = 2,
	}

	public enum Toggle : byte
	{
		None = 0,
		Enabled = 1,
	}
}
