using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace TorbeRo.S3Client.CloudFront
{
    public class StreamingConfig
    {
        public StreamingConfig()
        {
            CallerReference = DateTime.UtcNow.Ticks.ToString();
            Cnames = new List<string>();
            TrustedSigners = new List<string>();
        }

        internal StreamingConfig(XElement element)
        {
            XNamespace ns = DistributionClient.Xmlns;
            CallerReference = DistributionClient.Value(element, "CallerReference");
            S3Origin = new Origin { DomainName = DistributionClient.Value(element, "S3Origin/DomainName") };
            OriginAccessIdentity = DistributionClient.Value(element, "S3Origin/OriginAccessIdentity");
            Cnames = DistributionClient.Items(element.Element(ns + "Aliases"), "CNAME").Select(alias => alias.Value).ToList();
            Comment = DistributionClient.Value(element, "Comment");
            Logging = new LoggingConfig { Enabled = DistributionClient.Value(element, "Logging/Enabled") == "true", Bucket = DistributionClient.Value(element, "Logging/Bucket"), Prefix = DistributionClient.Value(element, "Logging/Prefix") };
            List<string> signers = DistributionClient.Items(element.Element(ns + "TrustedSigners"), "AwsAccountNumber").Select(signer => signer.Value).ToList();
            SelfSigner = signers.Remove("self");
            TrustedSigners = signers;
            Enabled = DistributionClient.Value(element, "Enabled") == "true";
        }

        public string CallerReference { get; set; }

        public Origin S3Origin { get; set; }

        public Origin CustomOrigin { get; set; }

        public List<string> Cnames { get; set; }

        public string Comment { get; set; }

        public LoggingConfig Logging { get; set; }

        public string OriginAccessIdentity { get; set; }

        public List<string> TrustedSigners { get; set; }

        public bool SelfSigner { get; set; }

        public bool Enabled { get; set; }

        internal XElement ToXml()
        {
            XNamespace ns = DistributionClient.Xmlns;
            List<string> signers = (SelfSigner ? new[] { "self" } : new string[0]).Concat(TrustedSigners ?? new List<string>()).ToList();
            return new XElement(ns + "StreamingDistributionConfig",
                new XElement(ns + "CallerReference", CallerReference),
                new XElement(ns + "S3Origin", new XElement(ns + "DomainName", S3Origin.DomainName), new XElement(ns + "OriginAccessIdentity", OriginAccessIdentity ?? string.Empty)),
                new XElement(ns + "Aliases", new XElement(ns + "Quantity", Cnames.Count), Cnames.Count == 0 ? null : new XElement(ns + "Items", Cnames.Select(alias => new XElement(ns + "CNAME", alias)))),
                new XElement(ns + "Comment", Comment ?? string.Empty),
                new XElement(ns + "Logging", new XElement(ns + "Enabled", Logging != null && Logging.Enabled ? "true" : "false"), new XElement(ns + "Bucket", Logging == null ? string.Empty : Logging.Bucket), new XElement(ns + "Prefix", Logging == null ? string.Empty : Logging.Prefix ?? string.Empty)),
                new XElement(ns + "TrustedSigners", new XElement(ns + "Enabled", signers.Count > 0 ? "true" : "false"), new XElement(ns + "Quantity", signers.Count), signers.Count == 0 ? null : new XElement(ns + "Items", signers.Select(signer => new XElement(ns + "AwsAccountNumber", signer)))),
                new XElement(ns + "PriceClass", "PriceClass_All"),
                new XElement(ns + "Enabled", Enabled ? "true" : "false"));
        }
    }
}
