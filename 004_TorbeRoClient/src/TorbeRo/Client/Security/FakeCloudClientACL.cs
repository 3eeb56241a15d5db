using System;
using System.Linq;

namespace TorbeRo.Client.Security
{
    [Serializable]
    public class FakeCloudClientACL : CloudClientACL
    {
        public static Type[] SerializeTypes
        {
            get { return new[] { typeof(FakeCloudClientACL), typeof(AmazonCanonicalUser), typeof(AmazonCustomerByEmail), typeof(AmazonGroup) }; }
        }

        public static FakeCloudClientACL Clone(CloudClientACL acl)
        {
            var clone = new FakeCloudClientACL();
            Replace(clone, acl);
            return clone;
        }

        public override void Save()
        {
            throw new NotSupportedException("This access control list belongs to no item.");
        }

        public override bool Equals(object obj)
        {
            var acl = obj as CloudClientACL;
            return acl != null && Grants(this).SequenceEqual(Grants(acl));
        }

        public override int GetHashCode()
        {
            return string.Join(";", Grants(this)).GetHashCode();
        }

        private static string[] Grants(CloudClientACL acl)
        {
            return acl.Select(ace => string.Join("|", ace.Principal.GetType().Name, ace.Principal is AmazonCanonicalUser ? ((AmazonCanonicalUser)ace.Principal).Id : ace.Principal is AmazonGroup ? ((AmazonGroup)ace.Principal).Uri : ace.UserName,
                ace.FullControl, ace.Read, ace.Write, ace.ReadACP, ace.WriteACP)).OrderBy(grant => grant, StringComparer.Ordinal).ToArray();
        }
    }
}
