/*
 * Activation client in which an optional ViewState picks the edition. The parameterless
 * constructor leaves it null, so ids, codes, names and the license folder fall back to the default
 * product. The two-argument constructor binds an edition and its own settings folder.
 * EvaluateLicense adjusts the base result by edition and passes the outcome to AddonCatalog.
 * LoadLicenses scans edition folders for existing licenses in the current or legacy XML form,
 * activates each usable one, then installs one on this instance. SaveCredentials writes the email
 * and key to the store that matches the edition.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Product;
using Localization;
using ConsoleResources = TorbeRo.Explorer.Console.Properties.Resources;

public class ProductLicense : ActivationClient
{
    public const string ProductGuid1 = "31f2c433-d8d5-4f9a-b83c-7a0412cbc3c4";

    public const string ProductGuid2 = "50e9bde8-7fc6-446e-8736-8cfd4d2e322a";

    public const string ProductGuid7 = "454bfd1e-f014-4449-98cf-83271f6c9212";

    public const string ProductGuid8 = "ec58acaf-1421-4b1a-b961-a80374354577";

    public const string ProductGuid3 = "88f05bcc-4080-4148-829d-7c3d12156ff4";

    public const string ProductGuid4 = "754ea32a-b48b-423a-918c-5d0d48823155";

    public const string ProductGuid5 = "936adcb0-8aa0-4118-b3ad-89cbf7064e23";

    public const string ProductGuid6 = "bba6e385-70ec-44e3-b828-be5f995e71c5";

    /// <summary>
    /// Null means the default product; only the two-argument constructor sets it, and many
    /// overrides read it to choose edition-specific values.
    /// </summary>
    private readonly ViewState? customProductType;
    /// <summary>
    /// Settings folder of the bound edition, used for its license file and custom credentials; it
    /// stays unset for the default product.
    /// </summary>
    private readonly string folderPath;

    public override ILicenseData OptionsData() => LicenseData.Instance;

    public LicenseResult Activate(ActivationRequest2 request)
    {
        // Casts the base activation result to LicenseResult.
        return (LicenseResult)base.Activate(request);
    }

    /// <summary>
    /// Returns null both when the license file is absent and when GetLicense rejects its text, so
    /// LoadLicenses cannot tell the two apart and falls through to the legacy reader.
    /// </summary>
    private LicenseRecord GetLicenseCommon(string settingsFolder)
    {
        string licenseFilePath = PathCombiner.Combine(settingsFolder, StringTable.CachedString328());
        if (!File.Exists(licenseFilePath))
        {
            return null;
        }

        string value = FileReader.ReadText(licenseFilePath);

        LicenseRecord result;
        if (!GetLicense(value, out result, false))
        {
            return null;
        }

        return result;
    }

    /// <summary>
    /// Reads the older XML-serialized LicenseData file and carries over only the key, email and
    /// free flag; the other LicenseRecord fields stay as the record initializes them. Malformed XML
    /// makes Deserialize throw rather than return null.
    /// </summary>
    private LicenseRecord GetLegacyLicense(string settingsFolder)
    {
        LicenseData oldLicenseData = null;

        var licenseFile = PathCombiner.Combine(settingsFolder, StringTable.LegacyLicenseFileName());
        var licenseFileInfo = new FileInfo(licenseFile);
        if (licenseFileInfo.Exists)
        {
            var serializer = new XmlSerializer(typeof(LicenseData));
            using (var stream = new FileStream(licenseFile, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                oldLicenseData = (LicenseData)serializer.Deserialize(stream);
            }
        }

        if (oldLicenseData == null)
        {
            return null;
        }

        LicenseRecord kl = new LicenseRecord
        {
            ActivateKey = oldLicenseData.ActivateKey,
            UserEmail = oldLicenseData.UserEmail,
            ContinueWithFree = oldLicenseData.ContinueWithFree,
        };
        return kl;
    }

    public string EditionCode
    {
        get
        {
            // With no edition bound, the hidden edition's code is returned.
            if (customProductType.HasValue)
            {
                switch (customProductType.Value)
                {
                    case ViewState.Hidden:
                        return StringTable.ProductCodeHidden();
                    case ViewState.Collapsed:
                        return StringTable.ProductCodeCollapsed();
                    case ViewState.Visible:
                        return StringTable.ProductCodeVisible();
                    case ViewState.Expanded:
                        return StringTable.ProductCodeExpanded();
                }
            }

            return StringTable.ProductCodeHidden();
        }
    }

    public string ProductIdPro
    {
        get
        {
            // With no edition bound, the Pro id from resources is returned.
            if (!customProductType.HasValue)
            {
                return Resources.ProductIDPro;
            }

            switch (customProductType.Value)
            {
                case ViewState.Hidden:
                    return StringTable.ProductIdHidden();
                case ViewState.Collapsed:
                    return StringTable.ProductIdCollapsed();
                case ViewState.Visible:
                    return StringTable.ProductIdVisible();
                case ViewState.Expanded:
                    return StringTable.ProductIdExpanded();
            }

            return StringTable.ProductCodeHidden();
        }
    }

    /// <summary>
    /// shortName chooses between the short and full name strings for the bound edition; with no
    /// edition, the Pro alias from resources is returned.
    /// </summary>
    public string GetAlias(bool shortName)
    {
        if (!customProductType.HasValue)
        {
            return Resources.ProductAliasPro;
        }

        switch (customProductType.Value)
        {
            case ViewState.Hidden:
            {
                if(shortName)
                    return StringTable.ProductShortNameHidden();
                else
                    return StringTable.ProductNameHidden();
            }
            case ViewState.Collapsed:
            {
                if (shortName)
                    return StringTable.ProductShortNameCollapsed();
                else
                    return StringTable.ProductNameCollapsed();
            }
            case ViewState.Visible:
            {
                if (shortName)
                    return StringTable.ProductShortNameCollapsed();
                else
                    return StringTable.ProductNameCollapsed();
            }
            case ViewState.Expanded:
            {
                if (shortName)
                    return StringTable.ProductShortNameExpanded();
                else
                    return StringTable.ProductNameExpanded();
            }
        }

        return StringTable.ProductNameDefault();
    }

    /// <summary>
    /// The default product reports OptionsFactory.ProductID as both its id and its code, while an
    /// edition uses ProductIdPro and EditionCode.
    /// </summary>
    public override string ProductId() => customProductType == null? OptionsFactory.ProductID : ProductIdPro;

    public override string ProductCode() => customProductType == null ? OptionsFactory.ProductID : EditionCode;

    protected override string ProductIdentifier() => ProductId();

    public ProductLicense(string settingsFolder, ViewState customProductType)
    {
        this.customProductType = customProductType;
        this.folderPath = settingsFolder;
    }

    public ProductLicense()
    {
    }

    public override IList<Edition> MenuItems
    {
        get
        {
            // The list is built once and stored in CachedMenuItems, so it keeps the ProductId() in
            // effect when first built. It holds nine entries: this product's id, then the four
            // edition codes and the four edition ids.
            IList<Edition> items = CachedMenuItems;
            if (items == null)
            {
                List<Edition> list = new List<Edition>();
                foreach (string productId in new[]
                {
                    ProductId(),
                    StringTable.ProductCodeCollapsed(),
                    StringTable.ProductCodeVisible(),
                    StringTable.ProductCodeExpanded(),
                    StringTable.ProductCodeHidden(),
                    StringTable.ProductIdCollapsed(),
                    StringTable.ProductIdVisible(),
                    StringTable.ProductIdExpanded(),
                    StringTable.ProductIdHidden()
                })
                {
                    Edition edition = new Edition();
                    edition.SetProductId(productId);
                    list.Add(edition);
                }

                CachedMenuItems = list;
                items = list;
            }

            return items;
        }
    }

    /// <summary>
    /// The product version.
    /// </summary>
    public override string ProductVersion() => OptionsFactory.GetProductVersion().ToString();

    /// <summary>
    /// Gets the contact email for license issues.
    /// </summary>
    public override string SupportEmail() => OptionsFactory.SupportEmail;

    public override string ProductAlias() => OptionsFactory.ProductAlias;

    public override string ProductDescription() => StringTable.ProductDescriptionText();

    protected override bool TryLoadLicense(out LicenseRecord license)
    {
        // The third argument is true only for the default product, whereas GetLicenseCommon always
        // passes false.
        return GetLicense(ReadLicenseText(), out license, !customProductType.HasValue);
    }

    public override string DisplayName()
    {
        if (!customProductType.HasValue)
        {
            return base.DisplayName();
        }

        // Editions build their display name from EditionName instead of using the base
        // implementation.
        return ActivationClient.FormatDisplayName(EditionName());
    }

    public override string EditionName()
    {
        if (!customProductType.HasValue)
        {
            return StringTable.EditionNameDefault();
        }

        switch (customProductType.Value)
        {
            case ViewState.Hidden:
                return StringTable.EditionNameHidden();
            case ViewState.Expanded:
                return StringTable.EditionNameExpanded();
            case ViewState.Visible:
                return StringTable.EditionNameVisible();
            case ViewState.Collapsed:
                return StringTable.EditionNameCollapsed();
        }

        return StringTable.EditionNameDefault();
    }

    public override string BuyPageUrl() => OptionsFactory.BuyPage;

    protected override string LicenseFolder()
    {
        // Edition licenses live under their own settings folder and the default product's under
        // the common settings folder; both use the file name that GetLicenseCommon looks for.
        if (customProductType.HasValue)
        {
            return PathCombiner.Combine(folderPath, StringTable.CachedString328());
        }

        return PathCombiner.Combine(OptionsFactory.CommonSettingsFolder, StringTable.CachedString328());
    }

    /// <summary>
    /// Returns if the user does not have a vaild license and can continue with free license.
    /// </summary>
    public override bool ContinueWithFree
    {
        get
        {
            // True only when no license is held and the user has chosen the free option before.
            return !HasLicence() && LicenseData.Instance.ContinueWithFree;
        }
    }

    protected override LicenseRecord EvaluateLicense(bool showError)
    {
        // The base result is then adjusted in order: free-only mode overrides everything and
        // returns early; edition A forces a validated, non-trial license; edition B drops the
        // trial and turns a free result into a validated one only when a previous edition exists.
        var result = base.EvaluateLicense(showError);

        if (LicenseManager2<ProductLicense>.IsFreeOnly())
        {
            result.IsTrial = false;
            result.ContinueWithFree = true;
            result.Validated = false;

            // Free-only mode also saves the free choice, so ContinueWithFree reports it on later
            // runs.
            var data = LicenseData.Instance;
            data.ContinueWithFree = true;
            data.Save();

            AddonCatalog.SetLicensed(false);

            return result;
        }

        if (EditionFeatures.IsEditionA())
        {
            result.IsTrial = false;
            result.ContinueWithFree = false;
            result.Validated = true;
        }

        if (EditionFeatures.IsEditionB())
        {
            result.IsTrial = false;

            if (PreviousEdition.HasValue && result.ContinueWithFree)
            {
                result.ContinueWithFree = false;
                result.Validated = true;
            }
        }

        // Add-ons are licensed when the result is validated, or in a trial not flagged free. For
        // example, edition B with no previous edition and a base result of trial, not free, not
        // validated has IsTrial cleared above, so the add-ons end up unlicensed.
        AddonCatalog.SetLicensed(result.Validated || (result.IsTrial && !result.ContinueWithFree));
        return result;
    }

    public void ReleaseLicense(IWin32Window owner)
    {
        // Without a license nothing is sent and no prompt is shown.
        if (!HasLicence())
        {
            ErrorLogger.Info(StringTable.CachedString208());
            return;
        }

        if (MessageBox.Show(owner, ConsoleResources.strReleaseLicenseMessage2,
                ConsoleResources.strReleasingLicenseCaption, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) != DialogResult.Yes)
        {
            return;
        }

        try
        {
            // Only the email is logged; the key is written as a fixed mask.
            ErrorLogger.Info(StringTable.ReleasingLicenseLog(), LicenseData.Instance.UserEmail, "********");
            var res = base.ReleaseLicense();
            switch (res)
            {
                case LicenseResult.Ok:
                // Reaching the command limit is handled like Ok: after a warning, the local
                // license is removed.
                case LicenseResult.ExceededLicenseCommandLimit:
                    if (res == LicenseResult.ExceededLicenseCommandLimit)
                        ErrorLogger.Warn(StringTable.CachedString308(), res);
                    LicenseData.RemoveLicense();
                    ErrorLogger.Info(StringTable.LicenseReleasedLog());
                    break;
                // Any other result keeps the local license and shows an error box.
                default:
                    ErrorLogger.Info(StringTable.CachedString310(), res);
                    MessageBox.Show(owner, ConsoleResources.strReleasingLicenseError, ConsoleResources.strReleasingLicenseCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }
        catch (Exception ex)
        {
            ErrorLogger.Info(StringTable.ReleaseLicenseErrorLog(), ex);
            MessageBox.Show(owner, ex.Message, ConsoleResources.strReleasingLicenseCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Each entry maps an edition settings folder to its ViewState; licenses found there are
    /// activated per edition before one is chosen for this instance.
    /// </summary>
    public void LoadLicenses(Dictionary<string, ViewState> skus)
    {
        var licenses = new Dictionary<LicenseRecord, ViewState>();
        foreach (var sku in skus)
        {
            var license = GetLicenseCommon(sku.Key);
            // The legacy XML file is tried only when the current-format reader returned null.
            if (license == null)
                license = GetLegacyLicense(sku.Key);

            if (license == null)
                continue;

            ErrorLogger.Debug(StringTable.UpgradeLicenseFoundLog(), license.UserEmail);

            // Free, trial and pending records are skipped, so only full licenses are activated and
            // can be selected.
            if (license.ContinueWithFree)
            {
                ErrorLogger.Debug(StringTable.UpgradeSkipFreeLog()); continue;
            }

            if (license.IsTrial)
            {
                ErrorLogger.Debug(StringTable.UpgradeSkipTrialLog()); continue;
            }

            if (license.Pending)
            {
                ErrorLogger.Debug(StringTable.UpgradeSkipPendingLog()); continue;
            }

            licenses.Add(license, sku.Value);

            // Each kept license is activated through a client bound to its own edition and folder;
            // the selection below does not depend on that activation's result.
            ProductLicense kl = new ProductLicense(sku.Key, sku.Value);
            ActivationRequest2 o = new ActivationRequest2();
            o.SetLicense(license.UserEmail);
            o.SetActivationKey(license.ActivateKey);
            ActivationRequest2 optionsData = o;
            kl.Activate(optionsData);
        }

        if (licenses.Count < 1)
        {
            return;
        }

        LicenseRecord selectedLicense;

        if (licenses.Count == 1)
        {
            selectedLicense = licenses.Keys.FirstOrDefault();
        }
        else
        {
            // With several licenses, one without ValidTill is preferred; otherwise the one whose
            // ValidTill equals the latest wins, taking the first in dictionary order on ties. For
            // example, with two dated licenses and one undated, the undated one is picked; with
            // only the two dated ones, the later one is picked.
            selectedLicense = licenses.Keys.FirstOrDefault(l => l.ValidTill == null) ?? licenses.Keys.FirstOrDefault(x => x.ValidTill == licenses.Keys.Max(i => i.ValidTill));
        }

        if (selectedLicense != null)
        {
            ErrorLogger.Debug(StringTable.UpgradeSelectedLog(), selectedLicense.UserEmail);

            // The chosen record is installed on this instance, not on the per-edition clients used
            // above; on failure the error is only logged.
            if (SetLicense(selectedLicense.ActivateKey, selectedLicense.UserEmail, out string error))
            {
                return;
            }

            ErrorLogger.Info(string.Format(StringTable.UpgradeFailedLog(), error));
        }
    }

    public override void SaveCredentials(string email, string key)
    {
        // Editions update their own license file in folderPath through CustomLicenseHelper, and
        // the default product updates the LicenseData singleton; in both cases the settings are
        // saved afterwards.
        if (customProductType != null)
        {
            var license = CustomLicenseHelper.Load(folderPath);
            license.UserEmail = email;
            license.ActivateKey = key;
            CustomLicenseHelper.Save(license, folderPath);
        }
        else
        {
            LicenseData.Instance.UserEmail = email;
            LicenseData.Instance.ActivateKey = key;
            LicenseData.Instance.Save();
        }
        OptionsFactory.Factory.SaveSettings(false);
    }
}
