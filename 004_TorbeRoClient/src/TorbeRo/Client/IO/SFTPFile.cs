using System;
using System.IO;

namespace TorbeRo.Client.IO
{
    public class SFTPFile : StorageFile
    {
        private readonly string m_path;
        private readonly long m_size;
        private readonly DateTime m_modified;

        public SFTPFile(SFTPStorage cloud, string path, long size, DateTime modified)
            : base(cloud)
        {
            m_path = path;
            m_size = size;
            m_modified = modified;
        }

        public override ObjectType ObjectType
        {
            get { return ObjectType.File; }
        }

        public override StorageFolder Parent
        {
            get { return new SFTPFolder((SFTPStorage)m_cloud, m_path.Substring(0, Math.Max(1, m_path.LastIndexOf('/')))); }
        }

        public override string GetName()
        {
            return m_path.Substring(m_path.LastIndexOf('/') + 1);
        }

        public override string GetFullPath()
        {
            return m_path;
        }

        public override DateTime GetModifyDate()
        {
            return m_modified;
        }

        public override bool TryGetObject()
        {
            return ((SFTPStorage)m_cloud).Run(client => client.Exists(m_path) && client.GetAttributes(m_path).IsRegularFile);
        }

        public override void Delete()
        {
            ((SFTPStorage)m_cloud).Run(client => { client.DeleteFile(m_path); return true; });
        }

        public override void Rename(string newName)
        {
            ((SFTPStorage)m_cloud).Run(client => { client.RenameFile(m_path, Parent.GetFullPath().TrimEnd('/') + "/" + newName); return true; });
        }

        public override long GetSize()
        {
            return m_size;
        }

        public override Stream OpenRead()
        {
            return ((SFTPStorage)m_cloud).Run(client => client.OpenRead(m_path));
        }
    }
}
