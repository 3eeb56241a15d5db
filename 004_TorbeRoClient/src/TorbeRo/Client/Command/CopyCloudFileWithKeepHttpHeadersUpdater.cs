using TorbeRo.S3Client.S3;

namespace TorbeRo.Client.Command
{
    public class CopyCloudFileWithKeepHttpHeadersUpdater : FileUpdater
    {
        public ServerSideEncryption Encryption { get; private set; }

        public void Adapt(ServerSideEncryption encryption)
        {
            Encryption = encryption;
        }
    }
}
