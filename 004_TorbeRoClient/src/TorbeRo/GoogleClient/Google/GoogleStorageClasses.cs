namespace TorbeRo.GoogleClient.Google
{
    public enum GoogleStorageClasses
    {
        STANDARD,
        NEARLINE,
        COLDLINE,
        MULTI_REGIONAL,
        REGIONAL,
        DURABLE_REDUCED_AVAILABILITY
    }
}
