namespace TorbeRo.S3Client.S3
{
    public enum ServerSideEncryption
    {
        None,
        AES256,
        AwsKms,
        MIVEVOPassphraseSSE
    }
}
