using System.Collections.Generic;
using TorbeRo.Explorer.Console.Dialogs;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Dialogs.Activation;

public static partial class DisplayTextFormatter
{
	public static bool IsDesignTime()
	{
		return System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime;
	}

	public static SelectActivation CreateActivationDialog(List<string> activeLicenseTypes = null)
	{
		SelectActivation.Logger = ErrorLogger.GetLogger();
		SelectActivation.LicenseActivation = LicenseManager2<ProductLicense>.Manager;
		SelectActivation.LicenseSettings = LicenseData.Instance;
		SelectActivation activation = EditionFeatures.IsEditionB() ?
			new SelectActivationExplorer() : new SelectActivation();

		activation.BaseName = Resources.strBaseConsoleName;
		activation.Icon = OptionsFactory.ProductIcon;
		activation.Text = OptionsFactory.ProductName;
		activation.DialogTopBanner = OptionsFactory.DialogTopBanner;
		activation.ShowBuyButton = true;
		activation.BuyPage = OptionsFactory.BuyPage;
		activation.ActivationFreeTitle = Resources.strFreewareEdition;
		activation.ActivationFreeRestriction = Resources.strFreewareDescription;
		activation.AllowTrialActivationCode = !EditionFeatures.IsEditionB();
		activation.TrialActivationCode = LicenseData.Instance.TrialActivationCode;
		SelectActivation.ShowThanksForActivation = EditionFeatures.CanUseCloudSync();
		AddActivationLinks(activation);

		return activation;
	}

	public static SelectActivation CreateFreeActivationDialog(List<string> activeLicenseTypes = null)
	{
		var activation = CreateActivationDialog(activeLicenseTypes);
		activation.ShowTrialLicenseLinks = !EditionFeatures.IsEditionB();
		activation.SetActivationControl(TorbeRo.Shared.Controls.Activation.ActivationType.ActivationTypeEnum.Free, false);
		((TorbeRo.Shared.Controls.Activation.RegisterFree)activation.CurrentActivationControl).AllowDoNotRegister = false;

		return activation;
	}
	
	public static SelectActivation CreateTrialActivationDialog(List<string> activeLicenseTypes = null)
	{
		var selectActivation = CreateActivationDialog(activeLicenseTypes);
		selectActivation.SetActivationControl(TorbeRo.Shared.Controls.Activation.ActivationType.ActivationTypeEnum.Trial, false);
		return selectActivation;
	}
	
	public static SelectActivation CreateProActivationDialog(List<string> activeLicenseTypes = null)
	{
		var selectActivation = CreateActivationDialog(activeLicenseTypes);
		selectActivation.SetActivationControl(TorbeRo.Shared.Controls.Activation.ActivationType.ActivationTypeEnum.Pro, false);
		selectActivation.ShowInTaskbar = false;
		return selectActivation;
	}

	public static SelectActivation CreateContinueTrialDialog(List<string> activeLicenseTypes = null)
	{
		var selectActivation = CreateActivationDialog(activeLicenseTypes);
		selectActivation.ContinueTrialMode = true;
		return selectActivation;
	}

	public static bool ShouldSkipActivation
	{
		get
		{
			return !LicenseManager2<ProductLicense>.IsExpired()
			       && ((ActivationClient)LicenseManager2<ProductLicense>.Manager).GetLicenseType() == SubscriptionLevel.Free
			       && !LicenseData.Instance.ContinueWithFree;
		}
	}
	
	public static System.Windows.Forms.Form GetActivationForm(out bool brigade, List<string> activeLicenseTypes)
	{
		brigade = false;
		if (EditionFeatures.IsEditionB())
		{
			return LicenseManager2<ProductLicense>.IsEligibleToWork() ? null : CreateFreeActivationDialog(activeLicenseTypes);
		}

		if (ShouldSkipActivation)
		{
			return CreateActivationDialog(activeLicenseTypes);
		}

		if (((ActivationClient)LicenseManager2<ProductLicense>.Manager).GetLicenseType() != SubscriptionLevel.Free
		    && !LicenseManager2<ProductLicense>.Manager.ContinueWithFree)
		{
			return CreateContinueTrialDialog(activeLicenseTypes);
		}

		if (!LicenseManager2<ProductLicense>.IsEligibleToWork())
		{
			brigade = true;
			return CreateFreeActivationDialog(activeLicenseTypes);
		}	

		return null;
	}

	static partial void AddActivationLinks(SelectActivation activation);

	static partial void AddActivationLinks(SelectActivation activation)
	{
		activation.ReportIssueLinkClicked += delegate { TorbeRo.Explorer.Console.Dialogs.Diagnostic.ShowReport(activation); };
		activation.ProxySettingsLinkClicked += delegate
		{
			TorbeRo.Explorer.Console.Options.Options options = new TorbeRo.Explorer.Console.Options.Options();
			options.SelectedTab(TorbeRo.Explorer.Console.Options.Options.OptionsTabs.Proxy);
			options.ShowDialog(activation);
		};
	}
}
