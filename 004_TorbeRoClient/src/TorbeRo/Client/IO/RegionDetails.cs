namespace TorbeRo.Client.IO
{
    public class RegionDetails
    {
        private readonly BucketRegion m_location;
        private readonly string m_name;

        public RegionDetails(BucketRegion location, string name)
        {
            m_location = location;
            m_name = name;
        }

        public BucketRegion GetLocation()
        {
            return m_location;
        }

        public string GetName()
        {
            return m_name;
        }
    }
}
