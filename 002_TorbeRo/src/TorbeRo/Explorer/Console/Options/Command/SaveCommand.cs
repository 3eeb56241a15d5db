/*
 * Converts queued commands into XML-serializable records and back. SaveQueue.GetSaveQueue walks a
 * runner's items, turns each one not covered by the SerializableCommand route into a SaveCommand,
 * and records the queue's source and target as SaveObjects. GetCommands later wraps each saved
 * record in a UICommand, whose own SaveCommand is returned unchanged if it is saved again. A
 * SaveObject identifies a cloud item by account settings name and full path, and ResolveObject
 * finds it again through the accounts in OptionsFactory.Factory.Instances.
 */
using System;
using System.Collections.Generic;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Client.Security;
using TorbeRo.Client.Command;
using static TorbeRo.Client.Command.CommandQueue;
using TorbeRo.Base.HttpUtil;

namespace TorbeRo.Explorer.Console.Options.Command
{
    [Serializable]
    [System.Xml.Serialization.XmlType("Command")]
    public class SaveCommand
    {
        public string Error { get; set; }

        public TorbeRo.Client.Command.CommandType Type { get; set; }

        public SaveObject Source { get; set; }

        public SaveObject Destination { get; set; }

        public FakeCloudClientACL ACL { get; set; }

        public List<HttpFileHeader> Headers { get; set; }

        public KeepHeadersType KeepHeadersType { get; set; }

        public String UploadID { get; set; }

        public byte[] IV { get; set; }

        public byte[] KeyV2 { get; set; }

        private List<string> m_parameters;
        public List<string> Parameters
        {
            get { return m_parameters; }
            set { m_parameters = value; }
        }

        public long Size { get; set; }

        public int ParametersCount { get; set; }

        public static SaveCommand GetSaveCommand(ICommand2 command, QueueItemStatus status)
        {
            // A command restored from a saved record hands back that same record, so a reloaded
            // queue is saved again without rebuilding its records.
            if ((command is UICommand))
            {
                return ((UICommand)(command)).SaveCommand;
            }

            SaveCommand res = null;
            // Only copy-like, delete, move and ACL commands are recorded. Any other type leaves
            // res null, so that command is not saved.
            switch (command.CommandType)
            {
                case TorbeRo.Client.Command.CommandType.Copy:
                case TorbeRo.Client.Command.CommandType.Upload:
                case TorbeRo.Client.Command.CommandType.UriDownload:
                    res = new SaveCommand();
                    res.Headers = ToList(command.Headers);
                    if (command.Headers != null)
                    {
                        res.KeepHeadersType = command.Headers.GetKeepHeadersType();
                    }
                    // Besides headers, uploads keep their upload ID, IV and KeyV2 so these values
                    // survive in the saved record.
                    var uploadCommand = command as UploadCommand;
                    if (uploadCommand != null)
                    {
                        res.UploadID = uploadCommand.UploadID;
                        res.IV = uploadCommand.IV;
                        res.KeyV2 = uploadCommand.KeyV2;
                    }
                    break;
                case TorbeRo.Client.Command.CommandType.Delete:
                case TorbeRo.Client.Command.CommandType.Destroy:
                    res = new SaveCommand();
                    break;
                case TorbeRo.Client.Command.CommandType.Move:
                    res = new SaveCommand();
                    // The Move argument must be a string array or null. Null leaves Parameters
                    // null and ParametersCount at 0; any other type makes the cast throw.
                    res.Parameters = ToList((string[])command.Argument);
                    break;
                case TorbeRo.Client.Command.CommandType.SetACL:
                    res = new SaveCommand();
                    res.ACL = GetAcl(command);
                    break;
                default:
                    break;
            }

            if (res != null)
            {
                if (command.Source != null)
                {
                    res.Source = SaveObject.GetSaveObject(command.Source);
                }
                if (command.Destination != null)
                {
                    // The destination is saved with SkipResolve set only for moves; ResolveObject
                    // later passes that flag to GetFolder.
                    res.Destination = SaveObject.GetSaveObject((CloudItem)command.Destination, command.CommandType == TorbeRo.Client.Command.CommandType.Move);
                }
                res.Type = command.CommandType;
                res.Size = command.Size;
                if (res.Parameters != null)
                {
                    res.ParametersCount = res.Parameters.Count;
                }
                // The saved error is the last exception's message. For commands that support
                // in-progress state and were cancelled, including cancelled by failure, it is
                // replaced by the interrupted-by-user resource text.
                string lastError = command.LastError == null ? null : command.LastError.Message;
                if (command.SupportInProgress)
                {
                    if (status == QueueItemStatus.Canceled || status == QueueItemStatus.CanceledByFailed)
                    {
                        lastError = Resources.strInterruptedByUser;
                    }
                }
                res.Error = lastError;
            }

            return res;
        }


