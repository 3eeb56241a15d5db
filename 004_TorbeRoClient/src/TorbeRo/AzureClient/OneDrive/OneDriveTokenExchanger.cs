using TorbeRo.AzureClient.Options;
using TorbeRo.Base;

namespace TorbeRo.AzureClient.OneDrive
{
    public class OneDriveTokenExchanger : AuthTokenExchanger
    {
        public const string SignInRedirectUri = "urn:ietf:wg:oauth:2.0:oob";

        protected override string TokenUrl
        {
            get { return OneDriveOptions.Instance.TokenUrl; }
        }

        protected override string RedirectUri
        {
            get { return SignInRedirectUri; }
        }

        protected override AuthToken CreateToken()
        {
            return new AuthToken();
        }
    }
}
