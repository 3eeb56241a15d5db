// Stands in for the client of the vendor's MIVEVO account and stored-settings service (sign in, store and fetch
// settings), which cannot be reached from here: every call that needs the service is refused, so the MIVEVO choices
// of the export and import dialogs end in that error.
using System;
using System.Collections.Generic;
using TorbeRo.Base.WebService;

namespace TorbeRo.Base.Options
{
    public class AccountService
    {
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

        public void Login()
        {
            m_authTicket = Request();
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
            Request();
            return new List<StoredSettings>();
        }

        public string GetStoredSettingsXml(string id)
        {
            CheckAndSignIn();
            return Request();
        }

        public void StoreSettingsInMivevo(string name, StoredSettingsTypes type, CloudType cloudType, string xml)
        {
            CheckAndSignIn();
            Request();
        }

        private static string Request()
        {
            throw new InvalidOperationException("The MIVEVO account service cannot be reached.");
        }
    }
}
