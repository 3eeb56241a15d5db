using System;
using TorbeRo.S3Client.CloudFront;

public class DistributionEventArgs : EventArgs
{
    public DistributionEventArgs(CustomOriginInfo distribution)
    {
        Distribution = distribution;
    }

    public CustomOriginInfo Distribution { get; private set; }
}
