using System;
using System.Collections.Generic;
using System.IO;
using FluentFTP;

namespace TorbeRo.Client.IO
{
    public class FtpFolder : StorageFolder
    {
        private readonly string m_path;

        public FtpFolder(FtpStorage cloud, string path)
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
            get { return m_path == "/" ? null : new FtpFolder((FtpStorage)m_cloud, m_path.Substring(0, Math.Max(1, m_path.LastIndexOf('/')))); }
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
            return ((FtpStorage)m_cloud).Run(client => client.DirectoryExists(m_path));
        }

        public override void Delete()
        {
            ((FtpStorage)m_cloud).Run(client => { client.DeleteDirectory(m_path); return true; });
        }

        public override void Rename(string newName)
        {
            ((FtpStorage)m_cloud).Run(client => client.MoveDirectory(m_path, Parent.GetFullPath().TrimEnd('/') + "/" + newName, FtpRemoteExists.NoCheck));
        }

        protected override IEnumerable<StorageItem> LoadItems()
        {
            FtpListItem[] listing = ((FtpStorage)m_cloud).Run(client => client.GetListing(m_path));
            Array.Sort(listing, (a, b) => string.CompareOrdinal(a.Name, b.Name));
            var items = new List<StorageItem>();
            foreach (FtpListItem item in listing)
            {
                if (item.Type == FtpObjectType.Directory)
                {
                    items.Add(new FtpFolder((FtpStorage)m_cloud, item.FullName));
                }
                else if (item.Type == FtpObjectType.File)
                {
                    items.Add(new FtpFile((FtpStorage)m_cloud, item.FullName, item.Size, item.Modified));
                }
            }
            return items;
        }

        public override StorageFolder CreateFolder(string name)
        {
            string path = m_path.TrimEnd('/') + "/" + name;
            ((FtpStorage)m_cloud).Run(client => client.CreateDirectory(path));
            return new FtpFolder((FtpStorage)m_cloud, path);
        }

        public override StorageFile CreateFile(string name, Stream content, DateTime modifyDate)
        {
            string path = m_path.TrimEnd('/') + "/" + name;
            ((FtpStorage)m_cloud).Run(client => client.UploadStream(content, path, FtpRemoteExists.Overwrite));
            return new FtpFile((FtpStorage)m_cloud, path, content.CanSeek ? content.Length : -1, modifyDate);
        }
    }
}
