public static partial class DisplayTextFormatter
{
	public static string JoinWithSeparators(string[] emails)
	{
		var result = string.Empty;
		foreach (string email in emails)
		{
			result += email + Localization2.StringTable.CachedString185();
		}

		return result.Trim(new[] { ' ', ',' });
	}
}
