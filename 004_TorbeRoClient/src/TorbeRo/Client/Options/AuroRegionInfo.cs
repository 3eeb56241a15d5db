namespace TorbeRo.Client.Options
{
    public class AuroRegionInfo
    {
        private readonly AccountRegion m_location;
        private readonly string m_authEndpoint;

        public AuroRegionInfo(AccountRegion location, string authEndpoint)
        {
            m_location = location;
            m_authEndpoint = authEndpoint;
        }

        public AccountRegion GetLocation()
        {
            return m_location;
        }

        public string GetAuthEndpoint()
        {
            return m_authEndpoint;
        }
    }
}
