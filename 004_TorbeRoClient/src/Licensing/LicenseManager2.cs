using System;

public class LicenseManager2<T>
    where T : ActivationClient, new()
{
    private static T s_manager;
    private static LicenseRecord s_license;

    public static T Manager
    {
        get { return s_manager ?? (s_manager = new T()); }
    }

    public static T ActivationService
    {
        get { return Manager; }
    }

    public static LicenseRecord License
    {
        get { return s_license ?? (s_license = Manager.EvaluateLicense(false)); }
    }

    public static bool IsActivated
    {
        get { return License.Validated; }
    }

    public static bool IsMachineKey
    {
        get { return s_license != null && s_license.Validated && string.IsNullOrEmpty(s_license.UserEmail); }
    }

    public static string Email
    {
        get { return Manager.OptionsData().UserEmail; }
    }

    public static string SerialNumber
    {
        get { return Manager.OptionsData().ActivateKey; }
    }

    public static string Edition
    {
        get { return Manager.EditionName(); }
    }

    public static bool IsTrial
    {
        get { return License.IsTrial; }
    }

    public static DateTime? ExpirationDate
    {
        get { return License.ValidTill; }
    }

    public static bool isBusinessLicense
    {
        get { return Manager.GetLicenseType() == SubscriptionLevel.APPCONSOLE_Curated; }
    }

    public static bool isPartnerLicense
    {
        get { return Manager.GetLicenseType() == SubscriptionLevel.APPCONSOLE_MSP; }
    }

    public static bool IsRegistered()
    {
        return !string.IsNullOrEmpty(Email) && !string.IsNullOrEmpty(SerialNumber);
    }

    public static bool IsFreeware()
    {
        return !IsActivated;
    }

    public static bool IsFreeOnly()
    {
        return false;
    }

    public static bool IsActivationRequired()
    {
        return !IsActivated && !License.ContinueWithFree;
    }

    public static bool IsExpired()
    {
        return ExpirationDate.HasValue && ExpirationDate.Value < DateTime.Now;
    }

    public static bool IsEligibleToWork()
    {
        return IsActivated && !IsExpired() || Manager.ContinueWithFree;
    }

    public static bool IsCustomProduct()
    {
        return false;
    }

    public static bool SetCspProduct(string email, string key, out string error)
    {
        return Manager.SetLicense(key, email, out error);
    }

    public static bool CanActivate()
    {
        return !IsMachineKey;
    }

    public static bool Activate(string email, string key, out string serialNumber)
    {
        if (!Manager.SetLicense(key, email, out serialNumber))
        {
            return false;
        }
        serialNumber = key;
        return true;
    }

    public static bool IsMono()
    {
        return Type.GetType("Mono.Runtime") != null;
    }

    public static bool UseCommonFolder()
    {
        return IsMachineKey;
    }
}
