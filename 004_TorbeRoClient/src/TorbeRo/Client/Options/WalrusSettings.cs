using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class WalrusSettings : S3Settings
    {
        public override CloudType CloudType
        {
            get { return CloudType.Walrus; }
        }
    }
}
