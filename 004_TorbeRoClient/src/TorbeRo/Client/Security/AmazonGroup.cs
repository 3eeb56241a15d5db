using TorbeRo.Base.Data;

namespace TorbeRo.Client.Security
{
    public class AmazonGroup : Principal
    {
        public AmazonGroup()
        {
        }

        public AmazonGroup(string uri)
            : base(uri.Substring(uri.LastIndexOf('/') + 1))
        {
            Uri = uri;
        }

        public string Uri { get; set; }

        public override bool IsGroup
        {
            get { return true; }
        }

        public override PrincipalType PrincipalType
        {
            get
            {
                if (Uri.EndsWith("/global/AllUsers"))
                {
                    return PrincipalType.AllUsers;
                }
                return Uri.EndsWith("/global/AuthenticatedUsers") ? PrincipalType.AllAuthenticatedUsers : PrincipalType.Group;
            }
        }
    }
}
