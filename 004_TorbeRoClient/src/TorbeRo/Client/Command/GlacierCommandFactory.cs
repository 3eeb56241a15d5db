using System.Collections.Generic;
using TorbeRo.Client.IO;

namespace TorbeRo.Client.Command
{
    public class GlacierCommandFactory : DefaultCommandFactory
    {
        public override void GenerateCommand(CommandEventArgs args)
        {
            if (args.CommandType != CommandType.GlacierInventory)
            {
                base.GenerateCommand(args);
                return;
            }
            foreach (StorageItem vault in args.GetSourceObjects())
            {
                args.Queue.Add(new InventoryCommand(vault, new GlacierCommandArgs(new List<StorageItem> { vault }, null) { Queue = args.Queue }));
            }
        }
    }
}
