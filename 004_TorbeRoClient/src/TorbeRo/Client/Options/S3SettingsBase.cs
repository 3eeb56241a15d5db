using System;
using TorbeRo.Base.HttpUtil;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public abstract class S3SettingsBase : AWSSettings
    {
        public string ServicePoint { get; set; }

        public RequestStyle RequestStyle { get; set; }

        public int SignatureVersion { get; set; }

        public bool IsVersioningSupported { get; set; }
    }
}
