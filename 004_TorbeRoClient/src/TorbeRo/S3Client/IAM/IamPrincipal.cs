using System;
using System.Collections.Generic;
using System.Linq;

namespace TorbeRo.S3Client.IAM
{
    public abstract class IamPrincipal
    {
        protected readonly UserPolicyManager m_client;
        private readonly string m_name;

        protected IamPrincipal(UserPolicyManager client, string name)
        {
            m_client = client;
            m_name = name;
        }

        protected abstract string Kind { get; }

        public string Name()
        {
            return m_name;
        }

        public void AttachPolicy(string policyName, string document)
        {
            m_client.Send("Put" + Kind + "Policy", Kind + "Name", m_name, "PolicyName", policyName, "PolicyDocument", document);
        }

        public List<PolicyItem> GetPolicies()
        {
            return m_client.List("List" + Kind + "Policies", "PolicyNames", null, Kind + "Name", m_name).Select(name => new PolicyItem(this, name.Value)).ToList();
        }

        internal string GetPolicyText(string policyName)
        {
            return Uri.UnescapeDataString(UserPolicyManager.Value(m_client.Send("Get" + Kind + "Policy", Kind + "Name", m_name, "PolicyName", policyName), "PolicyDocument"));
        }

        internal void RemovePolicy(string policyName)
        {
            m_client.Send("Delete" + Kind + "Policy", Kind + "Name", m_name, "PolicyName", policyName);
        }

        public virtual void Delete()
        {
            foreach (PolicyItem policy in GetPolicies())
            {
                policy.Remove();
            }
            m_client.Send("Delete" + Kind, Kind + "Name", m_name);
        }

        public override string ToString()
        {
            return m_name;
        }
    }
}
