using System.Collections.Generic;

namespace TorbeRo.S3Client.CloudFront
{
    public class OriginAccessOptions
    {
        public OriginAccessOptions(string selected, Dictionary<string, OriginAccessIdentity2> identities)
        {
            Selected = selected;
            Identities = identities ?? new Dictionary<string, OriginAccessIdentity2>();
        }

        public string Selected { get; private set; }

        public Dictionary<string, OriginAccessIdentity2> Identities { get; private set; }
    }
}
