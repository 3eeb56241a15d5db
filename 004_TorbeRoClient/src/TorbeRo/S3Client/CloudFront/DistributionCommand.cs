using TorbeRo.Client.Options;

namespace TorbeRo.S3Client.CloudFront
{
    public class DistributionCommand : CommandOptionsBase
    {
        public DistributionCommand(Settings credentials, DistributionConfig2 config)
        {
            Credentials = credentials;
            Config = config;
        }

        public DistributionCommand(Settings credentials, DistributionConfig2 config, DistributionInfo existing)
            : this(credentials, config)
        {
            Existing = existing;
            DistributionId = existing.Id;
        }

        public DistributionConfig2 Config { get; private set; }

        public DistributionInfo Existing { get; private set; }
    }
}
