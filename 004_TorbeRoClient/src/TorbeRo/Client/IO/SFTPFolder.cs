using System;
using System.Collections.Generic;
using System.IO;
using Renci.SshNet.Sftp;

namespace TorbeRo.Client.IO
{
    public class SFTPFolder : StorageFolder
    {
        private readonly string m_path;

        public SFTPFolder(SFTPStorage cloud, string path)
            : base(cloud)
        {
            m_path = path.Length > 1 ? path.TrimEnd('/') : path;
        }

        public override ObjectType ObjectType
        {
            get { return m_path == "/" ? ObjectType.RootFolder : ObjectType.Folder; }
        }

        public override StorageFolder Parent
        {
            get { return m_path == "/" ? null : new SFTPFolder((SFTPStorage)m_cloud, m_path.Substring(0, Math.Max(1, m_path.LastIndexOf('/')))); }
        }

        public override string GetName()
        {
            return m_path == "/" ? m_path : m_path.Substring(m_path.LastIndexOf('/') + 1);
        }

        public override string GetFullPath()
        {
            return m_path;
        }

        public override DateTime GetModifyDate()
        {
            return DateTime.MinValue;
        }

        public override bool TryGetObject()
        {
            return ((SFTPStorage)m_cloud).Run(client => client.Exists(m_path) && client.GetAttributes(m_path).IsDirectory);
        }

        public override void Delete()
        {
            foreach (StorageItem item in GetCloudItems())
            {
                item.Delete();
            }
            ((SFTPStorage)m_cloud).Run(client => { client.DeleteDirectory(m_path); return true; });
        }

        public override void Rename(string newName)
        {
            ((SFTPStorage)m_cloud).Run(client => { client.RenameFile(m_path, Parent.GetFullPath().TrimEnd('/') + "/" + newName); return true; });
        }

        protected override IEnumerable<StorageItem> LoadItems()
        {
            var listing = new List<ISftpFile>(((SFTPStorage)m_cloud).Run(client => client.ListDirectory(m_path)));
            listing.Sort((a, b) => string.CompareOrdinal(a.Name, b.Name));
            var items = new List<StorageItem>();
            foreach (ISftpFile item in listing)
            {
                if (item.IsDirectory && item.Name != "." && item.Name != "..")
                {
                    items.Add(new SFTPFolder((SFTPStorage)m_cloud, item.FullName));
                }
                else if (item.IsRegularFile)
                {
                    items.Add(new SFTPFile((SFTPStorage)m_cloud, item.FullName, item.Length, item.LastWriteTime));
                }
            }
            return items;
        }

        public override StorageFolder CreateFolder(string name)
        {
            string path = m_path.TrimEnd('/') + "/" + name;
            ((SFTPStorage)m_cloud).Run(client =>
            {
                if (!client.Exists(path))
                {
                    client.CreateDirectory(path);
                }
                return true;
            });
            return new SFTPFolder((SFTPStorage)m_cloud, path);
        }

        public override StorageFile CreateFile(string name, Stream content, DateTime modifyDate)
        {
            string path = m_path.TrimEnd('/') + "/" + name;
            ((SFTPStorage)m_cloud).Run(client =>
            {
                client.UploadFile(content, path, true);
                client.SetLastWriteTime(path, modifyDate);
                return true;
            });
            return new SFTPFile((SFTPStorage)m_cloud, path, content.CanSeek ? content.Length : -1, modifyDate);
        }
    }
}
