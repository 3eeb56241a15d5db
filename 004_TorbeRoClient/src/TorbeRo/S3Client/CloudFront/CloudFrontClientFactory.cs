using TorbeRo.Client.IO;
using TorbeRo.Client.Options;

namespace TorbeRo.S3Client.CloudFront
{
    public static class CloudFrontClientFactory
    {
        public static DistributionClient GetClient(Settings settings)
        {
            return new DistributionClient((AWSSettings)settings);
        }

        public static DistributionClient GetClient(Cloud account)
        {
            return GetClient(account.GetSettings());
        }
    }
}
