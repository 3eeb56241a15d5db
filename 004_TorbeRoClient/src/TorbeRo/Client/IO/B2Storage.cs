using Amazon.S3;
using Amazon.S3.Model;
using TorbeRo.Client.Backblaze.IO;
using TorbeRo.Client.Options;
using TorbeRo.S3Client.S3;

namespace TorbeRo.Client.IO
{
    public class B2Storage : S3Storage
    {
        public const string DefaultEndpoint = "https://s3.us-west-004.backblazeb2.com";

        public B2Storage(B2Settings settings)
            : base(settings)
        {
            if (string.IsNullOrEmpty(settings.ServicePoint))
            {
                settings.ServicePoint = DefaultEndpoint;
            }
        }

        public void CreateBucket(string name, B2BucketTypes type)
        {
            S3Connection.Wait(GetConnection().AmazonClient.PutBucketAsync(new PutBucketRequest { BucketName = name, CannedACL = type == B2BucketTypes.allPublic ? S3CannedACL.PublicRead : S3CannedACL.Private }));
        }
    }
}
