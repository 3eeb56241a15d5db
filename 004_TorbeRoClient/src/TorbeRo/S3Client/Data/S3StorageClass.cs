using TorbeRo.S3Client.S3;

namespace TorbeRo.S3Client.Data
{
    public static class S3StorageClass
    {
        public static string GetStorageClassDisplayName(StorageClass storageClass)
        {
            switch (storageClass)
            {
                case StorageClass.REDUCED_REDUNDANCY:
                    return "Reduced Redundancy";
                case StorageClass.STANDARD_IA:
                    return "Standard-IA";
                case StorageClass.ONEZONE_IA:
                    return "One Zone-IA";
                case StorageClass.INTELLIGENT_TIERING:
                    return "Intelligent-Tiering";
                case StorageClass.GLACIER:
                    return "Glacier Flexible Retrieval";
                case StorageClass.DEEP_ARCHIVE:
                    return "Glacier Deep Archive";
                case StorageClass.GLACIER_IR:
                    return "Glacier Instant Retrieval";
                default:
                    return "Standard";
            }
        }
    }
}
