using TorbeRo.Client.IO;

namespace TorbeRo.Explorer.Console.Controls
{
    public class LocationItem
    {
        public LocationItem(GlacierRegion location)
        {
            Location = location;
        }

        public GlacierRegion Location { get; private set; }

        public override string ToString()
        {
            return Location.GetRegionId();
        }
    }
}
