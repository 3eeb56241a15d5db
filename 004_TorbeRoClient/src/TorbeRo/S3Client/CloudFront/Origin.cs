using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace TorbeRo.S3Client.CloudFront
{
    public class Origin
    {
        public Origin()
        {
        }

        internal Origin(XElement element)
        {
            Id = DistributionClient.Value(element, "Id");
            DomainName = DistributionClient.Value(element, "DomainName");
            OriginAccessIdentity = DistributionClient.Value(element, "S3OriginConfig/OriginAccessIdentity");
            XElement custom = element.Element(DistributionClient.Xmlns + "CustomOriginConfig");
            if (custom != null)
            {
                CustomOrigin = true;
                HttpPort = int.Parse(DistributionClient.Value(custom, "HTTPPort"));
                HttpsPort = int.Parse(DistributionClient.Value(custom, "HTTPSPort"));
                ProtocolPolicy = DistributionConfig2.Parse<OriginProtocolPolicy>(DistributionClient.Value(custom, "OriginProtocolPolicy"));
            }
        }

        public string Id { get; set; }

        public string DomainName { get; set; }

        public string OriginAccessIdentity { get; set; }

        public bool CustomOrigin { get; set; }

        public int HttpPort { get; set; }

        public int HttpsPort { get; set; }

        public OriginProtocolPolicy ProtocolPolicy { get; set; }

        internal XElement ToXml()
        {
            XNamespace ns = DistributionClient.Xmlns;
            return new XElement(ns + "Origin",
                new XElement(ns + "Id", Id),
                new XElement(ns + "DomainName", DomainName),
                new XElement(ns + "OriginPath"),
                new XElement(ns + "CustomHeaders", new XElement(ns + "Quantity", 0)),
                CustomOrigin
                    ? new XElement(ns + "CustomOriginConfig", new XElement(ns + "HTTPPort", HttpPort), new XElement(ns + "HTTPSPort", HttpsPort), new XElement(ns + "OriginProtocolPolicy", DistributionConfig2.Format(ProtocolPolicy)))
                    : new XElement(ns + "S3OriginConfig", new XElement(ns + "OriginAccessIdentity", OriginAccessIdentity ?? string.Empty)));
        }
    }
}
