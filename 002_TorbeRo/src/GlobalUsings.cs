global using CancelSource = TorbeRo.Client.Command.CancelToken;
global using ClientCommand = TorbeRo.Client.Command.CommandRequest;
global using CloudAccount = TorbeRo.Client.IO.Cloud;
global using CloudItem = TorbeRo.Client.IO.StorageItem;
global using CommandExecutor = TorbeRo.Client.Command.CommandManager;
global using CommandItem = TorbeRo.Client.IO.StorageItem;
global using ConnectionCanceller = TorbeRo.Client.Command.CancelToken;
global using FolderItem = TorbeRo.Client.IO.StorageFolder;
