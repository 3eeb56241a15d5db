using System;
using System.Collections.Generic;
using TorbeRo.Client.Compare;
using TorbeRo.Client.IO;

namespace TorbeRo.Client.Command
{
    public class DefaultCommandFactory : CommandFactory
    {
        public override void GenerateCommand(CommandEventArgs args)
        {
            switch (args.CommandType)
            {
                case CommandType.Copy:
                case CommandType.Move:
                    foreach (StorageItem item in args.GetSourceObjects())
                    {
                        if (item is StorageFolder)
                        {
                            args.Queue.Add(new EnumerateCommand(args.CommandType, (StorageFolder)item, args.Destination, args));
                        }
                        else
                        {
                            args.Queue.Add(new CopyCommand(args.CommandType, (StorageFile)item, args.Destination, args));
                        }
                    }
                    break;
                case CommandType.Rename:
                    foreach (StorageItem item in args.GetSourceObjects())
                    {
                        args.Queue.Add(new RenameCommand(item, ((RenameArgs)args.Parameters).NewName, args));
                    }
                    break;
                case CommandType.RestoreGlacierFile:
                    foreach (StorageItem item in args.GetSourceObjects())
                    {
                        args.Queue.Add(new GlacierRangeRestoreCommand((Archive)item, args));
                    }
                    break;
                case CommandType.SyncFolders:
                    args.Queue.Add(new SyncFoldersCommand((SyncSettings)args.Parameters, args));
                    break;
                default:
                    throw new NotSupportedException(string.Format("{0} does not run {1}.", GetType().Name, args.CommandType));
            }
        }

        public override ICommand2 GetCommand(StorageItem source, StorageFolder destination, CommandType commandType, object parameters)
        {
            var args = new CommandEventArgs(new List<StorageItem> { source }, commandType, null, destination, parameters);
            switch (commandType)
            {
                case CommandType.Copy:
                case CommandType.Move:
                case CommandType.Upload:
                case CommandType.UriDownload:
                    CommandType operation = commandType == CommandType.Move ? CommandType.Move : CommandType.Copy;
                    return source is StorageFolder ? (ICommand2)new EnumerateCommand(operation, (StorageFolder)source, destination, args) : new CopyCommand(operation, (StorageFile)source, destination, args);
                case CommandType.Delete:
                case CommandType.Destroy:
                    return new DeleteCommand(source, false, args);
                default:
                    return base.GetCommand(source, destination, commandType, parameters);
            }
        }
    }
}
