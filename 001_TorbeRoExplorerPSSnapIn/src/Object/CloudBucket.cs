/*
 * Marks a storage folder as a top-level bucket; otherwise it behaves as CloudFolder.
 */
using TorbeRo.Client.IO;

namespace TorbeRo.Explorer.PSSnapIn.Object
{
    public class CloudBucket : CloudFolder
    {
        internal CloudBucket(StorageFolder folder)
            : base(folder)
        {
        }
    }
}
