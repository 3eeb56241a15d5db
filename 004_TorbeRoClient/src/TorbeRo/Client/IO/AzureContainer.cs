using System;
using System.Collections.Generic;
using System.Linq;
using Azure.Storage.Blobs.Models;
using TorbeRo.AzureClient.Security;

namespace TorbeRo.Client.IO
{
    public class AzureContainer : AzureFolder
    {
        private readonly DateTime m_modified;

        public AzureContainer(AzureStorage cloud, string name, DateTime modified)
            : base(cloud, name, string.Empty)
        {
            m_modified = modified;
        }

        public override ObjectType ObjectType
        {
            get { return ObjectType.Bucket; }
        }

        public override DateTime GetModifyDate()
        {
            return m_modified;
        }

        public override bool TryGetObject()
        {
            return ContainerClient.Exists().Value;
        }

        public override void Delete()
        {
            ContainerClient.Delete();
        }

        public override void Rename(string newName)
        {
            throw new NotSupportedException(string.Format("Container '{0}' cannot be renamed.", m_container));
        }

        public AclData GetAcl()
        {
            BlobContainerAccessPolicy policy = ContainerClient.GetAccessPolicy().Value;
            var access = policy.BlobPublicAccess == PublicAccessType.BlobContainer ? ContainerPublicAccessType.Container : policy.BlobPublicAccess == PublicAccessType.Blob ? ContainerPublicAccessType.Blob : ContainerPublicAccessType.Off;
            return new AclData(access, policy.SignedIdentifiers.Select(identifier => new ContainerAccessPolicy
            {
                Id = identifier.Id,
                Start = identifier.AccessPolicy.PolicyStartsOn.HasValue ? identifier.AccessPolicy.PolicyStartsOn.Value.LocalDateTime : (DateTime?)null,
                Expiry = identifier.AccessPolicy.PolicyExpiresOn.HasValue ? identifier.AccessPolicy.PolicyExpiresOn.Value.LocalDateTime : (DateTime?)null,
                Permissions = identifier.AccessPolicy.Permissions
            }).ToList());
        }

        public void SetAcl(AclData acl)
        {
            IEnumerable<BlobSignedIdentifier> identifiers = acl.Policies.Select(policy => new BlobSignedIdentifier
            {
                Id = policy.Id,
                AccessPolicy = new BlobAccessPolicy
                {
                    PolicyStartsOn = policy.Start.HasValue ? new DateTimeOffset(policy.Start.Value) : (DateTimeOffset?)null,
                    PolicyExpiresOn = policy.Expiry.HasValue ? new DateTimeOffset(policy.Expiry.Value) : (DateTimeOffset?)null,
                    Permissions = policy.Permissions
                }
            });
            ContainerClient.SetAccessPolicy(ToPublicAccess(acl.Acl), identifiers);
        }

        internal static PublicAccessType ToPublicAccess(ContainerPublicAccessType access)
        {
            return access == ContainerPublicAccessType.Container ? PublicAccessType.BlobContainer : access == ContainerPublicAccessType.Blob ? PublicAccessType.Blob : PublicAccessType.None;
        }
    }
}
