using TorbeRo.Client.Command;
using TorbeRo.Client.IO;

namespace TorbeRo.AzureClient.Command
{
    public class AzureCommandFactory : DefaultCommandFactory
    {
        private static readonly AzureCommandFactory s_instance = new AzureCommandFactory();

        public static AzureCommandFactory GetInstance()
        {
            return s_instance;
        }

        public override void GenerateCommand(CommandEventArgs args)
        {
            switch (args.CommandType)
            {
                case CommandType.ContainerSettings:
                case CommandType.CommandUpdateAzureMetricInfo:
                    foreach (StorageItem item in args.GetSourceObjects())
                    {
                        args.Queue.Add(new AzureSettingsCommand(item, args));
                    }
                    break;
                default:
                    base.GenerateCommand(args);
                    break;
            }
        }
    }
}
