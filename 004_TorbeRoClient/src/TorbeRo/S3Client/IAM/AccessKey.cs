using System.Collections.Generic;
using System.Linq;

namespace TorbeRo.S3Client.IAM
{
    public class AccessKey : IamPrincipal
    {
        public AccessKey(UserPolicyManager client, string name)
            : base(client, name)
        {
        }

        protected override string Kind
        {
            get { return "User"; }
        }

        public List<AccessKeyItem> GetAccessKeys(string marker)
        {
            return m_client.List("ListAccessKeys", "AccessKeyMetadata", marker, "UserName", Name()).Select(key => new AccessKeyItem(m_client, key)).ToList();
        }

        public AccessKeyItem CreateAccessKey()
        {
            return new AccessKeyItem(m_client, m_client.Send("CreateAccessKey", "UserName", Name()).Element(UserPolicyManager.Xmlns + "AccessKey"));
        }

        public AccessKeyItem GetAccessKey()
        {
            return GetAccessKeys(null).FirstOrDefault();
        }

        public string AttachAccessKey()
        {
            return CreateAccessKey().ToString();
        }

        public List<IamPolicy> GetGroups()
        {
            return m_client.List("ListGroupsForUser", "Groups", null, "UserName", Name()).Select(group => new IamPolicy(m_client, UserPolicyManager.Value(group, "GroupName"))).ToList();
        }

        public override void Delete()
        {
            foreach (AccessKeyItem key in GetAccessKeys(null))
            {
                key.Remove();
            }
            foreach (IamPolicy group in GetGroups())
            {
                group.RemoveUser(this);
            }
            base.Delete();
        }
    }
}
