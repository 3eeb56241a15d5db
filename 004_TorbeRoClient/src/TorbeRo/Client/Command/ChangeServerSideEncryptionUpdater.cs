using TorbeRo.S3Client.S3;

namespace TorbeRo.Client.Command
{
    public class ChangeServerSideEncryptionUpdater : FileUpdater
    {
        public ChangeServerSideEncryptionUpdater(ServerSideEncryption encryption)
        {
            Encryption = encryption;
        }

        public ServerSideEncryption Encryption { get; private set; }
    }
}
