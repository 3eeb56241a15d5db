using TorbeRo.S3Client.S3.Headers;

namespace TorbeRo.Client.Command
{
    public class SseCopyCloudFileWithKeepHttpHeadersAdapter
    {
        private CopyCloudFileWithKeepHttpHeadersUpdater m_updater;

        public SseCustomerKey DstSseCustomerProvidedEncryptionKey { get; set; }

        public SseCustomerKey SrcSseCustomerProvidedEncryptionKey { get; set; }

        public void Adapt(CopyCloudFileWithKeepHttpHeadersUpdater updater)
        {
            m_updater = updater;
        }

        public CopyCloudFileWithKeepHttpHeadersUpdater Adapt()
        {
            return m_updater;
        }
    }
}
