using TorbeRo.Explorer.Product;

public static class AddonCatalog
{
    private static bool s_licensed;

    public static void SetLicensed(bool licensed)
    {
        s_licensed = licensed;
    }

    public static bool IsFtpSftpAvailable()
    {
        return s_licensed;
    }

    public static bool IsPro()
    {
        return s_licensed;
    }

    public static bool IsFullLicense()
    {
        return s_licensed;
    }

    public static bool EnterpriseCloudCheck()
    {
        return s_licensed;
    }

    public static bool IsAmazon()
    {
        return string.IsNullOrWhiteSpace(Resources.CustomCode);
    }
}
