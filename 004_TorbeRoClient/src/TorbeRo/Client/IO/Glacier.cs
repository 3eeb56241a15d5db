using System.Collections.Generic;
using TorbeRo.Client.Options;
using TorbeRo.S3Client.Glacier;

namespace TorbeRo.Client.IO
{
    public class Glacier : Cloud, AwsClient
    {
        private readonly Dictionary<GlacierRegion, GlacierRegion> m_regions = new Dictionary<GlacierRegion, GlacierRegion>();
        private GlacierClient m_client;

        public Glacier(GlacierSettings settings)
            : base(settings)
        {
            foreach (BucketLocation location in new[] { BucketLocation.US, BucketLocation.EU })
            {
                var region = new GlacierRegion(location);
                m_regions[region] = region;
            }
        }

        public GlacierClient GetClient()
        {
            return m_client ?? (m_client = new GlacierClient((GlacierSettings)GetSettings()));
        }

        public IDictionary<GlacierRegion, GlacierRegion> GetRegions()
        {
            return m_regions;
        }

        public IDictionary<BucketRegion, RegionDetails> GetLocations()
        {
            var locations = new Dictionary<BucketRegion, RegionDetails>();
            foreach (GlacierRegion region in m_regions.Values)
            {
                locations.Add(region.GetRegion(), new RegionDetails(region.GetRegion(), region.GetRegionId()));
            }
            return locations;
        }

        public override StorageFolder GetRoot()
        {
            return new GlacierVaultRoot(this);
        }

        public override StorageFolder GetFolder(string path, bool skipResolve)
        {
            string[] parts = path.Trim('/').Split(new[] { '/' }, 2);
            StorageFolder folder = parts[0].Length == 0 ? GetRoot() : parts.Length == 1 ? GetRoot().GetFolder(parts[0]) ?? new GlacierVault(this, new GlacierRegion(BucketLocation.US).GetRegionId(), parts[0]) : new GlacierVault(this, parts[0], parts[1]);
            if (!skipResolve)
            {
                folder.GetObject();
            }
            return folder;
        }
    }
}
