using System;
using System.Xml.Linq;

namespace TorbeRo.S3Client.CloudFront
{
    public abstract class CustomOriginInfo
    {
        protected CustomOriginInfo(XElement element, string etag)
        {
            Id = DistributionClient.Value(element, "Id");
            Status = DistributionClient.Value(element, "Status");
            DomainName = DistributionClient.Value(element, "DomainName");
            LastModifiedTime = DateTime.Parse(DistributionClient.Value(element, "LastModifiedTime"), System.Globalization.CultureInfo.InvariantCulture);
            ETag = etag;
        }

        public string Id { get; private set; }

        public string Status { get; private set; }

        public string DomainName { get; private set; }

        public DateTime LastModifiedTime { get; private set; }

        public string ETag { get; private set; }

        public DistributionConfig DistributionConfig { get; protected set; }
    }
}
