using System.Collections.Generic;

namespace TorbeRo.Client.Options
{
    public class AuroRegion
    {
        private static Dictionary<AuroRegion, AuroRegionEndpoint> s_regions;

        private readonly string m_name;

        public AuroRegion(string name)
        {
            m_name = name;
        }

        public static Dictionary<AuroRegion, AuroRegionEndpoint> GetRegions()
        {
            if (s_regions == null)
            {
                var region = new AuroRegion("Vancouver 2");
                s_regions = new Dictionary<AuroRegion, AuroRegionEndpoint>();
                s_regions.Add(region, new AuroRegionEndpoint(region, "https://api.van2.auro.io:5000/v3"));
            }
            return s_regions;
        }

        public override string ToString()
        {
            return m_name;
        }
    }
}
