namespace TorbeRo.Client.Options
{
    public class AuroRegionEndpoint
    {
        private readonly AuroRegion m_region;
        private readonly string m_endpoint;

        public AuroRegionEndpoint(AuroRegion region, string endpoint)
        {
            m_region = region;
            m_endpoint = endpoint;
        }

        public AuroRegion GetRegion()
        {
            return m_region;
        }

        public string GetEndpoint()
        {
            return m_endpoint;
        }
    }
}
