using System;
using Amazon.S3.Util;
using TorbeRo.Client.Security;
using TorbeRo.S3Client.S3;

namespace TorbeRo.Client.IO
{
    public class S3Bucket : AmazonBucket
    {
        private readonly DateTime m_created;

        public S3Bucket(S3Storage cloud, string name, DateTime created)
            : base(cloud, name)
        {
            m_created = created;
        }

        public override ObjectType ObjectType
        {
            get { return ObjectType.Bucket; }
        }

        public override DateTime GetModifyDate()
        {
            return m_created;
        }

        public override bool TryGetObject()
        {
            return S3Connection.Wait(AmazonS3Util.DoesS3BucketExistV2Async(Connection.AmazonClient, m_bucket));
        }

        public override void Delete()
        {
            base.Delete();
            S3Connection.Wait(Connection.AmazonClient.DeleteBucketAsync(m_bucket));
        }

        public override bool IsPublic()
        {
            foreach (CloudClientACE ace in GetPermissions())
            {
                if (ace.Principal is AmazonGroup && ((AmazonGroup)ace.Principal).Uri.EndsWith("/AllUsers") && ace.Read)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
