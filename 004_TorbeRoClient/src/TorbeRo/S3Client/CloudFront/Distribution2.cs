using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace TorbeRo.S3Client.CloudFront
{
    public class Distribution2
    {
        internal Distribution2(XElement element)
        {
            Id = DistributionClient.Value(element, "Id");
            DomainName = DistributionClient.Value(element, "DomainName");
            Comment = DistributionClient.Value(element, "Comment");
            Enabled = DistributionClient.Value(element, "Enabled") == "true";
            LastModifiedTime = DateTime.Parse(DistributionClient.Value(element, "LastModifiedTime"), System.Globalization.CultureInfo.InvariantCulture);
            Origins = new OriginCollection { Items = DistributionClient.Items(element.Element(DistributionClient.Xmlns + "Origins"), "Origin").Select(origin => new Origin(origin)).ToList() };
        }

        public string Id { get; private set; }

        public string DomainName { get; private set; }

        public string Comment { get; private set; }

        public bool Enabled { get; private set; }

        public DateTime LastModifiedTime { get; private set; }

        public OriginCollection Origins { get; private set; }

        public string Origin
        {
            get { return string.Join(", ", Origins.Items.Select(origin => origin.DomainName)); }
        }
    }
}
