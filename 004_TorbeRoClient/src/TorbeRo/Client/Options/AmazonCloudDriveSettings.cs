using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class AmazonCloudDriveSettings : OAuth20SettingsBase
    {
        public override CloudType CloudType
        {
            get { return CloudType.AmazonCloudDrive; }
        }
    }
}
