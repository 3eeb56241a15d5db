/*
 * Wraps a storage file; File casts the wrapped item back to StorageFile.
 */
using TorbeRo.Client.IO;

namespace TorbeRo.Explorer.PSSnapIn.Object
{
    public class CloudFile : CloudItem
    {
        internal StorageFile File
        {
            get { return (StorageFile)Item; }
        }

        internal CloudFile(StorageFile folder)
            : base(folder)
        {
        }
    }
}
