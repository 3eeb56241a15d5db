using Localization;
using TorbeRo.Explorer.Console.Options;

namespace TorbeRo.Explorer.Console.Controls
{
	public class S3SettingsTab : SettingsTab
	{
		protected virtual string GetHelpUrl()
		{
			return string.Format(StringTable.HelpUrlFormat(), OptionsFactory.ProductAlias);
		}
	}
}
