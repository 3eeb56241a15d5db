using System;
using FluentFTP;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Client.Options;

namespace TorbeRo.Client.IO
{
    public class FtpStorage : Cloud
    {
        private readonly FtpClient m_client;

        public FtpStorage(Settings settings)
            : base(settings)
        {
            var ftp = (FtpSettings)settings;
            var server = new Uri(ftp.FtpServer.Contains("://") ? ftp.FtpServer : "ftp://" + ftp.FtpServer);
            m_client = new FtpClient(server.Host, server.Port);
            if (!string.IsNullOrEmpty(ftp.UserName))
            {
                m_client.Credentials = new System.Net.NetworkCredential(ftp.UserName, ftp.Password);
            }
            m_client.Config.DataConnectionType = ftp.UsePassive ? FtpDataConnectionType.AutoPassive : FtpDataConnectionType.AutoActive;
            m_client.Config.EncryptionMode = ftp.UseSSL ? FtpEncryptionMode.Explicit : FtpEncryptionMode.None;
            m_client.Config.SocketKeepAlive = ftp.KeepAlive;
            m_client.ValidateCertificate += (client, e) => e.Accept = e.Accept || UrlEncoding.IgnoreSSLValidation;
        }

        public override StorageFolder GetRoot()
        {
            return new FtpFolder(this, "/");
        }

        public override StorageFolder GetFolder(string path, bool skipResolve)
        {
            var folder = new FtpFolder(this, path);
            if (!skipResolve)
            {
                folder.GetObject();
            }
            return folder;
        }

        internal T Run<T>(Func<FtpClient, T> action)
        {
            lock (m_client)
            {
                if (!m_client.IsConnected)
                {
                    m_client.Connect();
                }
                return action(m_client);
            }
        }
    }
}
