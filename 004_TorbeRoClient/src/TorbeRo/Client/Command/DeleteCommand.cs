using System.IO;
using TorbeRo.Client.Command.SerializationItems;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;

namespace TorbeRo.Client.Command
{
    public class DeleteCommand : SerializableCommand
    {
        private readonly bool m_onlyIfEmpty;

        public DeleteCommand(StorageItem item, bool onlyIfEmpty, CommandEventArgs args)
            : base(CommandType.Delete, item, args)
        {
            m_onlyIfEmpty = onlyIfEmpty;
        }

        public override bool ContainsBlockCommand()
        {
            return false;
        }

        public override QueueSerializationItemBase CreateSerializationItem(AccountList accounts)
        {
            return new CommandSourceDeleteQueueSerializationItem();
        }

        public override void InitSerializationItem(QueueSerializationItemBase item)
        {
            var delete = (CommandSourceDeleteQueueSerializationItem)item;
            delete.Account = Arg.GetSettings().Name;
            delete.Path = Arg.GetFullPath();
            delete.IsFolder = Arg is StorageFolder;
            delete.OnlyIfEmpty = m_onlyIfEmpty;
        }

        protected internal override void Execute(CommandQueue queue)
        {
            if (m_onlyIfEmpty && ((StorageFolder)Arg).GetCloudItems().Length != 0)
            {
                throw new IOException(string.Format("'{0}' is not empty.", Arg.GetFullPath()));
            }
            Arg.Delete();
        }
    }
}
