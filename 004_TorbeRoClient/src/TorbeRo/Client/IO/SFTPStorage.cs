using System;
using Renci.SshNet;
using TorbeRo.Client.Options;

namespace TorbeRo.Client.IO
{
    public class SFTPStorage : Cloud
    {
        private readonly SftpClient m_client;

        public SFTPStorage(SFTPSettings settings)
            : base(settings)
        {
            var server = new Uri(settings.Server.Contains("://") ? settings.Server : "sftp://" + settings.Server);
            m_client = new SftpClient(server.Host, server.Port == -1 ? 22 : server.Port, settings.UserName, settings.Password ?? string.Empty);
        }

        public override StorageFolder GetRoot()
        {
            return new SFTPFolder(this, "/");
        }

        public override StorageFolder GetFolder(string path, bool skipResolve)
        {
            var folder = new SFTPFolder(this, path);
            if (!skipResolve)
            {
                folder.GetObject();
            }
            return folder;
        }

        internal T Run<T>(Func<SftpClient, T> action)
        {
            lock (m_client)
            {
                if (!m_client.IsConnected)
                {
                    m_client.Connect();
                }
            }
            return action(m_client);
        }
    }
}
