using System.IO;

namespace TorbeRo.Client.IO
{
    public abstract class StorageFile : StorageItem
    {
        protected StorageFile(Cloud cloud)
            : base(cloud)
        {
        }

        public abstract long GetSize();

        public abstract Stream OpenRead();
    }
}
