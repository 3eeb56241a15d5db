using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class LeoNovusSettings : GlacierSettings
    {
        public override CloudType CloudType
        {
            get { return CloudType.Leonovus; }
        }
    }
}
