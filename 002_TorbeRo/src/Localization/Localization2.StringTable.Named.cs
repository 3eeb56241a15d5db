namespace Localization2
{
	internal partial class StringTable
	{
		public static string aEF() => ".log";
	}
}
