using System;
using System.Xml.Serialization;
using TorbeRo.Client.Options;

namespace TorbeRo.Base.Options
{
    [Serializable]
    public class GeneralOptions
    {
        private static GeneralOptions s_instance = new GeneralOptions();

        public static GeneralOptions Instance
        {
            get { return s_instance; }
        }

        public static void SetInstance(GeneralOptions instance)
        {
            s_instance = instance ?? new GeneralOptions();
        }

        public int RetryAttempts { get; set; } = 1;

        public int TimeBetweenRetryAttempts { get; set; } = 5000;

        public bool UseMasterPassword { get; set; }

        public bool AskBeforeClosingTab { get; set; }

        public string HashCode { get; set; }

        public bool CheckForNewVersion { get; set; }

        public bool ShowNewVersionDialog { get; set; } = true;

        public string LastAcceptedVersion { get; set; }

        public ShowInSystemTray ShowInTray { get; set; }

        public bool DontAksBeforeCopyMove { get; set; }

        public bool DontShowHiddenFilesAndFolder { get; set; }

        public bool DeleteToRecycleBin { get; set; }

        public QueueMode QueueVisualMode { get; set; }

        public string DefaultPathForExport { get; set; }

        public string DefaultPathForImport { get; set; }

        public string CBLEMail { get; set; }

        [XmlIgnore]
        public string MIVEVOPassword { get; set; }

        [XmlElement("MIVEVOPassword")]
        public string EncryptedMIVEVOPassword
        {
            get { return Settings.Encrypt(MIVEVOPassword); }
            set { MIVEVOPassword = Settings.Decrypt(value); }
        }

        [XmlIgnore]
        public string MIVEVOSettingsEncryptionPassword { get; set; }

        [XmlElement("MIVEVOSettingsEncryptionPassword")]
        public string EncryptedMIVEVOSettingsEncryptionPassword
        {
            get { return Settings.Encrypt(MIVEVOSettingsEncryptionPassword); }
            set { MIVEVOSettingsEncryptionPassword = Settings.Decrypt(value); }
        }

        public string GetMIVEVOSettingsEncryptionPassword()
        {
            return MIVEVOSettingsEncryptionPassword;
        }
        public string ImportExportManifestLocation { get; set; }

        public string ImportExportEndpoint { get; set; } = "https://importexport.amazonaws.com/";
    }
}
