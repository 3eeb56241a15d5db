using TorbeRo.Client.IO;

namespace TorbeRo.Client.Command
{
    public class EnumerateCommand : BaseCloudCommand
    {
        private readonly CommandType m_operation;
        private readonly StorageFolder m_folder;
        private readonly StorageFolder m_destination;

        public EnumerateCommand(CommandType operation, StorageFolder folder, StorageFolder destination, CommandEventArgs args)
            : base(CommandType.Enumerate, folder, args)
        {
            m_operation = operation;
            m_folder = folder;
            m_destination = destination;
        }

        protected internal override void Execute(CommandQueue queue)
        {
            StorageItem[] items = m_folder.GetCloudItems();
            StorageFolder target = m_destination.CreateFolder(m_folder.GetName());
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
