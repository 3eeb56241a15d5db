namespace TorbeRo.Client.Options
{
    public enum StorageClassType
    {
        STANDARD,
        RRS,
        STANDARD_IA,
        ONEZONE_IA,
        INTELLIGENT_TIERING,
        ARCHIVE,
        DEEP_ARCHIVE,
        GLACIER_RETRIEVAL
    }
}
