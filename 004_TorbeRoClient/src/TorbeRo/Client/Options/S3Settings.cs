using System;
using TorbeRo.Base.HttpUtil;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class S3Settings : Settings
    {
        public string AWSKey { get; set; }

        public string AWSSecret { get; set; }

        public bool UseSSL { get; set; }

        public string ServicePoint { get; set; }

        public RequestStyle RequestStyle { get; set; }

        public int SignatureVersion { get; set; }
    }
}
