using TorbeRo.Base;

namespace TorbeRo.S3Client.IAM
{
    public static class ResourceNamer
    {
        public static string GetResourcePrefix(CloudType providerType)
        {
            return "aws";
        }
    }
}
