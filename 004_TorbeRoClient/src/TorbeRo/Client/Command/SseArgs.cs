using TorbeRo.S3Client.S3.Headers;

namespace TorbeRo.Client.Command
{
    public class SseArgs
    {
        public SseCustomerKey SourceSseKey { get; set; }

        public SseCustomerKey DestinationSseKey { get; set; }
    }
}
