using System;

namespace TorbeRo.S3Client.CloudFront
{
    public class NotSignedInCloudFrontException : Exception
    {
        public NotSignedInCloudFrontException(string message)
            : base(message)
        {
        }
    }
}
