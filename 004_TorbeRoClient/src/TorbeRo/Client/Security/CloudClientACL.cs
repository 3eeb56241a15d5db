using System;
using System.Collections;
using System.Collections.Generic;

namespace TorbeRo.Client.Security
{
    public abstract class CloudClientACL : IEnumerable<CloudClientACE>
    {
        protected readonly List<CloudClientACE> m_aces = new List<CloudClientACE>();

        public CloudClientACE AddPrincipal(Principal principal, bool fullControl, bool write, bool read, bool writeACP, bool readACP)
        {
            var ace = new CloudClientACE(principal) { FullControl = fullControl, Write = write, Read = read, WriteACP = writeACP, ReadACP = readACP };
            m_aces.Add(ace);
            return ace;
        }

        public void RemovePrincipal(string userName)
        {
            m_aces.RemoveAll(ace => string.Equals(ace.UserName, userName, StringComparison.OrdinalIgnoreCase));
        }

        public static void Replace(FakeCloudClientACL target, CloudClientACL source)
        {
            target.Grants.Clear();
            foreach (CloudClientACE ace in source)
            {
                target.Grants.Add(new FakeCloudClientACL.Grant { UserName = ace.UserName, FullControl = ace.FullControl, Read = ace.Read, ReadACP = ace.ReadACP, Write = ace.Write, WriteACP = ace.WriteACP });
            }
        }

        public abstract void Save();

        public IEnumerator<CloudClientACE> GetEnumerator()
        {
            return m_aces.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
