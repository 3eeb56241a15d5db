using System;
using TorbeRo.Client.IO;

namespace TorbeRo.Client.Command
{
    public abstract class CommandFactory
    {
        public abstract void GenerateCommand(CommandEventArgs args);

        public virtual BaseCloudCommand[] Execute(CloudCommand command)
        {
            throw new NotSupportedException(string.Format("{0} does not run {1}.", GetType().Name, command.CommandType));
        }

        public virtual ICommand2 GetCommand(StorageItem source, StorageFolder destination, CommandType commandType, object parameters)
        {
            throw new NotSupportedException(string.Format("{0} does not run {1}.", GetType().Name, commandType));
        }
    }
}
