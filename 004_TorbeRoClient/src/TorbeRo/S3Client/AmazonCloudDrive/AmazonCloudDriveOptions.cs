using System;

namespace TorbeRo.S3Client.AmazonCloudDrive
{
    [Serializable]
    public class AmazonCloudDriveOptions
    {
        private static AmazonCloudDriveOptions s_instance = new AmazonCloudDriveOptions();

        public static AmazonCloudDriveOptions Instance
        {
            get { return s_instance; }
        }

        public static void SetInstance(AmazonCloudDriveOptions instance)
        {
            s_instance = instance ?? new AmazonCloudDriveOptions();
        }

        public string AuthorizeUrl { get; set; } = "https://www.amazon.com/ap/oa";

        public string TokenUrl { get; set; } = "https://api.amazon.com/auth/o2/token";

        public string ClientId { get; set; }

        public string ClientSecret { get; set; }
    }
}
