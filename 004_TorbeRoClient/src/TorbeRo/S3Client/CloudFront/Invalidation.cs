using System;
using System.Linq;
using System.Xml.Linq;
using TorbeRo.Client.IO;

namespace TorbeRo.S3Client.CloudFront
{
    public class Invalidation
    {
        private readonly string m_distributionId;

        internal Invalidation(string distributionId, XElement element)
        {
            m_distributionId = distributionId;
            Id = DistributionClient.Value(element, "Id");
            Status = DistributionClient.Value(element, "Status");
            CreateTime = DateTime.Parse(DistributionClient.Value(element, "CreateTime"), System.Globalization.CultureInfo.InvariantCulture);
            XElement batch = element.Element(DistributionClient.Xmlns + "InvalidationBatch");
            if (batch != null)
            {
                Batch = new InvalidationBatch { Paths = DistributionClient.Items(batch.Element(DistributionClient.Xmlns + "Paths"), "Path").Select(path => path.Value).ToList() };
            }
        }

        public string Id { get; private set; }

        public string Status { get; private set; }

        public DateTime CreateTime { get; private set; }

        public InvalidationBatch Batch { get; private set; }

        public void Load(Cloud account)
        {
            Invalidation loaded = CloudFrontClientFactory.GetClient(account).GetInvalidation(m_distributionId, Id);
            Status = loaded.Status;
            Batch = loaded.Batch;
        }
    }
}
