using TorbeRo.S3Client.ImportExport;

namespace TorbeRo.S3Client.Exceptions
{
    public class SubscriptionRequiredException : ImportExportException
    {
        public SubscriptionRequiredException(string message)
            : base(message)
        {
        }
    }
}
