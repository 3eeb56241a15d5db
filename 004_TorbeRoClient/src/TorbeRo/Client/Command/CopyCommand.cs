using System.IO;
using TorbeRo.Client.IO;

namespace TorbeRo.Client.Command
{
    public class CopyCommand : BaseCloudCommand
    {
        private readonly StorageFile m_file;
        private readonly StorageFolder m_destination;

        public CopyCommand(CommandType commandType, StorageFile file, StorageFolder destination, CommandEventArgs args)
            : base(commandType, file, args)
        {
            m_file = file;
            m_destination = destination;
        }

        public override CopyInfo GetCopyInfo()
        {
            return new CopyInfo(m_file, m_destination);
        }

        protected internal override void Execute(CommandQueue queue)
        {
            if (string.Equals(m_file.Parent.GetFullPath(), m_destination.GetFullPath()) && m_file.GetSettings() == m_destination.GetSettings())
            {
                throw new IOException(string.Format("'{0}' cannot be copied onto itself.", m_file.GetFullPath()));
            }
            using (Stream content = m_file.OpenRead())
            {
                m_destination.CreateFile(m_file.GetName(), content, m_file.GetModifyDate());
            }
            if (CommandType == CommandType.Move)
            {
                m_file.Delete();
            }
        }
    }
}
