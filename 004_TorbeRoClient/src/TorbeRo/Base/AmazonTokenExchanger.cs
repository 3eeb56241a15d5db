using TorbeRo.S3Client.AmazonCloudDrive;

namespace TorbeRo.Base
{
    public class AmazonTokenExchanger : AuthTokenExchanger
    {
        public const string SignInRedirectUri = "https://aws.amazon.com";

        protected override string TokenUrl
        {
            get { return AmazonCloudDriveOptions.Instance.TokenUrl; }
        }

        protected override string RedirectUri
        {
            get { return SignInRedirectUri; }
        }

        protected override AuthToken CreateToken()
        {
            return new AmazonAuthToken();
        }
    }
}
