using System.Collections.Generic;
using TorbeRo.Client.IO;

namespace TorbeRo.Client.Command
{
    public class MoveRenameCommandParameters : CommandEventArgs
    {
        public MoveRenameCommandParameters(List<StorageItem> items, CommandType commandType, RenameArgs renameArgs)
            : base(items, commandType, null, null, renameArgs)
        {
        }

        public string CopyCloudFileSubCommand { get; private set; }

        public void AddDestinationItem(StorageFolder destination)
        {
            Destination = destination;
        }

        public void AddSourceFolder(StorageFolder source)
        {
            Source = source;
        }

        public void SetCopyCloudFileSubCommand(string newName)
        {
            CopyCloudFileSubCommand = newName;
        }
    }
}
