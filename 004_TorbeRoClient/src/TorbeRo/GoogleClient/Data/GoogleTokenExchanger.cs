using System.Collections.Generic;
using TorbeRo.Base;
using TorbeRo.GoogleClient.GDocs.Options;

namespace TorbeRo.GoogleClient.Data
{
    public class GoogleTokenExchanger : AuthTokenExchanger
    {
        public const string SignInRedirectUri = "urn:ietf:wg:oauth:2.0:oob";

        protected override string TokenUrl
        {
            get { return GoogleDriveOptions.Instance.TokenUrl; }
        }

        protected override string RedirectUri
        {
            get { return SignInRedirectUri; }
        }

        protected override AuthToken CreateToken()
        {
            return new GoogleAuthToken();
        }

        public void RevokeToken(string token)
        {
            Post(GoogleDriveOptions.Instance.RevokeUrl, new Dictionary<string, string> { { "token", token } });
        }
    }
}
