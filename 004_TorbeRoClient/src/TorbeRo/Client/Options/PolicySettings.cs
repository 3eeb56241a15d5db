namespace TorbeRo.Client.Options
{
    public class PolicySettings
    {
        public PolicySettings(bool isCanned)
        {
            IsCanned = isCanned;
        }

        public bool IsCanned { get; private set; }

        public string PrivateKey { get; set; }

        public string KeyPairId { get; set; }

        public string IpRange { get; set; }

        public string Resource { get; set; }
    }
}
