using System.Xml.Linq;

namespace TorbeRo.S3Client.CloudFront
{
    public class OriginAccessIdentity
    {
        public OriginAccessIdentity(string id)
        {
            Id = id;
            Config = new OriginAccessIdentity2();
        }

        internal OriginAccessIdentity(XElement element)
            : this(DistributionClient.Value(element, "Id"))
        {
            S3CanonicalUserId = DistributionClient.Value(element, "S3CanonicalUserId");
            Config.Comment = DistributionClient.Value(element, "CloudFrontOriginAccessIdentityConfig/Comment");
        }

        public string Id { get; private set; }

        public string S3CanonicalUserId { get; private set; }

        public OriginAccessIdentity2 Config { get; private set; }
    }
}
