using System;
using System.Xml.Serialization;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class AzureFileSettings : Settings
    {
        private string m_sharedKey;
        private string m_sharedKeyEncrypted;

        public override CloudType CloudType
        {
            get { return CloudType.AzureFileStorage; }
        }

        public string Account { get; set; }

        [XmlIgnore]
        public string SharedKey
        {
            get { return m_sharedKey ?? (m_sharedKey = Decrypt(m_sharedKeyEncrypted)); }
            set
            {
                m_sharedKey = value;
                m_sharedKeyEncrypted = null;
            }
        }

        [XmlElement("SharedKey")]
        public string SharedKeyEncrypted
        {
            get { return m_sharedKeyEncrypted ?? (m_sharedKeyEncrypted = Encrypt(m_sharedKey)); }
            set
            {
                m_sharedKeyEncrypted = value;
                m_sharedKey = null;
            }
        }

        public bool UseSSL { get; set; }

        public AzureAccountType AccountType { get; set; }

        public override void ClearMasterPassword()
        {
            m_sharedKey = SharedKey;
            m_sharedKeyEncrypted = null;
        }
    }
}
