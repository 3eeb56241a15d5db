namespace TorbeRo.Base.HttpUtil
{
    public static class HttpRequestHeaders
    {
        public const string AmazonStorageClass = "x-amz-storage-class";
        public const string AmazonEncryption = "x-amz-server-side-encryption";
        public const string AmazonEncryptionAes256 = "AES256";
    }
}
