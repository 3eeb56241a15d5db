using System;
using System.Xml.Serialization;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class SFTPSettings : Settings
    {
        private string m_password;
        private string m_passwordEncrypted;

        public override CloudType CloudType
        {
            get { return CloudType.Sftp; }
        }

        public string Server { get; set; }

        public string UserName { get; set; }

        [XmlIgnore]
        public string Password
        {
            get { return m_password ?? (m_password = Decrypt(m_passwordEncrypted)); }
            set
            {
                m_password = value;
                m_passwordEncrypted = null;
            }
        }

        [XmlElement("Password")]
        public string PasswordEncrypted
        {
            get { return m_passwordEncrypted ?? (m_passwordEncrypted = Encrypt(m_password)); }
            set
            {
                m_passwordEncrypted = value;
                m_password = null;
            }
        }

        public override void ClearMasterPassword()
        {
            m_password = Password;
            m_passwordEncrypted = null;
        }
    }
}
