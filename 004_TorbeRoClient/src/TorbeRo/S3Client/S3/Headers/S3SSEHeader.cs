namespace TorbeRo.S3Client.S3.Headers
{
    public class S3SSEHeader
    {
        public ServerSideEncryption Algorithm { get; set; }
    }
}
