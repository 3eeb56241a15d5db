using TorbeRo.Client.IO;

namespace TorbeRo.Client.Command
{
    public class GlacierRangeRestoreCommand : BaseCloudCommand
    {
        public GlacierRangeRestoreCommand(Archive archive, CommandEventArgs args)
            : base(CommandType.RestoreGlacierFile, archive, args)
        {
        }

        protected internal override void Execute(CommandQueue queue)
        {
            ((GlacierVault)Arg.Parent).RetrieveArchive(((Archive)Arg).GetArchiveId());
        }
    }
}
