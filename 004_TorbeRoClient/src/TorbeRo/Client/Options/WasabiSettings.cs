using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class WasabiSettings : S3Settings
    {
        public override CloudType CloudType
        {
            get { return CloudType.Wasabi; }
        }

        public bool BetaStorage { get; set; }
    }
}
