namespace TorbeRo.S3Client.CloudFront
{
    public enum DistributionStatus
    {
        NoDistribution,
        InProgress,
        Existing
    }
}
