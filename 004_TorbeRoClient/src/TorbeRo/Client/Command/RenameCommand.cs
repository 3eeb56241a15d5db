using TorbeRo.Client.IO;

namespace TorbeRo.Client.Command
{
    public class RenameCommand : BaseCloudCommand
    {
        private readonly string m_newName;

        public RenameCommand(StorageItem item, string newName, CommandEventArgs args)
            : base(CommandType.Rename, item, args)
        {
            m_newName = newName;
        }

        protected internal override void Execute(CommandQueue queue)
        {
            Arg.Rename(m_newName);
        }
    }
}
