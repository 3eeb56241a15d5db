using System;
using System.Xml.Serialization;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class OpenStackSettings : Settings
    {
        public enum AuthTypes
        {
            Legacy,
            KeyStone,
            KeyStone3
        }

        public enum TenantTypes
        {
            Name,
            Id
        }

        public enum KeyTypes
        {
            Name,
            Id
        }

        private string m_apiKey;
        private string m_apiKeyEncrypted;

        public override CloudType CloudType
        {
            get { return CloudType.OpenStack; }
        }

        public string UserName { get; set; }

        [XmlIgnore]
        public string ApiKey
        {
            get { return m_apiKey ?? (m_apiKey = Decrypt(m_apiKeyEncrypted)); }
            set
            {
                m_apiKey = value;
                m_apiKeyEncrypted = null;
            }
        }

        [XmlElement("ApiKey")]
        public string ApiKeyEncrypted
        {
            get { return m_apiKeyEncrypted ?? (m_apiKeyEncrypted = Encrypt(m_apiKey)); }
            set
            {
                m_apiKeyEncrypted = value;
                m_apiKey = null;
            }
        }

        public string AuthEndpoint { get; set; }

        public AuthTypes AuthType { get; set; }

        public string Tenant { get; set; }

        public TenantTypes TenantType { get; set; }

        public bool UseInternalUrls { get; set; }

        public bool UseScope { get; set; }

        public string Domain { get; set; }

        public KeyTypes DomainType { get; set; }

        public string Project { get; set; }

        public KeyTypes ProjectType { get; set; }

        public override void ClearMasterPassword()
        {
            m_apiKey = ApiKey;
            m_apiKeyEncrypted = null;
        }
    }
}
