using System;
using TorbeRo.Client.IO;

namespace TorbeRo.Client.Command
{
    public abstract class BaseCloudCommand
    {
        protected BaseCloudCommand(CommandType commandType, StorageItem arg, CommandEventArgs args)
        {
            CommandType = commandType;
            Arg = arg;
            Args = args;
        }

        public CommandType CommandType { get; private set; }

        public StorageItem Arg { get; private set; }

        public CommandEventArgs Args { get; private set; }

        public Exception LastError { get; internal set; }

        public string CommandKey { get; set; }

        public bool Skipped { get; protected set; }

        public virtual CopyInfo GetCopyInfo()
        {
            return null;
        }

        protected internal abstract void Execute(CommandQueue queue);

        public virtual void Release()
        {
        }
    }
}
