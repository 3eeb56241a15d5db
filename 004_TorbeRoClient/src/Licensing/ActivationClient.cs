using System;
using System.Text;
using System.Collections.Generic;
using System.IO;

public abstract class ActivationClient
{
    private LicenseRecord m_license;

    protected IList<Edition> CachedMenuItems { get; set; }

    public Guid? PreviousEdition { get; protected set; }

    public abstract IList<Edition> MenuItems { get; }

    public abstract bool ContinueWithFree { get; }

    public abstract ILicenseData OptionsData();

    public abstract string ProductId();

    public abstract string ProductCode();

    protected abstract string ProductIdentifier();

    public abstract string ProductVersion();

    public abstract string SupportEmail();

    public abstract string ProductAlias();

    public abstract string ProductDescription();

    public abstract string EditionName();

    public abstract string BuyPageUrl();

    public abstract void SaveCredentials(string email, string key);

    protected abstract string LicenseFolder();

    protected abstract bool TryLoadLicense(out LicenseRecord license);

    public static string FormatDisplayName(string editionName)
    {
        return string.Format("{0} Edition", editionName);
    }

    public virtual string DisplayName()
    {
        return ProductAlias() + " " + EditionName();
    }

    protected internal virtual LicenseRecord EvaluateLicense(bool showError)
    {
        LicenseRecord license;
        if (!TryLoadLicense(out license) || license == null)
        {
            ILicenseData data = OptionsData();
            license = new LicenseRecord
            {
                UserEmail = data.UserEmail,
                ActivateKey = data.ActivateKey,
                ContinueWithFree = data.ContinueWithFree
            };
        }
        m_license = license;
        return license;
    }

    public string ReadLicenseText()
    {
        string file = LicenseFolder();
        return File.Exists(file) ? File.ReadAllText(file) : null;
    }

    public bool GetLicense(string licenseText, out LicenseRecord license, bool current)
    {
        license = null;
        if (string.IsNullOrEmpty(licenseText) || !LicenseServer.VerifyLicense(ProductIdentifier(), licenseText))
        {
            return false;
        }
        license = new LicenseRecord { Validated = true };
        if (current)
        {
            m_license = license;
        }
        return true;
    }

    public bool HasLicence()
    {
        return m_license != null && m_license.Validated;
    }

    public SubscriptionLevel GetLicenseType()
    {
        if (!HasLicence())
        {
            return SubscriptionLevel.Free;
        }
        return m_license.IsTrial ? SubscriptionLevel.APPCONSOLE_Trial : SubscriptionLevel.APPCONSOLE_File;
    }

    public bool Trial
    {
        get { return HasLicence() && m_license.IsTrial; }
    }

    public SubscriptionLevel JustMaintenance
    {
        get { return HasLicence() ? SubscriptionLevel.Available : SubscriptionLevel.Free; }
    }

    public string LicenseActivationSupportEmail
    {
        get { return SupportEmail(); }
    }

    public string GetEnvironmentKey()
    {
        return Environment.MachineName;
    }

    public IList<Edition> GetLicensableEditions()
    {
        return MenuItems;
    }

    public bool RequestTrialEx(string email, string edition, string token, bool plan, out string reason, out DateTime? expirationDate, string activationCode)
    {
        return RequestTrialEx(email, token, plan, out reason, out expirationDate, activationCode);
    }

    public bool RequestTrialEx(string email, string token, bool plan, out string reason, out DateTime? expirationDate, string activationCode)
    {
        expirationDate = null;
        LicenseResult result = LicenseServer.Activate(ProductIdentifier(), email, activationCode);
        reason = result == LicenseResult.Ok ? null : GetMessage(result);
        return result == LicenseResult.Ok;
    }

    public bool TryActivateCustomer(string email, string key, bool plan, out string error, out DateTime? validTill, string source)
    {
        validTill = null;
        return SetLicense(key, email, out error);
    }

    public string GetMessage(LicenseResult result)
    {
        return string.Format("The licence service refused the request ({0}).", result);
    }

    public string GetCspError()
    {
        return HasLicence() ? string.Empty : GetMessage(LicenseResult.InvalidLicense);
    }

    public string HostName
    {
        get { return "www.torbero.com"; }
    }

    public string Encrypt(ActivationRequest2 request)
    {
        string text = string.Join("\n", ProductIdentifier(), request.Email, request.RegKey, request.Token, request.ContinueWithFree.ToString(), GetEnvironmentKey());
        return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
    }

    public bool Activate(string email, string key, string serial, out string error)
    {
        return SetLicense(serial, email, out error);
    }

    public bool Activate(ActivationRequest request)
    {
        string error;
        if (SetLicense(request.Key, request.Email, out error))
        {
            return true;
        }
        request.Key = error;
        return false;
    }

    public bool Activate(string email, string key, bool plan, out string reason, out DateTime? expirationDate, string token)
    {
        return RequestTrialEx(email, token, plan, out reason, out expirationDate, key);
    }

    public int Activate(ActivationRequest2 request)
    {
        return (int)LicenseServer.Activate(ProductIdentifier(), request.GetLicense(), request.GetActivationKey());
    }

    public bool SetLicense(string activationKey, string email, out string error)
    {
        LicenseResult result = LicenseServer.Activate(ProductIdentifier(), email, activationKey);
        if (result != LicenseResult.Ok)
        {
            error = GetMessage(result);
            return false;
        }
        error = null;
        SaveCredentials(email, activationKey);
        return true;
    }

    public LicenseResult ReleaseLicense()
    {
        ILicenseData data = OptionsData();
        return LicenseServer.Release(ProductIdentifier(), data.UserEmail, data.ActivateKey);
    }
}
