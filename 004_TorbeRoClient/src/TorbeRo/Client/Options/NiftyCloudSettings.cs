using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class NiftyCloudSettings : S3Settings
    {
        public override CloudType CloudType
        {
            get { return CloudType.NiftyCloud; }
        }
    }
}
