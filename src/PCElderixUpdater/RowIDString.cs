	/*
	 * Pairs an integer row id with text; string conversion yields only the text.
	 */
	namespace PCElderixUpdater
	{

	/// <summary>
	/// RowIDString.
	/// </summary>
	internal class RowIDString
	{
			public int rowid;
			public string text;
			public override string ToString()
			{
				return text;
			}
		}
	}
