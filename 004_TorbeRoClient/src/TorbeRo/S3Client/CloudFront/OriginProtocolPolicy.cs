namespace TorbeRo.S3Client.CloudFront
{
    public enum OriginProtocolPolicy
    {
        HttpOnly,
        MatchViewer,
        HttpsOnly
    }
}
