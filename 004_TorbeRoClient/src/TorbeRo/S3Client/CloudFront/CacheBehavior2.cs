using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace TorbeRo.S3Client.CloudFront
{
    public class CacheBehavior2
    {
        public ForwardedValues ForwardedValues { get; set; }

        public long MinTTL { get; set; }

        public string TargetOriginId { get; set; }

        public TrustedSigners TrustedSigners { get; set; }

        public ViewerProtocolPolicy ViewerProtocolPolicy { get; set; }

        internal void Load(XElement element)
        {
            TargetOriginId = DistributionClient.Value(element, "TargetOriginId");
            ViewerProtocolPolicy = DistributionConfig2.Parse<ViewerProtocolPolicy>(DistributionClient.Value(element, "ViewerProtocolPolicy"));
            ForwardedValues = new ForwardedValues { QueryString = DistributionClient.Value(element, "ForwardedValues/QueryString") == "true" };
            MinTTL = long.Parse(DistributionClient.Value(element, "MinTTL") ?? "0");
            List<string> signers = DistributionClient.Items(element.Element(DistributionClient.Xmlns + "TrustedSigners"), "AwsAccountNumber").Select(signer => signer.Value).ToList();
            TrustedSigners = signers.Count == 0 ? null : new TrustedSigners { Signers = signers };
        }

        internal XElement ToXml(string name, string pathPattern)
        {
            XNamespace ns = DistributionClient.Xmlns;
            List<string> signers = TrustedSigners == null || TrustedSigners.Signers == null ? new List<string>() : TrustedSigners.Signers;
            return new XElement(ns + name,
                pathPattern == null ? null : new XElement(ns + "PathPattern", pathPattern),
                new XElement(ns + "TargetOriginId", TargetOriginId),
                new XElement(ns + "TrustedSigners", new XElement(ns + "Enabled", signers.Count > 0 ? "true" : "false"), new XElement(ns + "Quantity", signers.Count), signers.Count == 0 ? null : new XElement(ns + "Items", signers.Select(signer => new XElement(ns + "AwsAccountNumber", signer)))),
                new XElement(ns + "ViewerProtocolPolicy", DistributionConfig2.Format(ViewerProtocolPolicy)),
                new XElement(ns + "ForwardedValues", new XElement(ns + "QueryString", ForwardedValues != null && ForwardedValues.QueryString ? "true" : "false"), new XElement(ns + "Cookies", new XElement(ns + "Forward", "none"))),
                new XElement(ns + "MinTTL", MinTTL));
        }
    }
}
