/*
 * Read-only PowerShell view of one access-control entry on a cloud item. It exposes the entry's
 * permission flags and principal. The wrapped item and entry stay internal so that commands can
 * hand them back to the client library.
 */
using TorbeRo.Client.Security;

namespace TorbeRo.Explorer.PSSnapIn.Object.ACL
{
    public class CloudACE
    {
        private readonly CloudClientACE ace;
        private readonly CloudItem item;

        /// <summary>
        /// Only code in this assembly can construct it, pairing an entry with the item it belongs
        /// to.
        /// </summary>
        internal CloudACE(CloudItem item, CloudClientACE ace)
        {
            this.ace = ace;
            this.item = item;
        }
        internal CloudItem Item
        {
            get { return item; }
        }

        internal CloudClientACE Ace
        {
            get { return ace; }
        }

        public bool FullControl
        {
            get { return ace.FullControl; }
        }

        public bool Write
        {
            get { return ace.Write; }
        }

        public bool Read
        {
            get { return ace.Read; }
        }

        public bool WriteACP
        {
            get { return ace.WriteACP; }
        }

        public bool ReadACP
        {
            get { return ace.ReadACP; }
        }

        public string UserName
        {
            get { return ace.UserName; }
        }

        /// <summary>
        /// Reads from the entry's principal rather than from the entry itself.
        /// </summary>
        public bool IsGroup
        {
            get { return ace.Principal.IsGroup; }
        }
    }
}
