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
		/// <summary>
		/// The descending sort order, which is the High order.
		/// </summary>
		Desc = High,
		Instance = 3,
		Web_Api = 4,
	}
}

namespace App.Data
{
	/// <summary>
	/// The App.Data twin of App.Data2.Level: None, Low and High have the same values, so
	/// QueryBuilder hands a LevelState on to QueryScripts as a Level.
	/// </summary>
	public enum LevelState : byte
	{
		None = 0,
		Low = 1,
		High = 2,
		Normal = 3,
		Standard = 4,
		Configured = 5,
		WebAPI = 6,
	}

	public enum OnOffState : byte
	{
		None = 0,
		On = 1,
	}
}
