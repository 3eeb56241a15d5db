using TorbeRo.Client.IO;
using TorbeRo.S3Client.Glacier.Jobs;

namespace TorbeRo.Client.Command
{
    public class InventoryCommand : BaseCloudCommand
    {
        public InventoryCommand(StorageItem vault, GlacierCommandArgs args)
            : base(CommandType.GlacierInventory, vault, args)
        {
        }

        protected internal override void Execute(CommandQueue queue)
        {
            ((GlacierCommandArgs)Args).SetJob(((IVault)Arg).GetInventory(GlacierInventoryType.JSON, null));
        }
    }
}
