global using ClientCommand = TorbeRo.Client.Command.CommandRequest;
global using CloudAccount = TorbeRo.Client.IO.Cloud;
global using CloudItem = TorbeRo.Client.IO.StorageItem;
global using CommandExecutor = TorbeRo.Client.Command.CommandManager;
global using CommandItem = TorbeRo.Client.IO.StorageItem;
global using FolderItem = TorbeRo.Client.IO.StorageFolder;
global using BucketInfo = TorbeRo.Client.IO.StorageFolder;
global using CloudFrontClient = TorbeRo.Client.IO.S3Storage;
global using TorbeRo.S3Client.CloudFront;
