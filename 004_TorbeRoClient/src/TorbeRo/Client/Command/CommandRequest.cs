using System;
using System.Collections.Generic;
using TorbeRo.Base.Options;
using TorbeRo.Client.IO;

namespace TorbeRo.Client.Command
{
    public class CommandRequest : CloudCommand
    {
        public CommandRequest(List<StorageItem> items, CommandType commandType, object parameters)
            : base(items, commandType, parameters)
        {
            OverwriteAction = CopyMoveOptions.Instance.OverwriteAction;
        }

        public CommandRequest(List<StorageItem> items, CommandType commandType, StorageFolder source, StorageFolder destination, object parameters)
            : base(items, commandType, source, destination, parameters)
        {
            OverwriteAction = CopyMoveOptions.Instance.OverwriteAction;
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

        public OverwriteAction OverwriteAction { get; set; }

        public Func<StorageFile, bool> AskOverwrite { get; set; }

        public bool Overwrites(StorageFile file)
        {
            switch (OverwriteAction)
            {
                case OverwriteAction.AlwaysOverwrite:
                    return true;
                case OverwriteAction.AlwaysSkip:
                    return false;
                default:
                    return AskOverwrite == null || AskOverwrite(file);
            }
        }
    }
}
