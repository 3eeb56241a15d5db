namespace TorbeRo.Client.Options
{
    public enum AmazonAuthTypes
    {
        S3ApiCredentials,
        IAMUserCredentials,
        AccessKeyV4 = IAMUserCredentials
    }
}
