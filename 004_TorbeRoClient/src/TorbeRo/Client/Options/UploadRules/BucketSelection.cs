namespace TorbeRo.Client.Options.UploadRules
{
    public enum BucketSelection
    {
        ALL,
        CloudFront,
        NoCloudFront,
        INCLUDES,
        EXCLUDES
    }
}
