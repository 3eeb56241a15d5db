using System;
using System.Collections.Generic;
using Amazon.S3;
using Amazon.S3.Model;
using TorbeRo.S3Client.S3;

namespace TorbeRo.Client.Security
{
    public class S3ACL : CloudClientACL
    {
        private readonly S3Connection m_connection;
        private readonly string m_bucket;
        private readonly string m_key;

        public S3ACL(S3Connection connection, string bucket, string key)
        {
            m_connection = connection;
            m_bucket = bucket;
            m_key = key;
            List<S3Grant> grants;
            if (key == null)
            {
                GetBucketAclResponse response = S3Connection.Wait(connection.AmazonClient.GetBucketAclAsync(new GetBucketAclRequest { BucketName = bucket }));
                grants = response.Grants;
            }
            else
            {
                GetObjectAclResponse response = S3Connection.Wait(connection.AmazonClient.GetObjectAclAsync(new GetObjectAclRequest { BucketName = bucket, Key = key }));
                grants = response.Grants;
            }
            var aces = new Dictionary<string, CloudClientACE>();
            foreach (S3Grant grant in grants ?? new List<S3Grant>())
            {
                S3Grantee grantee = grant.Grantee;
                string id = grantee.URI ?? grantee.EmailAddress ?? grantee.CanonicalUser;
                CloudClientACE ace;
                if (!aces.TryGetValue(id, out ace))
                {
                    Principal principal = grantee.URI != null ? new AmazonGroup(grantee.URI)
                        : grantee.EmailAddress != null ? (Principal)new AmazonCustomerByEmail(grantee.EmailAddress)
                        : new AmazonCanonicalUser(grantee.CanonicalUser, grantee.DisplayName);
                    aces[id] = ace = AddPrincipal(principal, false, false, false, false, false);
                }
                string permission = grant.Permission.Value;
                ace.FullControl |= permission == S3Permission.FULL_CONTROL.Value;
                ace.Read |= permission == S3Permission.READ.Value || ace.FullControl;
                ace.Write |= permission == S3Permission.WRITE.Value || ace.FullControl;
                ace.ReadACP |= permission == S3Permission.READ_ACP.Value || ace.FullControl;
                ace.WriteACP |= permission == S3Permission.WRITE_ACP.Value || ace.FullControl;
            }
        }

        public override void Save()
        {
            Save(m_key);
        }

        public void Save(string key)
        {
            var grants = new Dictionary<S3Permission, List<string>>();
            foreach (S3Permission permission in new[] { S3Permission.FULL_CONTROL, S3Permission.READ, S3Permission.WRITE, S3Permission.READ_ACP, S3Permission.WRITE_ACP })
            {
                grants[permission] = new List<string>();
            }
            foreach (CloudClientACE ace in m_aces)
            {
                string grantee = ace.Principal is AmazonGroup ? "uri=\"" + ((AmazonGroup)ace.Principal).Uri + "\""
                    : ace.Principal is AmazonCanonicalUser ? "id=\"" + ((AmazonCanonicalUser)ace.Principal).Id + "\""
                    : "emailAddress=\"" + ace.UserName + "\"";
                if (ace.FullControl)
                {
                    grants[S3Permission.FULL_CONTROL].Add(grantee);
                    continue;
                }
                foreach (KeyValuePair<S3Permission, bool> permission in new Dictionary<S3Permission, bool> { { S3Permission.READ, ace.Read }, { S3Permission.WRITE, ace.Write }, { S3Permission.READ_ACP, ace.ReadACP }, { S3Permission.WRITE_ACP, ace.WriteACP } })
                {
                    if (permission.Value)
                    {
                        grants[permission.Key].Add(grantee);
                    }
                }
            }
            Func<S3Permission, string> header = permission => grants[permission].Count == 0 ? null : string.Join(", ", grants[permission]);
            if (key == null)
            {
                S3Connection.Wait(m_connection.AmazonClient.PutBucketAclAsync(new PutBucketAclRequest { BucketName = m_bucket, GrantFullControl = header(S3Permission.FULL_CONTROL), GrantRead = header(S3Permission.READ), GrantWrite = header(S3Permission.WRITE), GrantReadACP = header(S3Permission.READ_ACP), GrantWriteACP = header(S3Permission.WRITE_ACP) }));
            }
            else
            {
                S3Connection.Wait(m_connection.AmazonClient.PutObjectAclAsync(new PutObjectAclRequest { BucketName = m_bucket, Key = key, GrantFullControl = header(S3Permission.FULL_CONTROL), GrantRead = header(S3Permission.READ), GrantWrite = header(S3Permission.WRITE), GrantReadACP = header(S3Permission.READ_ACP), GrantWriteACP = header(S3Permission.WRITE_ACP) }));
            }
        }
    }
}
