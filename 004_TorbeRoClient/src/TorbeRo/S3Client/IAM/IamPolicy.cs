using System.Collections.Generic;
using System.Linq;

namespace TorbeRo.S3Client.IAM
{
    public class IamPolicy : IamPrincipal
    {
        public IamPolicy(UserPolicyManager client, string name)
            : base(client, name)
        {
        }

        protected override string Kind
        {
            get { return "Group"; }
        }

        public List<AccessKey> GetUsers()
        {
            return m_client.List("GetGroup", "Users", null, "GroupName", Name()).Select(user => new AccessKey(m_client, UserPolicyManager.Value(user, "UserName"))).ToList();
        }

        public void AddUser(AccessKey user)
        {
            m_client.Send("AddUserToGroup", "GroupName", Name(), "UserName", user.Name());
        }

        public void RemoveUser(AccessKey user)
        {
            m_client.Send("RemoveUserFromGroup", "GroupName", Name(), "UserName", user.Name());
        }

        public override void Delete()
        {
            foreach (AccessKey user in GetUsers())
            {
                RemoveUser(user);
            }
            base.Delete();
        }
    }
}
