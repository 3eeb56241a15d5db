using System.Xml.Linq;

namespace TorbeRo.S3Client.IAM
{
    public class AccessKeyItem
    {
        private readonly UserPolicyManager m_client;
        private readonly string m_userName;
        private readonly string m_id;
        private readonly string m_secret;
        private bool m_enabled;

        internal AccessKeyItem(UserPolicyManager client, XElement key)
        {
            m_client = client;
            m_userName = UserPolicyManager.Value(key, "UserName");
            m_id = UserPolicyManager.Value(key, "AccessKeyId");
            m_secret = UserPolicyManager.Value(key, "SecretAccessKey");
            m_enabled = UserPolicyManager.Value(key, "Status") == "Active";
        }

        public string GetAccessKeyId()
        {
            return m_id;
        }

        public string GetSecretAccessKey()
        {
            return m_secret;
        }

        public bool IsEnabled()
        {
            return m_enabled;
        }

        public void Activate()
        {
            SetStatus(true);
        }

        public void Deactivate()
        {
            SetStatus(false);
        }

        public void Remove()
        {
            m_client.Send("DeleteAccessKey", "UserName", m_userName, "AccessKeyId", m_id);
        }

        public string FillWithExistingKey()
        {
            string key = new AccessKey(m_client, m_userName).AttachAccessKey();
            Remove();
            return key;
        }

        public override string ToString()
        {
            return m_secret == null ? m_id : m_id + ", secret access key " + m_secret;
        }

        private void SetStatus(bool enabled)
        {
            m_client.Send("UpdateAccessKey", "UserName", m_userName, "AccessKeyId", m_id, "Status", enabled ? "Active" : "Inactive");
            m_enabled = enabled;
        }
    }
}
