using System;
using System.IO;

namespace TorbeRo.Client.IO
{
    public class FileSystemFile : StorageFile
    {
        private readonly string m_path;

        public FileSystemFile(FileSystem cloud, string path)
            : base(cloud)
        {
            m_path = path;
        }

        public override ObjectType ObjectType
        {
            get { return ObjectType.File; }
        }

        public override StorageFolder Parent
        {
            get { return new FileSystemFolder((FileSystem)m_cloud, Path.GetDirectoryName(m_path)); }
        }

        public override string GetName()
        {
            return Path.GetFileName(m_path);
        }

        public override string GetFullPath()
        {
            return m_path;
        }

        public override DateTime GetModifyDate()
        {
            return File.GetLastWriteTime(m_path);
        }

        public override bool TryGetObject()
        {
            return File.Exists(m_path);
        }

        public override void Delete()
        {
            File.Delete(m_path);
        }

        public override void Rename(string newName)
        {
            File.Move(m_path, Path.Combine(Path.GetDirectoryName(m_path), newName));
        }

        public override long GetSize()
        {
            return new FileInfo(m_path).Length;
        }

        public override Stream OpenRead()
        {
            return File.OpenRead(m_path);
        }
    }
}
