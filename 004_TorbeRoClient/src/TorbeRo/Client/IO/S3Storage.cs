using System;
using TorbeRo.Client.Options;

namespace TorbeRo.Client.IO
{
    public class S3Storage : Cloud
    {
        private BucketRegion m_location;

        public S3Storage(Settings settings)
            : base(settings)
        {
        }

        public void SetLocation(string location)
        {
            m_location = new BucketRegion(location);
        }

        public BucketRegion GetLocation()
        {
            return m_location;
        }

        public StorageFolder GetBucket(string name)
        {
            throw new NotImplementedException();
        }

        public override StorageFolder GetRoot()
        {
            throw new NotImplementedException();
        }

        public override StorageFolder GetFolder(string path, bool skipResolve)
        {
            throw new NotImplementedException();
        }
    }
}
