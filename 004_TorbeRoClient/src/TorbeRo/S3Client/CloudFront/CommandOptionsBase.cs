using TorbeRo.Client.IO;
using TorbeRo.Client.Options;

namespace TorbeRo.S3Client.CloudFront
{
    public class CommandOptionsBase
    {
        public CommandOptionsBase()
        {
        }

        public CommandOptionsBase(Cloud account, string id)
        {
            Credentials = account.GetSettings();
            DistributionId = id;
        }

        public Settings Credentials { get; set; }

        public string DistributionId { get; set; }
    }
}
