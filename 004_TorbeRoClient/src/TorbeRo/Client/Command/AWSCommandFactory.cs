using System;
using System.Collections.Generic;
using TorbeRo.Client.IO;
using TorbeRo.Client.Security;

namespace TorbeRo.Client.Command
{
    public class AWSCommandFactory : DefaultCommandFactory
    {
        private static readonly AWSCommandFactory s_instance = new AWSCommandFactory();

        public static AWSCommandFactory GetInstance()
        {
            return s_instance;
        }

        public override void GenerateCommand(CommandEventArgs args)
        {
            switch (args.CommandType)
            {
                case CommandType.PropertiesSetCommand:
                case CommandType.SetStorageClass:
                case CommandType.ChangeServerSideEncryption:
                    foreach (StorageItem item in args.GetSourceObjects())
                    {
                        foreach (S3File file in item is AWSFolder ? ((AWSFolder)item).GetAllFiles() : new[] { (S3File)item })
                        {
                            args.Queue.Add(new UpdateFileCommand(args.CommandType, file, (FileUpdater)args.Parameters, args));
                        }
                    }
                    break;
                case CommandType.RestoreFromGlacierStorageClass:
                    foreach (StorageItem item in args.GetSourceObjects())
                    {
                        foreach (S3File file in item is AWSFolder ? ((AWSFolder)item).GetAllFiles() : new[] { (S3File)item })
                        {
                            args.Queue.Add(new RestoreObjectCommand(file, (int)args.Parameters, args));
                        }
                    }
                    break;
                case CommandType.SetPermissions:
                    foreach (StorageItem item in args.GetSourceObjects())
                    {
                        args.Queue.Add(new AddPermissionsCommand(item, item.GetPermissions(), args));
                    }
                    break;
                case CommandType.AmazonAddDescendantsPermissions:
                    foreach (StorageItem item in ((PermissionChecker)args.Parameters).Items)
                    {
                        CloudClientACL permissions = item.GetPermissions();
                        args.Queue.Add(new AddPermissionsCommand(item, permissions, args));
                        foreach (S3File file in item is AWSFolder ? ((AWSFolder)item).GetAllFiles() : new S3File[0])
                        {
                            args.Queue.Add(new AddPermissionsCommand(file, permissions, args));
                        }
                    }
                    break;
                default:
                    base.GenerateCommand(args);
                    break;
            }
        }

        public override BaseCloudCommand[] Execute(CloudCommand command)
        {
            if (command.CommandType != CommandType.CreateFolder)
            {
                return base.Execute(command);
            }
            var commands = new List<BaseCloudCommand>();
            foreach (StorageItem item in command.GetSourceObjects())
            {
                var create = new CreateFolderCommand((StorageFolder)item, (string)command.Parameters, command);
                try
                {
                    create.Execute(null);
                }
                catch (Exception e)
                {
                    create.LastError = e;
                }
                commands.Add(create);
            }
            return commands.ToArray();
        }
    }
}
