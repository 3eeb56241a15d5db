/*
 * Holds proxy settings in a form XmlSerializer can read and write, with the password stored in the
 * XML only in encrypted form. Plain and encrypted password fields are kept in step lazily:
 * whichever was set last is the source, and the other is rebuilt on its next read. Clone copies
 * another instance's values. ApplyOptions pushes the values into the application's proxy config
 * and saves it.
 */
using System;
using System.Xml.Serialization;
using TorbeRo.Base;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console.Properties;

namespace TorbeRo.Explorer.Console.Options
{
    [Serializable]
    [XmlType("Proxer")]
    public class Proxer
    {
        #region Properties

        public bool UseProxy
        {
            get { return m_useProxy; }
            set { m_useProxy = value; }
        }

        public bool UseDefault
        {
            get { return m_useDefault; }
            set { m_useDefault = value; }
        }

        public string Address
        {
            get { return m_address; }
            set { m_address = value; }
        }

        public int Port
        {
            get { return m_port; }
            set { m_port = value; }
        }

        public bool UseAuthentication
        {
            get { return m_useAuthentication; }
            set { m_useAuthentication = value; }
        }

        public string User
        {
            get { return m_user; }
            set { m_user = value; }
        }

        /// <summary>
        /// Excluded from XML, so only the encrypted form is written, under the element name
        /// "Password".
        /// </summary>
        [XmlIgnore]
        public string Password
        {
            get
            {               
                // Null means the plain value is stale, so it is rebuilt from the encrypted form; a
                // failed decryption yields an empty password.
                if (m_password == null)
                {
                    try
                    {
                        m_password = Settings.Decrypt(m_passwordEncrypted);
                    }
                    catch
                    {
                        m_password = String.Empty;
                    }    
                }

                return m_password;
            }
            set
            {
                m_password = value;
                // Clearing the encrypted copy forces PasswordEncrypted to re-encrypt this new
                // value on its next read.
                m_passwordEncrypted = null;
            }
        }

        [XmlElement("Password")]
        public string PasswordEncrypted
        {
            get
            {
                if (m_passwordEncrypted == null)
                {
                    // Rebuilt from the plain value when a new password was set or none was loaded
                    // yet.
                    m_passwordEncrypted = Settings.Encrypt(m_password);

                }
                return m_passwordEncrypted;
            }

            set
            {
                m_passwordEncrypted = value;
                // Clearing the plain copy makes the next Password read decrypt this loaded value.
                m_password = null;
            }
        }
        public string Domain
        {
            get { return m_domen; }
            set { m_domen = value; }
        }
        #endregion 

        #region Methods

        public void Clone(Proxer sheep)
        {
            UseProxy = sheep.UseProxy;
            UseDefault = sheep.UseDefault;
            Address = sheep.Address;
            Port = sheep.Port;
            UseAuthentication = sheep.UseAuthentication;
            Domain = sheep.Domain;
            User = sheep.User;
            // Reading the source's Password may decrypt it, and the copy then re-encrypts on its
            // next PasswordEncrypted read.
            Password = sheep.Password;
        }

        public void ApplyOptions()
        {
            var proxyer = AppContext2.GetInstance().GetConfig().Proxy;

            proxyer.UseProxy = UseProxy;
            // UseDefault is stored in the config as UseIEProxy.
            proxyer.UseIEProxy = UseDefault;
            proxyer.ProxyAddress = Address;
            proxyer.ProxyPort = Port;
            proxyer.UseCredentials = UseAuthentication;
            proxyer.UserName = User;
            proxyer.Domain = Domain;
            proxyer.Password = Password;

            ErrorLogger.Debug(String.Format(Resources.strLogApplyProxy, proxyer.UseProxy, proxyer.UseIEProxy, proxyer.UseCredentials));

            // Saving happens only after every value is copied and the new state is logged.
            proxyer.SaveOptions();
        }

        #endregion

        private bool m_useProxy = true;
        private bool m_useDefault = true;
        private string m_address = String.Empty;
        private int m_port = 80;
        private string m_user = String.Empty;
        private bool m_useAuthentication = false;
        /// <summary>
        /// Both password fields start null until one of them is set.
        /// </summary>
        private string m_password;
        private string m_passwordEncrypted;
        private string m_domen = String.Empty;
    }
}
