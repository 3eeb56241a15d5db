using System;
using System.Xml.Serialization;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public abstract class AWSSettings : Settings
    {
        private string m_awsSecret;
        private string m_awsSecretEncrypted;

        public string AWSKey { get; set; }

        [XmlIgnore]
        public string AWSSecret
        {
            get { return m_awsSecret ?? (m_awsSecret = Decrypt(m_awsSecretEncrypted)); }
            set
            {
                m_awsSecret = value;
                m_awsSecretEncrypted = null;
            }
        }

        [XmlElement("AWSSecret")]
        public string AWSSecretEncrypted
        {
            get { return m_awsSecretEncrypted ?? (m_awsSecretEncrypted = Encrypt(m_awsSecret)); }
            set
            {
                m_awsSecretEncrypted = value;
                m_awsSecret = null;
            }
        }

        public bool UseSSL { get; set; }

        public override void ClearMasterPassword()
        {
            m_awsSecret = AWSSecret;
            m_awsSecretEncrypted = null;
        }
    }
}
