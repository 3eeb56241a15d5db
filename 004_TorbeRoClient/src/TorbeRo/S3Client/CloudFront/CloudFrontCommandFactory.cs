using TorbeRo.Client.Command;

namespace TorbeRo.S3Client.CloudFront
{
    public class CloudFrontCommandFactory : CommandFactory
    {
        public override void GenerateCommand(CommandEventArgs args)
        {
            args.Queue.Add(new CloudFrontCommand(args));
        }
    }
}
