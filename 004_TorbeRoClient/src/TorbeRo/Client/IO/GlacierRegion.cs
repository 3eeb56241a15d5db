using System;

namespace TorbeRo.Client.IO
{
    public class GlacierRegion
    {
        public GlacierRegion(BucketLocation location)
        {
            Location = location;
        }

        public BucketLocation Location { get; private set; }

        public string GetRegionId()
        {
            throw new NotImplementedException();
        }

        public string GetFolderName()
        {
            throw new NotImplementedException();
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
