using System;
using TorbeRo.Client.Compare;
using TorbeRo.Client.IO;

namespace TorbeRo.Client.Options.UploadRules
{
    [Serializable]
    public abstract class BaseRules
    {
        public SyncFilter FileFilter { get; set; } = new SyncFilter();

        public BucketFilter BucketFilter { get; set; } = new BucketFilter();

        public string AccountID { get; set; }

        public bool IsMatch(StorageFile file, StorageFolder destination)
        {
            string path = destination.GetFullPath();
            return AccountID == destination.GetSettings().Name && BucketFilter.IsIncluded(path.Substring(0, path.IndexOf('/'))) && FileFilter.IsIncluded(file.GetName());
        }
    }
}
