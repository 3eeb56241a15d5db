using TorbeRo.S3Client.S3;

namespace TorbeRo.Client.Command
{
    public class UpdateStorageClassUpdater : FileUpdater
    {
        public UpdateStorageClassUpdater(StorageClass storageClass)
        {
            StorageClass = storageClass;
        }

        public StorageClass StorageClass { get; private set; }
    }
}
