using System.Collections.Generic;

namespace TorbeRo.Explorer.Console.IAM
{
    public class IamPrincipalNode : BaseNode
    {
        private readonly IamPrincipal m_principal;

        public IamPrincipalNode(IamPrincipal principal, AccessManager accessManager) : base(principal.Name(), accessManager)
        {
            m_principal = principal;
            m_isNodesFilled = !(principal is IamPolicy);
            if (!m_isNodesFilled)
            {
                Nodes.Add(string.Empty);
            }
        }

        public IamPrincipal Principal
        {
            get { return m_principal; }
        }

        public override List<PolicyItem> Policies
        {
            get { return m_principal.GetPolicies(); }
        }

        public override void Delete()
        {
            var group = Parent is IamPrincipalNode ? ((IamPrincipalNode)Parent).Principal as IamPolicy : null;
            if (group != null)
            {
                group.RemoveUser((AccessKey)m_principal);
            }
            else
            {
                m_principal.Delete();
            }
            Remove();
        }

        public override void RemovePolicy(PolicyItem policy)
        {
            policy.Remove();
        }

        protected override void FillNodes()
        {
            base.FillNodes();
            Nodes.Clear();
            foreach (AccessKey user in ((IamPolicy)m_principal).GetUsers())
            {
                Nodes.Add(new IamPrincipalNode(user, m_accessManager));
            }
        }
    }
}
