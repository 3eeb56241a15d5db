using TorbeRo.Client.IO;

namespace TorbeRo.Client.Command
{
    public class CopyInfo
    {
        public CopyInfo(StorageItem source, StorageFolder destination)
        {
            Source = source;
            Destination = destination;
        }

        public StorageItem Source { get; private set; }

        public StorageFolder Destination { get; private set; }

        public string GetPath()
        {
            return Source.GetFullPath();
        }
    }
}
