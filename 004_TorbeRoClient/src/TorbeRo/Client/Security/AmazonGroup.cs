using TorbeRo.Base.Data;

namespace TorbeRo.Client.Security
{
    public class AmazonGroup : Principal
    {
        public const string AllUsersUri = "http://acs.amazonaws.com/groups/global/AllUsers";

        public const string AuthenticatedUsersUri = "http://acs.amazonaws.com/groups/global/AuthenticatedUsers";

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
                if (Uri == AllUsersUri)
                {
                    return PrincipalType.AllUsers;
                }
                return Uri == AuthenticatedUsersUri ? PrincipalType.AllAuthenticatedUsers : PrincipalType.Group;
            }
        }
    }
}
