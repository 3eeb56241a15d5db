using System;
using System.Xml.Serialization;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public abstract class OAuth20SettingsBase : Settings
    {
        private string m_refreshToken;
        private string m_refreshTokenEncrypted;

        [XmlIgnore]
        public string RefreshToken
        {
            get { return m_refreshToken ?? (m_refreshToken = Decrypt(m_refreshTokenEncrypted)); }
            set
            {
                m_refreshToken = value;
                m_refreshTokenEncrypted = null;
            }
        }

        [XmlElement("RefreshToken")]
        public string RefreshTokenEncrypted
        {
            get { return m_refreshTokenEncrypted ?? (m_refreshTokenEncrypted = Encrypt(m_refreshToken)); }
            set
            {
                m_refreshTokenEncrypted = value;
                m_refreshToken = null;
            }
        }

        public override void ClearMasterPassword()
        {
            m_refreshToken = RefreshToken;
            m_refreshTokenEncrypted = null;
        }
    }
}
