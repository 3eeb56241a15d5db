using System;
using System.IO;
using FluentFTP;

namespace TorbeRo.Client.IO
{
    public class FtpFile : StorageFile
    {
        private readonly string m_path;
        private readonly long m_size;
        private readonly DateTime m_modified;

        public FtpFile(FtpStorage cloud, string path, long size, DateTime modified)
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
            get { return new FtpFolder((FtpStorage)m_cloud, m_path.Substring(0, Math.Max(1, m_path.LastIndexOf('/')))); }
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
            return ((FtpStorage)m_cloud).Run(client => client.FileExists(m_path));
        }

        public override void Delete()
        {
            ((FtpStorage)m_cloud).Run(client => { client.DeleteFile(m_path); return true; });
        }

        public override void Rename(string newName)
        {
            ((FtpStorage)m_cloud).Run(client => client.MoveFile(m_path, Parent.GetFullPath().TrimEnd('/') + "/" + newName, FtpRemoteExists.NoCheck));
        }

        public override long GetSize()
        {
            return m_size;
        }

        public override Stream OpenRead()
        {
            var stream = new FileStream(Path.GetTempFileName(), FileMode.Open, FileAccess.ReadWrite, FileShare.None, 4096, FileOptions.DeleteOnClose);
            try
            {
                ((FtpStorage)m_cloud).Run(client => client.DownloadStream(stream, m_path));
            }
            catch
            {
                stream.Dispose();
                throw;
            }
            stream.Position = 0;
            return stream;
        }
    }
}
