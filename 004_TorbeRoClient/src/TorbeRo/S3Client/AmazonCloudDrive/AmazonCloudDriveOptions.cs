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
    }
}
