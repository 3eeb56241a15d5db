using TorbeRo.Base.HttpUtil;
using TorbeRo.S3Client.S3.Headers;

namespace TorbeRo.Client.IO
{
    public abstract class AWSFile : StorageFile
    {
        protected AWSFile(S3Storage cloud)
            : base(cloud)
        {
        }

        public abstract HttpHeaders Headers { get; }

        public abstract void SetSseCustomerKey(SseCustomerKey key);

        public abstract void LoadHeaders();
    }
}
