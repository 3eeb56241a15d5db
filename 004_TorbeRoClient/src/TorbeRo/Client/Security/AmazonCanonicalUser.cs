namespace TorbeRo.Client.Security
{
    public class AmazonCanonicalUser : Principal
    {
        public AmazonCanonicalUser()
        {
        }

        public AmazonCanonicalUser(string id, string displayName)
            : base(string.IsNullOrEmpty(displayName) ? id : displayName)
        {
            Id = id;
        }

        public string Id { get; set; }

        public override bool IsGroup
        {
            get { return false; }
        }
    }
}
