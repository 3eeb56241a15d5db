namespace TorbeRo.Explorer.Console.Controls
{
	public class AlibabaSettingsTab : S3SettingsTab
	{
	}
}
