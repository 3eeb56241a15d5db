namespace TorbeRo.Explorer.Console.Dialogs
{
    public enum PropertyContext
    {
        General,
        Logging,
        Requester,
        S3Acceleration,
        ACLPolicy,
        BucketVersioning,
        Website,
        CloudFront,
        BucketDefaults,
        Tags,
        DEFAULT,
        GENERAL = General,
        LOGGING = Logging,
        DNS_RECORDS = DEFAULT + 1,
        MONITORING
    }
}
