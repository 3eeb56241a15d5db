using TorbeRo.Client.IO;

namespace TorbeRo.S3Client.CloudFront
{
    public class InvalidationParams : CommandOptionsBase
    {
        public InvalidationParams(string id, Cloud account, string[] paths)
            : base(account, id)
        {
            Paths = paths;
        }

        public string[] Paths { get; private set; }
    }
}
