using Localization;

public static class CustomLicenseHelper
{
    public static LicenseData Load(string folder)
    {
        return LicenseData.Load(PathCombiner.Combine(folder, StringTable.LegacyLicenseFileName())) ?? new LicenseData();
    }

    public static void Save(LicenseData license, string folder)
    {
        license.Save(PathCombiner.Combine(folder, StringTable.LegacyLicenseFileName()));
    }
}
