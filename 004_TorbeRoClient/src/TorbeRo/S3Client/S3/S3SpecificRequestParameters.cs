using TorbeRo.S3Client.S3.Headers;

namespace TorbeRo.S3Client.S3
{
    public class S3SpecificRequestParameters
    {
        public S3SSEHeader ServerSideEncryption { get; set; }

        public StorageClass? StorageClass { get; set; }

        public SseCustomerKey DestinationEncryptionKey { get; set; }

        public SseCustomerKey SourceEncryptionKey { get; set; }
    }
}
