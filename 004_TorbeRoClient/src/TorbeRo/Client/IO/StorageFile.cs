using System.Collections.Generic;
using System.IO;

namespace TorbeRo.Client.IO
{
    public abstract class StorageFile : StorageItem
    {
        protected StorageFile(Cloud cloud)
            : base(cloud)
        {
        }

        public virtual string Key
        {
            get { return GetFullPath(); }
        }

        public bool IsConvertedFile { get; protected set; }

        public virtual IDictionary<string, string> Metadata
        {
            get { return null; }
        }

        public abstract long GetSize();

        public abstract Stream OpenRead();
    }
}
