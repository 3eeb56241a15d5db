namespace TorbeRo.S3Client.CloudFront
{
    public enum ViewerProtocolPolicy
    {
        AllowAll,
        HttpsOnly,
        RedirectToHttps
    }
}
