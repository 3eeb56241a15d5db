namespace TorbeRo.Client.Security
{
    public class AmazonGroup : Principal
    {
        public AmazonGroup(string uri)
            : base(uri.Substring(uri.LastIndexOf('/') + 1))
        {
            Uri = uri;
        }

        public string Uri { get; private set; }

        public override bool IsGroup
        {
            get { return true; }
        }
    }
}
