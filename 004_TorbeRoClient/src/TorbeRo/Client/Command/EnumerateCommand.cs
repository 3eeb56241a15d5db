using TorbeRo.Client.Command.SerializationItems;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;

namespace TorbeRo.Client.Command
{
    public class EnumerateCommand : SerializableCommand
    {
        private readonly CommandType m_operation;
        private readonly StorageFolder m_folder;

        public EnumerateCommand(CommandType operation, StorageFolder folder, StorageFolder destination, CommandEventArgs args)
            : base(CommandType.Enumerate, folder, args)
        {
            m_operation = operation;
            m_folder = folder;
            Destination = destination;
        }

        public override bool ContainsBlockCommand()
        {
            return false;
        }

        public override QueueSerializationItemBase CreateSerializationItem(AccountList accounts)
        {
            return new CommandCopyQueueSerializationItem();
        }

        public override void InitSerializationItem(QueueSerializationItemBase item)
        {
            ((CommandCopyQueueSerializationItem)item).Init(m_operation, m_folder, Destination);
        }

        protected internal override void Execute(CommandQueue queue)
        {
            StorageItem[] items = m_folder.GetCloudItems();
            StorageFolder target = Destination.CreateFolder(m_folder.GetName());
            foreach (StorageItem item in items)
            {
                if (item is StorageFolder)
                {
                    queue.InsertNext(new EnumerateCommand(m_operation, (StorageFolder)item, target, Args));
                }
                else
                {
                    queue.InsertNext(new CopyCommand(m_operation, (StorageFile)item, target, Args));
                }
            }
            if (m_operation == CommandType.Move)
            {
                queue.InsertNext(new DeleteCommand(m_folder, true, Args));
            }
        }
    }
}
