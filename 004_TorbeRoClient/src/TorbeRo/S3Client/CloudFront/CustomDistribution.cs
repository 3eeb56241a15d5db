using System.Xml.Linq;

namespace TorbeRo.S3Client.CloudFront
{
    public class CustomDistribution : CustomOriginInfo
    {
        private readonly StreamingConfig m_config;

        internal CustomDistribution(XElement element, string etag)
            : base(element, etag)
        {
            m_config = new StreamingConfig(element.Element(DistributionClient.Xmlns + "StreamingDistributionConfig"));
            DistributionConfig = new DistributionConfig
            {
                Enabled = m_config.Enabled,
                Comment = m_config.Comment,
                CallerReference = m_config.CallerReference,
                Logging = m_config.Logging,
                CNames = m_config.Cnames,
                Origin = m_config.S3Origin,
                OriginAccessIdentity = string.IsNullOrEmpty(m_config.OriginAccessIdentity) ? null : new OriginAccessIdentity(m_config.OriginAccessIdentity)
            };
        }

        public StreamingConfig GetConfig()
        {
            return m_config;
        }
    }
}
