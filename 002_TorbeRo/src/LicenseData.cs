using System;
using System.IO;
using System.Xml.Serialization;
using TorbeRo.Explorer.Console.Options;
using Localization;

[Serializable]
public class LicenseData : ILicenseData
{
    private static LicenseData s_instance;

    public static LicenseData Instance
    {
        get { return s_instance ?? (s_instance = Load(PathToLicenseData) ?? new LicenseData()); }
    }

    public static string PathToLicenseData
    {
        get { return PathCombiner.Combine(OptionsFactory.UserSettingsFolder, StringTable.LegacyLicenseFileName()); }
    }

    [XmlIgnore]
    public bool IsLicenseDataFileExists
    {
        get { return File.Exists(PathToLicenseData); }
    }

    public string UserName { get; set; }

    public string UserEmail { get; set; }

    public string ActivateKey { get; set; }

    public string RegisterKey { get; set; }

    public bool ContinueWithFree { get; set; }

    public string TrialActivationCode { get; set; }

    internal static LicenseData Load(string path)
    {
        if (!File.Exists(path))
        {
            return null;
        }
        using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
        {
            return (LicenseData)new XmlSerializer(typeof(LicenseData)).Deserialize(stream);
        }
    }

    internal void Save(string path)
    {
        using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Read))
        {
            new XmlSerializer(typeof(LicenseData)).Serialize(stream, this);
        }
    }

    public void Save()
    {
        Save(PathToLicenseData);
    }

    public static void RemoveLicense()
    {
        Instance.ActivateKey = null;
        Instance.RegisterKey = null;
        Instance.Save();
    }
}
