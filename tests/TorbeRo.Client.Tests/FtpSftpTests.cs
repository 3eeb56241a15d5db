using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Authentication;
using System.Threading;
using FluentFTP.Exceptions;
using Renci.SshNet.Common;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Client.Command;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.Tests;
using Xunit;

namespace TorbeRo.Client.Tests
{
    /// <summary>
    /// FTP and SFTP accounts are an add-on of the licence, which the licence server stand-in never grants, so
    /// SettingsInstanceFactory and CloudInstanceFactory give no account for them: these tests construct the storages
    /// themselves (behind that check) and run the copies through the command queue as the cmdlets do.
    /// </summary>
    public class FtpSftpTests : IClassFixture<FtpServer>, IClassFixture<SftpServer>
    {
        private readonly FtpServer m_ftp;
        private readonly SftpServer m_sftp;
        private readonly string m_unique = Guid.NewGuid().ToString("N").Substring(0, 8);

        public FtpSftpTests(FtpServer ftp, SftpServer sftp)
        {
            m_ftp = ftp;
            m_sftp = sftp;
        }

        private (Cloud storage, StorageFolder folder, string local) Account(string kind, string password = null)
        {
            if (kind == "ftp")
            {
                var ftp = new FtpStorage(new FtpSettings { Name = kind, FtpServer = m_ftp.Server, UserName = m_ftp.User, Password = password ?? m_ftp.Password, UsePassive = true });
                return (ftp, new FtpFolder(ftp, "/"), m_ftp.Root);
            }
            var sftp = new SFTPStorage(new SFTPSettings { Name = kind, Server = m_sftp.Server, UserName = m_sftp.User, Password = password ?? m_sftp.Password });
            return (sftp, new SFTPFolder(sftp, m_sftp.Root), m_sftp.Root);
        }

        private static void Queue(CommandType type, StorageFolder source, StorageFolder destination, params StorageItem[] items)
        {
            var args = new CommandEventArgs(items.ToList(), type, source, destination, new CopyParameters());
            CommandFactory factory = destination.GetSettings() is FtpSettings ? FtpCommandFactoryHolder.GetInstance().GetCommandFactory((FtpSettings)destination.GetSettings())
                : destination.GetSettings() is SFTPSettings ? new SftpCommandHandler() : new DefaultCommandFactory();
            using (var done = new ManualResetEventSlim())
            {
                args.Queue.QueueCompleted += (sender, e) => done.Set();
                CommandManager.Instance.RunCommand(factory, args, false);
                Assert.True(done.Wait(TimeSpan.FromMinutes(1)));
            }
            Assert.All(args.Queue.GetItems(), item => Assert.True(item.Status == CommandQueue.QueueItemStatus.Success, item.Command.LastError?.ToString()));
        }

        [Theory]
        [InlineData("ftp")]
        [InlineData("sftp")]
        public void LocalFilesCopyToTheServerAndBackThroughTheQueue(string kind)
        {
            string local = Directory.CreateTempSubdirectory("torbero-" + kind).FullName;
            File.WriteAllText(Path.Combine(local, "a.txt"), "alpha");
            File.WriteAllText(Path.Combine(local, "b.txt"), "beta!");
            var disk = new FileSystem(PhysicalFileSettings.Default);
            var (storage, root, served) = Account(kind);
            StorageFolder remote = root.CreateFolder("in-" + m_unique);
            try
            {
                Queue(CommandType.Copy, disk.GetFolder(local, false), remote, disk.GetFolder(local, false).GetFiles());
                Assert.Equal("alpha", File.ReadAllText(Path.Combine(served, "in-" + m_unique, "a.txt")));
                Assert.Contains("in-" + m_unique, root.GetFolders().Select(folder => folder.GetName()));
                StorageFile[] listed = storage.GetFolder(remote.GetFullPath(), false).GetFiles();
                Assert.Equal(new[] { "a.txt:5", "b.txt:5" }, listed.Select(file => file.GetName() + ":" + file.GetSize()));

                string back = Directory.CreateDirectory(Path.Combine(local, "back")).FullName;
                Queue(CommandType.Copy, remote, disk.GetFolder(back, false), listed[0]);
                Queue(CommandType.Move, remote, disk.GetFolder(back, false), listed[1]);
                Assert.Equal("alpha", File.ReadAllText(Path.Combine(back, "a.txt")));
                Assert.Equal("beta!", File.ReadAllText(Path.Combine(back, "b.txt")));
                Assert.Equal(new[] { "a.txt" }, remote.GetFiles().Select(file => file.GetName()));
            }
            finally
            {
                remote.Delete();
                Directory.Delete(local, true);
            }
            Assert.False(Directory.Exists(Path.Combine(served, "in-" + m_unique)));
        }

        [Theory]
        [InlineData("ftp", typeof(FtpAuthenticationException), "Wrong user name or password")]
        [InlineData("sftp", typeof(SshAuthenticationException), "Permission denied (password)")]
        public void WrongPasswordIsRefusedWithTheServersError(string kind, Type refusal, string message)
        {
            Exception e = Assert.ThrowsAny<Exception>(() => Account(kind, "wrong").folder.GetCloudItems());
            Assert.IsType(refusal, e);
            Assert.Contains(message, e.Message);
        }

        [Fact]
        public void FtpWithExplicitTlsInActiveModeLogsInAnonymously()
        {
            File.WriteAllText(Path.Combine(m_ftp.Root, "public-" + m_unique + ".txt"), "open");
            var settings = new FtpSettings { Name = "anonymous", FtpServer = m_ftp.Server, UseSSL = true, UsePassive = false };
            Assert.IsType<AuthenticationException>(Assert.ThrowsAny<Exception>(() => new FtpStorage(settings).GetRoot().GetCloudItems()).GetBaseException());
            UrlEncoding.IgnoreSSLValidation = true;
            try
            {
                StorageFile file = new FtpStorage(settings).GetRoot().GetFiles("public-" + m_unique + ".txt").Single();
                using (var reader = new StreamReader(file.OpenRead()))
                {
                    Assert.Equal("open", reader.ReadToEnd());
                }
            }
            finally
            {
                UrlEncoding.IgnoreSSLValidation = false;
            }
        }
    }
}
