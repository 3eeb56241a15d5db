using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class SFTPSettings : Settings
    {
        public override CloudType CloudType
        {
            get { return CloudType.Sftp; }
        }
    }
}
