using System.Collections.Generic;

namespace TorbeRo.Client.IO
{
    public class GlacierRegion
    {
        private static readonly Dictionary<BucketLocation, string> s_ids = new Dictionary<BucketLocation, string>
        {
            { BucketLocation.US, "us-east-1" },
            { BucketLocation.EU, "eu-west-1" }
        };

        private BucketRegion m_region;

        public GlacierRegion(BucketLocation location)
        {
            Location = location;
        }

        public BucketLocation Location { get; private set; }

        public string GetRegionId()
        {
            return s_ids[Location];
        }

        public BucketRegion GetRegion()
        {
            return m_region ?? (m_region = new BucketRegion(GetRegionId()));
        }

        public string GetFolderName()
        {
            return GetRegionId();
        }

        public override bool Equals(object obj)
        {
            return obj is GlacierRegion && ((GlacierRegion)obj).Location == Location;
        }

        public override int GetHashCode()
        {
            return Location.GetHashCode();
        }
    }
}
