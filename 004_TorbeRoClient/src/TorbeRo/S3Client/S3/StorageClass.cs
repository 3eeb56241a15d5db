namespace TorbeRo.S3Client.S3
{
    public enum StorageClass
    {
        STANDARD,
        REDUCED_REDUNDANCY,
        GLACIER,
        STANDARD_IA,
        ONEZONE_IA,
        INTELLIGENT_TIERING,
        DEEP_ARCHIVE,
        GLACIER_IR
    }
}
