using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace TorbeRo.S3Client.CloudFront
{
    public class DistributionConfig2
    {
        public DistributionConfig2()
        {
            CallerReference = DateTime.UtcNow.Ticks.ToString();
        }

        internal DistributionConfig2(XElement element)
        {
            XNamespace ns = DistributionClient.Xmlns;
            CallerReference = DistributionClient.Value(element, "CallerReference");
            List<string> aliases = DistributionClient.Items(element.Element(ns + "Aliases"), "CNAME").Select(alias => alias.Value).ToList();
            Aliases = aliases.Count == 0 ? null : new CnameList { Items = aliases };
            DefaultRootObject = DistributionClient.Value(element, "DefaultRootObject");
            Origins = new OriginCollection { Items = DistributionClient.Items(element.Element(ns + "Origins"), "Origin").Select(origin => new Origin(origin)).ToList() };
            DefaultCacheBehavior = new CacheBehavior2();
            DefaultCacheBehavior.Load(element.Element(ns + "DefaultCacheBehavior"));
            var behaviors = new List<CacheBehavior>();
            foreach (XElement item in DistributionClient.Items(element.Element(ns + "CacheBehaviors"), "CacheBehavior"))
            {
                var behavior = new CacheBehavior { PathPattern = DistributionClient.Value(item, "PathPattern") };
                behavior.Load(item);
                behaviors.Add(behavior);
            }
            CacheBehaviors = behaviors.Count == 0 ? null : new CacheBehaviorCollection { Items = behaviors };
            Comment = DistributionClient.Value(element, "Comment");
            XElement logging = element.Element(ns + "Logging");
            if (logging != null && DistributionClient.Value(logging, "Enabled") == "true")
            {
                Logging = new LoggingConfig2 { Enabled = true, Bucket = DistributionClient.Value(logging, "Bucket"), Prefix = DistributionClient.Value(logging, "Prefix") };
            }
            PriceClass = DistributionClient.Value(element, "PriceClass");
            Enabled = DistributionClient.Value(element, "Enabled") == "true";
        }

        public string CallerReference { get; set; }

        public CnameList Aliases { get; set; }

        public string DefaultRootObject { get; set; }

        public OriginCollection Origins { get; set; }

        public CacheBehavior2 DefaultCacheBehavior { get; set; }

        public CacheBehaviorCollection CacheBehaviors { get; set; }

        public string Comment { get; set; }

        public LoggingConfig2 Logging { get; set; }

        public string PriceClass { get; set; }

        public bool Enabled { get; set; }

        internal XElement ToXml()
        {
            XNamespace ns = DistributionClient.Xmlns;
            List<string> aliases = Aliases == null || Aliases.Items == null ? new List<string>() : Aliases.Items;
            List<CacheBehavior> behaviors = CacheBehaviors == null || CacheBehaviors.Items == null ? new List<CacheBehavior>() : CacheBehaviors.Items;
            return new XElement(ns + "DistributionConfig",
                new XElement(ns + "CallerReference", CallerReference),
                new XElement(ns + "Aliases", new XElement(ns + "Quantity", aliases.Count), aliases.Count == 0 ? null : new XElement(ns + "Items", aliases.Select(alias => new XElement(ns + "CNAME", alias)))),
                new XElement(ns + "DefaultRootObject", DefaultRootObject ?? string.Empty),
                new XElement(ns + "Origins", new XElement(ns + "Quantity", Origins.Items.Count), new XElement(ns + "Items", Origins.Items.Select(origin => origin.ToXml()))),
                DefaultCacheBehavior.ToXml("DefaultCacheBehavior", null),
                new XElement(ns + "CacheBehaviors", new XElement(ns + "Quantity", behaviors.Count), behaviors.Count == 0 ? null : new XElement(ns + "Items", behaviors.Select(behavior => behavior.ToXml("CacheBehavior", behavior.PathPattern)))),
                new XElement(ns + "Comment", Comment ?? string.Empty),
                new XElement(ns + "Logging",
                    new XElement(ns + "Enabled", Logging != null && Logging.Enabled ? "true" : "false"),
                    new XElement(ns + "IncludeCookies", "false"),
                    new XElement(ns + "Bucket", Logging == null ? string.Empty : Logging.Bucket),
                    new XElement(ns + "Prefix", Logging == null ? string.Empty : Logging.Prefix ?? string.Empty)),
                new XElement(ns + "PriceClass", PriceClass ?? "PriceClass_All"),
                new XElement(ns + "Enabled", Enabled ? "true" : "false"));
        }

        internal static T Parse<T>(string text)
        {
            return (T)Enum.Parse(typeof(T), (text ?? string.Empty).Replace("-", string.Empty), true);
        }

        internal static string Format(Enum value)
        {
            return string.Concat(value.ToString().Select((c, i) => char.IsUpper(c) && i > 0 ? "-" + char.ToLowerInvariant(c) : char.ToLowerInvariant(c).ToString()));
        }
    }
}
