using System;
using System.Xml.Linq;

namespace TorbeRo.S3Client.CloudFront
{
    public class StreamingSummary
    {
        internal StreamingSummary(XElement element)
        {
            Id = DistributionClient.Value(element, "Id");
            DomainName = DistributionClient.Value(element, "DomainName");
            Comment = DistributionClient.Value(element, "Comment");
            Enabled = DistributionClient.Value(element, "Enabled") == "true";
            LastModifiedTime = DateTime.Parse(DistributionClient.Value(element, "LastModifiedTime"), System.Globalization.CultureInfo.InvariantCulture);
            Origin = new Origin { DomainName = DistributionClient.Value(element, "S3Origin/DomainName") };
        }

        public string Id { get; private set; }

        public string DomainName { get; private set; }

        public string Comment { get; private set; }

        public bool Enabled { get; private set; }

        public DateTime LastModifiedTime { get; private set; }

        public Origin Origin { get; private set; }

        public Origin S3
        {
            get { return Origin; }
        }
    }
}
