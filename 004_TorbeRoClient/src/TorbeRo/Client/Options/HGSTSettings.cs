using System;
using TorbeRo.Base;
using TorbeRo.Client.Options.HGST;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class HGSTSettings : S3Settings
    {
        public override CloudType CloudType
        {
            get { return CloudType.HGST; }
        }

        public HGSTController[] Controllers { get; set; }
    }
}