        public static ICommand2 GetCommand( SaveCommand saveCommand)
        {
            ICommand2 res = null;
            return res;
        }

        /// <summary>
        /// Returns null for null input. When two headers share a name, the first one is kept and
        /// later ones are dropped.
        /// </summary>
        public static HeaderDictionary ToDictionary(List<HttpFileHeader> headers)
        {
            HeaderDictionary res = null;
            if (headers != null)
            {
                res = new HeaderDictionary();
                foreach (var header in headers)
                {
                    if (!res.ContainsKey(header.Name))
                    {
                        res.Add(header.Name, header);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Inverse of ToDictionary: collects the header values in the dictionary's enumeration
        /// order, and null stays null.
        /// </summary>
        private static List<HttpFileHeader> ToList(HeaderDictionary headers)
        {
            List<HttpFileHeader> res = null;
            if (headers != null)
            {
                res = new List<HttpFileHeader>();
                foreach (KeyValuePair<string, HttpFileHeader> header in headers)
                {
                    res.Add(header.Value);
                }
            }
            return res;
        }

        private static List<string> ToList(string[] parameters)
        {
            if (parameters == null)
            {
                return null;
            }

            List<string> res = new List<string>();
            foreach (string parameter in parameters)
            {
                res.Add(parameter);
            }
            return res;
        }

        public static string[] ToArray(List<string> parameters)
        {
            if (parameters == null)
            {
                return null;
            }
            return parameters.ToArray();
        }

        /// <summary>
        /// The ACL source depends on Argument. For a CloudItem it is the nearest item up the parent
        /// chain whose TryGetObject succeeds; for a CloudClientACL it is that object; otherwise it
        /// is the command's source. The chosen permissions go into a fresh FakeCloudClientACL
        /// through CloudClientACL.Replace.
        /// </summary>
        private static FakeCloudClientACL GetAcl(ICommand2 command)
        {
            FakeCloudClientACL acl = new FakeCloudClientACL();
            if (command.Argument is CloudItem)
            {
                var container = (CloudItem)(command.Argument);
                while (!container.TryGetObject())
                {
                    container = container.Parent;
                    if (container == null) break;
                }

                // No item in the chain succeeded, so no ACL is returned and the saved command's
                // ACL stays null.
                if (container == null)
                {
                    return null;
                }
                CloudClientACL.Replace(acl, container.GetPermissions());
            }
            else if (command.Argument is CloudClientACL)
            {
                CloudClientACL.Replace(acl, command.Argument as CloudClientACL);
            }
            else
            {
                CloudClientACL.Replace(acl, command.Source.GetPermissions());
            }

            return acl;
        }
    }

    [Serializable]
    [System.Xml.Serialization.XmlType("IOObject")]
    public class SaveObject
    {
        /// <summary>
        /// Name of the account's settings, which ResolveObject compares to find the account again.
        /// </summary>
        public string Instance { get; set; }

        public string Path { get; set; }

        public bool IsFile { get; set; }

        public bool SkipResolve { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Returns null for a null item. IsFile is true only for CloudFile instances, and it later
        /// decides whether GetFile or GetFolder is used.
        /// </summary>
        public static SaveObject GetSaveObject(CloudItem obj, bool skipResolve)
        {
            if (obj == null)
            {
                return null;
            }
            return new SaveObject
                   {
                       Instance = obj.GetSettings().Name,
                       Path = obj.GetFullPath(),
                       IsFile = obj is CloudFile,
                       SkipResolve = skipResolve,
                       Name = obj.GetName()
                   };
        }

        public static SaveObject GetSaveObject(CloudItem obj)
        {
            return GetSaveObject(obj, false);
        }

        public static CloudItem ResolveObject(SaveObject saveObject)
        {
            return ResolveObject(saveObject, -1);
        }

        /// <summary>
        /// The account is the first one in OptionsFactory.Factory.Instances whose settings Name
        /// equals Instance exactly, using an ordinal, case-sensitive comparison. If none matches,
        /// an exception is thrown rather than null being returned.
        /// </summary>
        public static CloudItem ResolveObject(SaveObject saveObject, long size)
        {
            if (saveObject == null)
            {
                return null;
            }

            CloudAccount instance = null;
            foreach (CloudAccount item in OptionsFactory.Factory.Instances)
            {
                if (string.Equals(item.GetSettings().Name, saveObject.Instance))
                {
                    instance = item;
                    break;
                }
            }

            if (instance == null)
            {
                throw new Exception("Can not find instance");
            }

            if (saveObject.IsFile)
            {
                return instance.GetFile(saveObject.Path);
            }
            else
            {
                return instance.GetFolder(saveObject.Path, saveObject.SkipResolve);
            }
        }
    }

    [Serializable]
    [System.Xml.Serialization.XmlType("Queue")]
    public class SaveQueue
    {
        public List<SaveCommand> Commands { get; set; }

        public SaveObject Source { get; set; }

        public SaveObject Target { get; set; }

        /// <summary>
        /// Parameterless constructor for the XML serializer: an empty command list and no source or
        /// target.
        /// </summary>
        public SaveQueue() : this(new List<SaveCommand>(), null, null)
        {
        }

        public SaveQueue(List<SaveCommand> commands, SaveObject source, SaveObject target)
        {
            this.Commands = commands;
            this.Source = source;
            this.Target = target;
        }

        public static SaveQueue GetSaveQueue(CommandRunner queue)
        {
            List<SaveCommand> list = new List<SaveCommand>();
            foreach (var pair in queue.GetItems())
            {
                var command = pair.Command as SerializableCommand;
                // Only commands that are not SerializableCommand, or that contain a block command,
                // are recorded here; the others are the ones QueueSerializer2 saves.
                if (command == null || command.ContainsBlockCommand())
                {
                    var res = SaveCommand.GetSaveCommand(pair.Command, pair.Status);
                    if (res != null)
                    {
                        list.Add(res);
                    }
                }
            }
            SaveObject source = null, target = null;
            CommandRequest queueInfo = queue.GetQueueInfo() as CommandRequest;
            if (queueInfo != null)
            {
                // When the queue info has neither source nor destination but carries a two-element
                // object array, its elements are taken as ready-made SaveObjects, each null if it
                // is not a SaveObject. Otherwise Source and Destination are converted, and a
                // non-CloudItem value makes the cast throw.
                if (queueInfo.Source == null && queueInfo.Destination == null && queueInfo.Parameters is object[])
                {
                    if (((object[])(queueInfo.Parameters)).Length == 2)
                    {
                        source = ((object[])(queueInfo.Parameters))[0] as SaveObject;
                        target = ((object[])(queueInfo.Parameters))[1] as SaveObject;
                    }
                }
                else
                {
                    source = SaveObject.GetSaveObject((CloudItem)queueInfo.Source);
                    target = SaveObject.GetSaveObject((CloudItem)queueInfo.Destination);
                }
            }
            // A queue with no saved commands yields null, even if a source and target were found.
            if (list.Count > 0)
            {
                return new SaveQueue(list, source, target);
            }
            return null;
        }

        /// <summary>
        /// All commands share one CommandGroup. Sizes of zero or more are summed and negative sizes
        /// are counted instead: sizes 10, -1 and 5 give size 15 and count 1.
        /// </summary>
        public List<ICommand2> GetCommands(out long size, out int count)
        {
            List<ICommand2> res = new List<ICommand2>();
            var fake_queue = new CommandGroup();
            size = 0;
            count = 0;
            foreach (SaveCommand command in this.Commands)
            {
                ICommand2 cmd = new UICommand(command, fake_queue);
                if (cmd != null)
                {
                    res.Add(cmd);
                    if (command.Size >= 0)
                    {
                        size += command.Size;
                    }
                    else
                    {
                        count++;
                    }
                }
            }
            return res;
        }
    }
}
