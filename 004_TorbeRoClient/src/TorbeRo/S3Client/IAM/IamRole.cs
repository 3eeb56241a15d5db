namespace TorbeRo.S3Client.IAM
{
    public class IamRole : IamPrincipal
    {
        public IamRole(UserPolicyManager client, string name)
            : base(client, name)
        {
        }

        protected override string Kind
        {
            get { return "Role"; }
        }

        public void AddInstanceProfile()
        {
            m_client.Send("CreateInstanceProfile", "InstanceProfileName", Name());
            m_client.Send("AddRoleToInstanceProfile", "InstanceProfileName", Name(), "RoleName", Name());
        }
    }
}
