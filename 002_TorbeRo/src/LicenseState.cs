public static class LicenseState
{
    public static bool isExpressLicense()
    {
        return LicenseManager2<ProductLicense>.IsActivated;
    }

    public static bool HasProEdition()
    {
        return LicenseManager2<ProductLicense>.IsActivated;
    }

    public static bool IsAdmin()
    {
        return LicenseManager2<ProductLicense>.IsActivated;
    }

    public static bool IsDriverOrConsole()
    {
        return AddonCatalog.EnterpriseCloudCheck();
    }
}
