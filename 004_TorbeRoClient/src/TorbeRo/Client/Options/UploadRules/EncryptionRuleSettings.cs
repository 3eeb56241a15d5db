using System;
using System.Xml.Serialization;
using TorbeRo.Base.Encryption;

namespace TorbeRo.Client.Options.UploadRules
{
    [Serializable]
    public class EncryptionRuleSettings
    {
        public EncryptionRuleSettings()
        {
        }

        public EncryptionRuleSettings(bool useEncryption, string password, EncryptionAlgorithm algorithm, int keySize)
        {
            UseEncryption = useEncryption;
            Password = password;
            Algorithm = algorithm;
            KeySize = keySize;
        }

        public bool UseEncryption { get; set; }

        public bool UseServerSideEncryption { get; set; }

        public string SSEType { get; set; }

        public string SSEKMSKeyID { get; set; }

        [XmlIgnore]
        public string Password { get; set; }

        [XmlElement("Password")]
        public string EncryptedPassword
        {
            get { return Settings.Encrypt(Password); }
            set { Password = Settings.Decrypt(value); }
        }

        public EncryptionAlgorithm Algorithm { get; set; }

        public int KeySize { get; set; }
    }
}
