using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class B2Settings : S3Settings
    {
        public override CloudType CloudType
        {
            get { return CloudType.B2; }
        }
    }
}
