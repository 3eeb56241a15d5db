using System;
using System.Collections.Generic;
using System.Linq;
using Amazon;
using TorbeRo.Client.Options;
using TorbeRo.S3Client.S3;

namespace TorbeRo.Client.IO
{
    public class S3Storage : Cloud
    {
        private BucketRegion m_location;
        private S3Connection m_connection;

        public S3Storage(Settings settings)
            : base(settings)
        {
        }

        public S3Connection GetConnection()
        {
            return m_connection ?? (m_connection = new S3Connection((S3Settings)GetSettings()));
        }

        public void SetLocation(string location)
        {
            m_location = new BucketRegion(location);
        }

        public BucketRegion GetLocation()
        {
            return m_location;
        }

        public IDictionary<BucketRegion, RegionDetails> GetLocations()
        {
            var locations = new Dictionary<BucketRegion, RegionDetails>();
            foreach (RegionEndpoint endpoint in RegionEndpoint.EnumerableAllRegions.Where(r => r.PartitionName == "aws").OrderBy(r => r != RegionEndpoint.USEast1))
            {
                var location = new BucketRegion(endpoint.SystemName, locations.Count);
                locations.Add(location, new RegionDetails(location, endpoint.DisplayName));
            }
            return locations;
        }

        public RegionDetails GetGovCloudRegion()
        {
            RegionEndpoint endpoint = RegionEndpoint.GetBySystemName(m_location == null ? RegionEndpoint.USEast1.SystemName : m_location.GetCode());
            return new RegionDetails(new BucketRegion(endpoint.SystemName), endpoint.DisplayName);
        }

        public StorageFolder GetBucket(string name)
        {
            return new S3Bucket(this, name, DateTime.MinValue);
        }

        public override StorageFolder GetRoot()
        {
            return new S3Root(this);
        }

        public override StorageFolder GetFolder(string path, bool skipResolve)
        {
            string[] parts = path.Trim('/').Split(new[] { '/' }, 2);
            StorageFolder folder = parts[0].Length == 0 ? GetRoot() : parts.Length == 1 ? new S3BucketRoot(this, parts[0]) : GetFolder(parts[0], parts[1].TrimEnd('/') + "/");
            if (!skipResolve)
            {
                folder.GetObject();
            }
            return folder;
        }

        internal StorageFolder GetFolder(string bucket, string prefix)
        {
            return prefix.Length == 0 ? GetBucket(bucket) : new S3Folder(this, bucket, prefix);
        }
    }
}
