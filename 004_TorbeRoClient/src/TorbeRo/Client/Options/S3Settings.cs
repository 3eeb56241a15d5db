using System;
using System.Collections.Generic;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public class S3Settings : S3SettingsBase
    {
        public override CloudType CloudType
        {
            get { return CloudType.S3; }
        }

        public string MFASerialNumber { get; set; }

        public bool IsGovCloudAccount { get; set; }

        public AmazonAuthTypes AmazonAuthType { get; set; }

        public string PrimaryRegion { get; set; }

        public bool UseS3Accelerate { get; set; }

        public string SessionToken { get; set; }

        public List<string> ExternalBuckets { get; set; } = new List<string>();

        public List<string> RequesterPaysBuckets { get; set; } = new List<string>();
    }
}
