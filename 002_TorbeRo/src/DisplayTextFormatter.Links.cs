using TorbeRo.Explorer.Console.Properties;

public static partial class DisplayTextFormatter
{
	public static string ToStringOrEmpty(object obj)
	{
		if (obj == null)
		{
			return string.Empty;
		}

		return obj.ToString();
	}

	public static void OpenUrl(string url, bool throwOnException = true)
	{
		if (LicenseManager2<ProductLicense>.IsActivationRequired())
		{
			ErrorLogger.LogError(Resources.strIsExpired);
			return;
		}

		if (string.IsNullOrEmpty(url))
		{
			return;
		}

		var thread = new System.Threading.Thread(delegate()
		{
			try
			{
				System.Diagnostics.Process.Start(url);
			}
			catch
			{
				ErrorLogger.LogErrorFormat(Localization2.StringTable.CachedString147(), url);
				if (throwOnException)
				{
					System.Windows.Forms.MessageBox.Show(string.Format(Localization2.StringTable.CachedString147(), url), TorbeRo.Explorer.Console.Options.OptionsFactory.ProductName);
				}
			}
		});
		thread.Start();
	}
}
