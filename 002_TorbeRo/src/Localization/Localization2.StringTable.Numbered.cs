namespace Localization2
{
	internal partial class StringTable
	{
		public static string CachedString147() => "Could not open the URL {0}";
		public static string CachedString185() => ", ";
	}
}
