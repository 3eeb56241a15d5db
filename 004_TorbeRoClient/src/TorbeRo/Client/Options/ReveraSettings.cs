using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class ReveraSettings : HGSTSettings
    {
        public override CloudType CloudType
        {
            get { return CloudType.Revera; }
        }
    }
}
