using System.Collections.Generic;
using TorbeRo.Client.IO;

namespace TorbeRo.Client.Command
{
    public class CloudCommand : CommandEventArgs
    {
        public CloudCommand(List<StorageItem> items, CommandType commandType, object parameters)
            : base(items, commandType, null, null, parameters)
        {
        }

        protected CloudCommand(List<StorageItem> items, CommandType commandType, StorageFolder source, StorageFolder destination, object parameters)
            : base(items, commandType, source, destination, parameters)
        {
        }

        public CommandType GetCommandType()
        {
            return CommandType;
        }

        public void Add(StorageFolder folder)
        {
            GetSourceObjects().Add(folder);
        }
    }
}
