namespace TorbeRo.S3Client.IAM
{
    public class PolicyItem
    {
        private readonly IamPrincipal m_owner;
        private readonly string m_name;

        public PolicyItem(IamPrincipal owner, string name)
        {
            m_owner = owner;
            m_name = name;
        }

        public string GetName()
        {
            return m_name;
        }

        public IamPrincipal GetOwner()
        {
            return m_owner;
        }

        public PolicyDocument GetDocument()
        {
            return PolicyDocument.Parse(m_owner.GetPolicyText(m_name));
        }

        public void Remove()
        {
            m_owner.RemovePolicy(m_name);
        }
    }
}
