namespace TorbeRo.S3Client.Data
{
    public enum AccountType
    {
        US,
        UK
    }
}
