using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace TorbeRo.S3Client.CloudFront
{
    public class DistributionInfo : CustomOriginInfo
    {
        private readonly DistributionConfig2 m_config;

        internal DistributionInfo(XElement element, string etag)
            : base(element, etag)
        {
            m_config = new DistributionConfig2(element.Element(DistributionClient.Xmlns + "DistributionConfig"));
            Origin origin = m_config.Origins.Items.FirstOrDefault() ?? new Origin();
            DistributionConfig = new DistributionConfigDetails
            {
                Enabled = m_config.Enabled,
                Comment = m_config.Comment,
                CallerReference = m_config.CallerReference,
                Logging = m_config.Logging ?? new LoggingConfig2(),
                CNames = m_config.Aliases == null ? new List<string>() : m_config.Aliases.Items,
                Origin = origin,
                OriginAccessIdentity = string.IsNullOrEmpty(origin.OriginAccessIdentity) ? null : new OriginAccessIdentity(origin.OriginAccessIdentity),
                CacheBehavior = m_config.DefaultCacheBehavior
            };
        }

        public DistributionConfig2 GetConfig()
        {
            return m_config;
        }

        public IList<Invalidation> ListInvalidations(string marker, Client.IO.Cloud account)
        {
            return CloudFrontClientFactory.GetClient(account).ListInvalidations(Id);
        }
    }
}
