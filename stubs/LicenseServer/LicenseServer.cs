// Stands in for the vendor's licence activation web service, which ActivationClient asks to activate, check and
// release licences. That service cannot be had here and no licence or key is made for it: this stand-in refuses
// every request, so nothing passes a licence, trial, edition or Pro check.
internal static class LicenseServer
{
    public static LicenseResult Activate(string productId, string email, string activationKey)
    {
        return LicenseResult.InvalidLicense;
    }

    public static LicenseResult Release(string productId, string email, string activationKey)
    {
        return LicenseResult.InvalidLicense;
    }

    public static bool VerifyLicense(string productId, string licenseText)
    {
        return false;
    }
}
