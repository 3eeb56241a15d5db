using TorbeRo.Base.Azure;
using TorbeRo.Client;
using TorbeRo.Client.Command;
using TorbeRo.Client.IO;

namespace TorbeRo.AzureClient.Command
{
    public class AzureSettingsCommand : BaseCloudCommand
    {
        public AzureSettingsCommand(StorageItem item, CommandEventArgs args)
            : base(args.CommandType, item, args)
        {
        }

        protected internal override void Execute(CommandQueue queue)
        {
            if (CommandType == CommandType.ContainerSettings)
            {
                ((AzureContainer)Arg).SetAcl((AclData)Args.Parameters);
            }
            else
            {
                ((AzureRoot)Arg).Account.SetMetricInfoOptions((MetricsConfiguration)Args.Parameters);
            }
        }
    }
}
