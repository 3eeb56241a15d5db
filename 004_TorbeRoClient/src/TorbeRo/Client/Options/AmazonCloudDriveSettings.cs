using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class AmazonCloudDriveSettings : Settings
    {
        public override CloudType CloudType
        {
            get { return CloudType.AmazonCloudDrive; }
        }
    }
}
