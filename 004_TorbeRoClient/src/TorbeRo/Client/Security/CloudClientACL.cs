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

        public void Add(CloudClientACE ace)
        {
            m_aces.Add(ace);
        }

        public void RemovePrincipal(string userName)
        {
            m_aces.RemoveAll(ace => string.Equals(ace.UserName, userName, StringComparison.OrdinalIgnoreCase));
        }

        public abstract void Save();

        public static void Replace(CloudClientACL target, CloudClientACL source)
        {
            target.m_aces.Clear();
            foreach (CloudClientACE ace in source)
            {
                target.AddPrincipal(ace.Principal, ace.FullControl, ace.Write, ace.Read, ace.WriteACP, ace.ReadACP);
            }
        }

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
