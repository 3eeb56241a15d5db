/*
 * Holds the signing inputs for a policy and converts them into the client's PolicySettings.
 */
using TorbeRo.Client.Options;

namespace TorbeRo.Explorer.PSSnapIn.Object
{
    public class CloudPolicy
    {
        public CloudPolicy(string privateKey, string keyPairId)
        {
            PrivateKey = privateKey;
            KeyPairId = keyPairId;
        }

        public string PrivateKey { get; set; }

        public string KeyPairId { get; set; }

        public bool IsCanned { get; set; }

        public string IpRange { get; set; }

        public string Resource { get; set; }

        internal PolicySettings GetPolicy()
        {
            // IsCanned goes to the PolicySettings constructor and the other values are copied into
            // properties. IpRange and Resource stay null unless set.
            return new PolicySettings(IsCanned) { PrivateKey = PrivateKey, KeyPairId = KeyPairId, IpRange = IpRange, Resource = Resource};
        }

    }
}
