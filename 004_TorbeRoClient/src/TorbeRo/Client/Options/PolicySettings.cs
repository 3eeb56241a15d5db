using System.Xml.Serialization;

namespace TorbeRo.Client.Options
{
    public class PolicySettings : ISettings
    {
        public PolicySettings()
        {
        }

        public PolicySettings(bool isCanned)
        {
            IsCanned = isCanned;
        }

        [XmlIgnore]
        public bool IsCanned { get; private set; }

        public string PrivateKey { get; set; }

        public string KeyPairId { get; set; }

        public string IpRange { get; set; }

        public string Resource { get; set; }

        public string Name { get; set; }

        public string Document { get; set; }

        public void PopulateFrom(ISettings source)
        {
            var policy = (PolicySettings)source;
            Name = policy.Name;
            Document = policy.Document;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
