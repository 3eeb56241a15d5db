using TorbeRo.Client.IO;

namespace TorbeRo.Client.Command
{
    public class CreateFolderCommand : BaseCloudCommand
    {
        private readonly string m_name;

        public CreateFolderCommand(StorageFolder folder, string name, CommandEventArgs args)
            : base(CommandType.CreateFolder, folder, args)
        {
            m_name = name;
        }

        protected internal override void Execute(CommandQueue queue)
        {
            ((StorageFolder)Arg).CreateFolder(m_name);
        }
    }
}
