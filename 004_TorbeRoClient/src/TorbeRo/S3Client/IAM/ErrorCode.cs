namespace TorbeRo.S3Client.IAM
{
    public enum ErrorCode
    {
        Unknown,
        EntityAlreadyExists
    }
}
