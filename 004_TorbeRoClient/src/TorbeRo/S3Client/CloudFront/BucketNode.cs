using System;
using System.Collections.Generic;
using System.Linq;
using TorbeRo.Client.IO;

namespace TorbeRo.S3Client.CloudFront
{
    public class BucketNode : S3Bucket
    {
        public BucketNode(S3Storage cloud, string name)
            : base(cloud, name, DateTime.MinValue)
        {
        }

        public string Name
        {
            get { return GetName(); }
        }

        public BucketLocationResult Node
        {
            get { return new BucketLocationResult(((S3Storage)Account).GetLocation()); }
        }

        public string OriginDomainName
        {
            get { return GetName() + ".s3.amazonaws.com"; }
        }

        public List<Distribution2> GetDistributions()
        {
            return CloudFrontClientFactory.GetClient(GetSettings()).GetAllDistributions().Where(distribution => distribution.Origins.Items.Any(origin => origin.DomainName == OriginDomainName)).ToList();
        }

        public List<StreamingSummary> GetStreamingDistributions()
        {
            return CloudFrontClientFactory.GetClient(GetSettings()).GetAllDistributionLogs().Values.Where(distribution => distribution.Origin.DomainName == OriginDomainName).ToList();
        }
    }
}
