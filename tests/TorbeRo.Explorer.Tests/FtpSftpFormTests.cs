using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Tests;
using Xunit;
using static TorbeRo.Explorer.Tests.ExplorerFormTests;

namespace TorbeRo.Explorer.Tests
{
    /// <summary>
    /// FTP and SFTP accounts are an add-on of the licence, which the licence server stand-in never grants: the program
    /// refuses them. The browsing tests go behind that check: in the program run they construct the account from its
    /// stored settings and put it into the account list the main window loads.
    /// </summary>
    [Collection("program runs")]
    public class FtpSftpFormTests : ProgramFolderTests, IClassFixture<FtpServer>, IClassFixture<SftpServer>
    {
        private readonly FtpServer m_ftp;
        private readonly SftpServer m_sftp;
        private readonly string m_unique = Guid.NewGuid().ToString("N").Substring(0, 8);

        public FtpSftpFormTests(FtpServer ftp, SftpServer sftp)
        {
            m_ftp = ftp;
            m_sftp = sftp;
        }

        private string FtpAccount()
        {
            return "<Settings xsi:type='FtpSettings'><Name>ftp</Name><FtpServer>" + m_ftp.Server + "</FtpServer><UserName>" + m_ftp.User +
                "</UserName><Password>" + Settings.Encrypt(m_ftp.Password) + "</Password><UsePassive>true</UsePassive></Settings>";
        }

        [Fact]
        public void FtpAccountIsRefusedAsAnAddOnTheLicenceLacks()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0", "<Settings xsi:type='PhysicalFileSettings'><Name>Local disk</Name></Settings>" + FtpAccount()));

            Assert.Equal(new[] { "False", "My Computer|Local disk" }, Run(home, ListAccounts));
        }

        [Theory]
        [InlineData("ftp")]
        [InlineData("sftp")]
        public void FolderIsMadeRenamedAndDeletedOnTheServer(string kind)
        {
            string account = kind == "ftp" ? FtpAccount() :
                "<Settings xsi:type='SFTPSettings'><Name>sftp</Name><Server>" + m_sftp.Server + "</Server><UserName>" + m_sftp.User +
                "</UserName><Password>" + Settings.Encrypt(m_sftp.Password) + "</Password></Settings>";
            string served = kind == "ftp" ? m_ftp.Root : m_sftp.Root;
            File.WriteAllText(Path.Combine(served, "seen-" + m_unique + ".txt"), "seen");
            string home = NewProgramFolder(SettingsFile("7.8.0.0", account));

            string[] lines = Run(home, ChangeServer, kind, kind == "ftp" ? "/" : served, m_unique);
            string up = kind == "ftp" ? string.Empty : "..|";
            Assert.Equal(new[] { up + "seen-{0}.txt", up + "made-{0}|seen-{0}.txt", up + "renamed-{0}|seen-{0}.txt", up + "seen-{0}.txt" }.Select(line => string.Format(line, m_unique)), lines);
            Assert.Equal(new[] { "seen-" + m_unique + ".txt" }, Directory.GetFileSystemEntries(served).Select(Path.GetFileName));
            File.Delete(Path.Combine(served, "seen-" + m_unique + ".txt"));
        }

        private static void ListAccounts()
        {
            OptionsFactory.Factory.ApplyOptions();
            Settings ftp = OptionsFactory.Factory.Serializer.SettingsCollection.Cast<Settings>().Single(settings => settings is FtpSettings);
            using (var form = new ExplorerForm())
            {
                Result(new[]
                {
                    (SettingsInstanceFactory.Create(ftp) != null).ToString(),
                    string.Join("|", ((ComboBox)Find(form, "cbxCloudAccounts")).Items.Cast<object>().Skip(1))
                });
            }
        }

        private static void ChangeServer()
        {
            string kind = (string)Arg(0), unique = (string)Arg(2);
            OptionsFactory.Factory.ApplyOptions();
            Settings settings = OptionsFactory.Factory.Serializer.SettingsCollection.Cast<Settings>().Single();
            OptionsFactory.Factory.Instances.Add(kind == "ftp" ? (Cloud)new FtpStorage(settings) : new SFTPStorage((SFTPSettings)settings));
            var lines = new System.Collections.Generic.List<string>();
            using (ExplorerForm form = Open(kind, ((string)Arg(1)).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries)))
            {
                lines.Add(Listed(form));
                OnDialog(dialog => Enter(dialog, "txtName", "made-" + unique));
                Menu(form, "newFolderMenuItem");
                lines.Add(Listed(form));

                Select(form, "made-" + unique);
                OnDialog(dialog => Enter(dialog, "txtOutput", "renamed-" + unique));
                Menu(form, "renameMenuItem");
                lines.Add(Listed(form));

                Select(form, "renamed-" + unique);
                OnDialog(dialog => Click(dialog, "button1"));
                Menu(form, "deleteMenuItem");
                lines.Add(Listed(form));
            }
            Result(lines);
        }
    }
}
