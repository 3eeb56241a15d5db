namespace TorbeRo.Client.IO
{
    public class BucketLocationResult
    {
        private readonly BucketRegion m_region;

        public BucketLocationResult(BucketRegion region)
        {
            m_region = region;
        }

        public BucketLocation BucketLocation
        {
            get { return m_region != null && m_region.GetCode().StartsWith("eu") ? BucketLocation.EU : BucketLocation.US; }
        }
    }
}
