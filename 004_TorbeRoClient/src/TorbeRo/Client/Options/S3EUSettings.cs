using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class S3EUSettings : S3Settings
    {
        public override CloudType CloudType
        {
            get { return CloudType.S3Europe; }
        }
    }
}
