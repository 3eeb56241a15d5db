using System;
using System.Collections.Generic;
using System.IO;

namespace TorbeRo.Client.IO
{
    public class FileSystemFolder : StorageFolder
    {
        private readonly string m_path;

        public FileSystemFolder(FileSystem cloud, string path)
            : base(cloud)
        {
            m_path = path.Length > 1 && Path.GetPathRoot(path) != path ? path.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) : path;
        }

        public override ObjectType ObjectType
        {
            get { return Parent == null ? ObjectType.RootFolder : ObjectType.Folder; }
        }

        public override StorageFolder Parent
        {
            get
            {
                string parent = Path.GetDirectoryName(m_path);
                return parent == null ? null : new FileSystemFolder((FileSystem)m_cloud, parent);
            }
        }

        public override string GetName()
        {
            string name = Path.GetFileName(m_path);
            return name.Length == 0 ? m_path : name;
        }

        public override string GetFullPath()
        {
            return m_path;
        }

        public override DateTime GetModifyDate()
        {
            return Directory.GetLastWriteTime(m_path);
        }

        public override bool TryGetObject()
        {
            return Directory.Exists(m_path);
        }

        public override void Delete()
        {
            Directory.Delete(m_path, true);
        }

        public override void Rename(string newName)
        {
            Directory.Move(m_path, Path.Combine(Path.GetDirectoryName(m_path), newName));
        }

        protected override IEnumerable<StorageItem> LoadItems()
        {
            var items = new List<StorageItem>();
            var infos = new DirectoryInfo(m_path).GetFileSystemInfos();
            Array.Sort(infos, (a, b) => string.CompareOrdinal(a.Name, b.Name));
            foreach (FileSystemInfo info in infos)
            {
                if (info is DirectoryInfo)
                {
                    items.Add(new FileSystemFolder((FileSystem)m_cloud, info.FullName));
                }
                else
                {
                    items.Add(new FileSystemFile((FileSystem)m_cloud, info.FullName));
                }
            }
            return items;
        }

        public override StorageFolder CreateFolder(string name)
        {
            return new FileSystemFolder((FileSystem)m_cloud, Directory.CreateDirectory(Path.Combine(m_path, name)).FullName);
        }

        public override StorageFile CreateFile(string name, Stream content, DateTime modifyDate)
        {
            string path = Path.Combine(m_path, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var stream = File.Create(path))
            {
                content.CopyTo(stream);
            }
            File.SetLastWriteTime(path, modifyDate);
            return new FileSystemFile((FileSystem)m_cloud, path);
        }
    }
}
