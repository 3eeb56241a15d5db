using System;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class LeoNovusS3Settings : S3Settings
    {
        public override CloudType CloudType
        {
            get { return CloudType.LeoNovusS3; }
        }
    }
}
