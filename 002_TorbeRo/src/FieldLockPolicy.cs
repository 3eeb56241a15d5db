using System;
using TorbeRo.Explorer.Console.Options;

public static class FieldLockPolicy<T>
{
    public static string GetPurchaseUrl()
    {
        return LicenseManager2<ProductLicense>.Manager.BuyPageUrl();
    }

    public static bool IsStoreVersion()
    {
        return AppDomain.CurrentDomain.BaseDirectory.IndexOf("WindowsApps", StringComparison.OrdinalIgnoreCase) >= 0;
    }
}
