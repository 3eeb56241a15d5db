namespace TorbeRo.Client.Security
{
    public class AmazonCanonicalUser : Principal
    {
        public AmazonCanonicalUser(string id, string displayName)
            : base(string.IsNullOrEmpty(displayName) ? id : displayName)
        {
            Id = id;
        }

        public string Id { get; private set; }

        public override bool IsGroup
        {
            get { return false; }
        }
    }
}
