using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Windows.Forms;
using System.Xml.Serialization;
using TorbeRo.Base;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Base.Options;
using TorbeRo.Base.WebService;

namespace TorbeRo.Shared.Dialogs
{
    public class AccountService
    {
        public const string ServiceUrl = "http://www.torbero.com/mivevo/";

        private static readonly AccountService s_instance = new AccountService();

        private string m_authTicket;

        public static AccountService Instance
        {
            get { return s_instance; }
        }

        public static AccountService GetDefault()
        {
            return s_instance;
        }

        public void Register(string email)
        {
            Request("register", new Dictionary<string, string> { { "email", email } });
        }

        public void SendPassword(string email)
        {
            Request("password", new Dictionary<string, string> { { "email", email } });
        }

        public void SignIn(string email, string password)
        {
            m_authTicket = Request("signin", new Dictionary<string, string> { { "email", email }, { "password", password } });
        }

        public void Login()
        {
            GeneralOptions options = GeneralOptions.Instance;
            string email = options.CBLEMail;
            string password = options.MIVEVOPassword;
            if (string.IsNullOrEmpty(email) || string.IsNullOrEmpty(password))
            {
                var owner = (Control)MIVEVOAccountForm.DefaultParentWindow;
                DialogResult result = DialogResult.Cancel;
                owner.Invoke(new MethodInvoker(delegate
                {
                    using (var form = new MIVEVOAccountForm())
                    {
                        form.EMail = email;
                        result = form.ShowDialog(owner);
                        email = form.EMail;
                        password = form.Password;
                    }
                }));
                if (result != DialogResult.OK)
                {
                    throw new OperationCanceledException();
                }
            }

            SignIn(email, password);
            options.CBLEMail = email;
            options.MIVEVOPassword = password;
        }

        public void SignIn()
        {
            Login();
        }

        public void CheckAndSignIn()
        {
            if (m_authTicket == null)
            {
                Login();
            }
        }

        public void ClearAuthTicket()
        {
            m_authTicket = null;
        }

        public List<StoredSettings> GetStoredSettings()
        {
            CheckAndSignIn();
            string list = Request("settings?ticket=" + Uri.EscapeDataString(m_authTicket), null);
            return (List<StoredSettings>)new XmlSerializer(typeof(List<StoredSettings>)).Deserialize(new StringReader(list));
        }

        public string GetStoredSettingsXml(string id)
        {
            CheckAndSignIn();
            return Request("settings/" + Uri.EscapeDataString(id) + "?ticket=" + Uri.EscapeDataString(m_authTicket), null);
        }

        public void StoreSettingsInMivevo(string name, StoredSettingsTypes type, CloudType cloudType, string xml)
        {
            CheckAndSignIn();
            Request("settings", new Dictionary<string, string> { { "ticket", m_authTicket }, { "name", name }, { "type", type.ToString() }, { "cloudType", cloudType.ToString() }, { "xml", xml } });
        }

        private static string Request(string path, Dictionary<string, string> form)
        {
            using (var client = new HttpClient(UrlEncoding.CreateHandler()))
            {
                HttpResponseMessage response = form == null ? client.GetAsync(ServiceUrl + path).GetAwaiter().GetResult()
                    : client.PostAsync(ServiceUrl + path, new FormUrlEncodedContent(form)).GetAwaiter().GetResult();
                string text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                if (!response.IsSuccessStatusCode)
                {
                    throw new InvalidOperationException(text);
                }
                return text;
            }
        }
    }
}
