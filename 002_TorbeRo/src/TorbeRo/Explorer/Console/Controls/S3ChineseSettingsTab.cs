/*
 * Settings tab whose help link comes from StringTable.ChineseHelpUrl instead of the base tab's.
 */
using Localization;

namespace TorbeRo.Explorer.Console.Controls
{
	public class S3ChineseSettingsTab : S3SettingsTab
	{
		protected override string GetHelpUrl()
		{
			return StringTable.ChineseHelpUrl();
		}
	}
}
