namespace TorbeRo.S3Client.S3.Headers
{
    public class SseCustomerKey
    {
        public SseCustomerKey(byte[] key)
        {
            Key = key;
        }

        public byte[] Key { get; private set; }
    }
}
