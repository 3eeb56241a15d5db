using System.Globalization;
using TorbeRo.Explorer.Console.Properties;

public static partial class DisplayTextFormatter
{
	public static string FormatShortDate(System.DateTime date)
	{
		DateTimeFormatInfo formatter = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
		char[] chars = formatter.DateSeparator.ToCharArray();
		char[] charsToTrim = new char[chars.Length + 2];
		chars.CopyTo(charsToTrim, 0);
		charsToTrim[charsToTrim.Length - 2] = 'Y';
		charsToTrim[charsToTrim.Length - 1] = 'y';
		return date.ToString(formatter.ShortDatePattern.Trim(charsToTrim));
	}

	public static string GetYesNoText(bool value)
	{
		return value ? Resources.strYesForWrapper : Resources.strNoForWrapper;
	}

	public static string GetEnabledText(bool value)
	{
		return value ? Resources.strEnabled : Resources.strDisabled;
	}
}
