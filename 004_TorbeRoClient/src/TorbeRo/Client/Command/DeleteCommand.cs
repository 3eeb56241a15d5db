using System.IO;
using TorbeRo.Client.IO;

namespace TorbeRo.Client.Command
{
    public class DeleteCommand : BaseCloudCommand
    {
        private readonly bool m_onlyIfEmpty;

        public DeleteCommand(StorageItem item, bool onlyIfEmpty, CommandEventArgs args)
            : base(CommandType.Delete, item, args)
        {
            m_onlyIfEmpty = onlyIfEmpty;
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
