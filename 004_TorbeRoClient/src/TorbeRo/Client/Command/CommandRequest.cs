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
        }

        public CommandRequest(List<StorageItem> items, CommandType commandType, StorageFolder source, StorageFolder destination, object parameters)
            : base(items, commandType, source, destination, parameters)
        {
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
