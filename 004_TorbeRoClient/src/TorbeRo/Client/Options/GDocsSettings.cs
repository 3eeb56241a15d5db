using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class GDocsSettings : Settings
    {
        public override CloudType CloudType
        {
            get { return CloudType.GoogleDrive; }
        }
    }
}
