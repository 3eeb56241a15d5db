using TorbeRo.Client.IO;
using TorbeRo.Client.Options;

namespace TorbeRo.Client.Command
{
    public abstract class SerializableCommand : BaseCloudCommand
    {
        protected SerializableCommand(CommandType commandType, StorageItem arg, CommandEventArgs args)
            : base(commandType, arg, args)
        {
        }

        public abstract bool ContainsBlockCommand();

        public abstract QueueSerializationItemBase CreateSerializationItem(AccountList accounts);

        public abstract void InitSerializationItem(QueueSerializationItemBase item);
    }
}
