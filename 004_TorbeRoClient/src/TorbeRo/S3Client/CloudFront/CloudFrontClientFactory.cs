using System;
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

        public static bool TryParseUrl(string url, out string bucket, out string key)
        {
            bucket = key = null;
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || !uri.Host.EndsWith(".amazonaws.com", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            string path = Uri.UnescapeDataString(uri.AbsolutePath.TrimStart('/'));
            int s3 = uri.Host.IndexOf(".s3", StringComparison.OrdinalIgnoreCase);
            if (s3 > 0)
            {
                bucket = uri.Host.Substring(0, s3);
                key = path;
            }
            else if (path.IndexOf('/') > 0)
            {
                bucket = path.Substring(0, path.IndexOf('/'));
                key = path.Substring(path.IndexOf('/') + 1);
            }
            return key != null;
        }
    }
}
