using System.Collections.Generic;
using TorbeRo.Client.IO;

namespace TorbeRo.Client.Command
{
    public class CommandRequest : CloudCommand
    {
        public CommandRequest(List<StorageItem> items, CommandType commandType, object parameters)
            : base(items, commandType, parameters)
        {
        }

        public CommandRequest(List<StorageItem> items, CommandType commandType, StorageFolder source, StorageFolder destination, object parameters)
            : base(items, commandType, source, destination, parameters)
        {
        }

        public CommandType Type
        {
            get { return CommandType; }
        }

        public List<StorageItem> Origins
        {
            get { return GetSourceObjects(); }
        }

        public List<StorageItem> FilesFrom
        {
            get { return GetSourceObjects(); }
        }

        public StorageFolder OriginFolder
        {
            get { return Source; }
        }
    }
}
