namespace TorbeRo.S3Client.IAM
{
    public enum StatementEffect
    {
        Allow,
        Deny
    }
}
