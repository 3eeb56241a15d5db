using System.Collections.Generic;
using TorbeRo.Client.Compare;
using TorbeRo.Client.IO;

namespace TorbeRo.Client.Command
{
    public class CopyArgument : CommandEventArgs
    {
        public CopyArgument(CommandType commandType, List<StorageItem> items)
            : base(items, commandType)
        {
        }

        public void SetSource(StorageFolder source)
        {
            Source = source;
        }

        public void SetDestination(StorageFolder destination)
        {
            Destination = destination;
        }

        public void SetSyncSettings(SyncSettings settings)
        {
            Parameters = settings;
        }
    }
}
