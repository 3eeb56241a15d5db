using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using TorbeRo.Client.Command;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Explorer.Console.Dialogs;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Tests;
using Xunit;
using static TorbeRo.Explorer.Tests.ExplorerFormTests;

namespace TorbeRo.Explorer.Tests
{
    [Collection("program runs")]
    public class SwiftTests : ProgramFolderTests, IClassFixture<SwiftServer>
    {
        private const string KeystoneV2 = "<AuthEndpoint>{0}/v2.0</AuthEndpoint><AuthType>KeyStone</AuthType><Tenant>demo</Tenant>";

        private readonly SwiftServer m_swift;
        private readonly string m_unique = Guid.NewGuid().ToString("N").Substring(0, 8);

        public SwiftTests(SwiftServer swift)
        {
            m_swift = swift;
        }

        [Theory]
        [InlineData("<AuthEndpoint>{0}/auth/v1.0</AuthEndpoint><AuthType>Legacy</AuthType>")]
        [InlineData("<AuthEndpoint>{0}/v2.0</AuthEndpoint><AuthType>KeyStone</AuthType><Tenant>{1}</Tenant><TenantType>Id</TenantType>")]
        [InlineData("<AuthEndpoint>{0}/v3</AuthEndpoint><AuthType>KeyStone3</AuthType><UseScope>true</UseScope><Domain>Default</Domain><Project>demo</Project>")]
        public void SignsInAsTheSettingsSayAndListsTheContainers(string auth)
        {
            m_swift.Client(true).UploadString(m_swift.Storage + "/signin-" + m_unique, "PUT", string.Empty);
            string tenantId = m_swift.Storage.Substring(m_swift.Storage.LastIndexOf("AUTH_") + 5);
            string home = NewProgramFolder(SettingsFile("7.8.0.0", Account("OpenStackSettings", "secret", string.Format(auth, m_swift.Url(string.Empty), tenantId))));

            Assert.Contains("signin-" + m_unique, Run(home, ListAccount)[0].Split('|'));
        }

        [Fact]
        public void WrongApiKeyIsRefusedWithTheServiceError()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0", "<Settings xsi:type='PhysicalFileSettings'><Name>Local disk</Name></Settings>" + Account("OpenStackSettings", "wrong", KeystoneV2)));

            Assert.Equal(new[] { "The request you have made requires authentication. (401 Unauthorized)", string.Empty }, Run(home, SignInRefused));
        }

        [Fact]
        public void FoldersAndObjectsAreBrowsedMadeRenamedAndDeleted()
        {
            string container = m_swift.Storage + "/work-" + m_unique;
            WebClient client = m_swift.Client(true);
            client.UploadString(container, "PUT", string.Empty);
            client.UploadString(container + "/dir/a.txt", "PUT", "a");
            client.UploadString(container + "/old.txt", "PUT", "old");
            string home = NewProgramFolder(SettingsFile("7.8.0.0", Account("OpenStackSettings", "secret", KeystoneV2)));

            Assert.Equal(new[] { "..|dir|old.txt", "..|dir|made|old.txt", "..|dir|made|new.txt", "..|a.txt", ".." }, Run(home, ChangeContainer, "work-" + m_unique));
            Assert.Equal("made/\nnew.txt\n", client.DownloadString(container));
            Assert.Equal("old", client.DownloadString(container + "/new.txt"));
        }

        [Fact]
        public void NewContainerIsMadeInTheRegionChosenFromTheCatalogue()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0", Account("OpenStackSettings", "secret", "<AuthEndpoint>" + m_swift.Url("/v3") + "</AuthEndpoint><AuthType>KeyStone3</AuthType>")));

            string[] lines = Run(home, MakeContainer, "region-" + m_unique, "RegionTwo");
            Assert.Equal("NewOpenStackContainerInRegion", lines[0]);
            Assert.Contains("region-" + m_unique, lines[1].Split('|'));
            Assert.Contains("region-" + m_unique, m_swift.Client(true).DownloadString(m_swift.Storage.Replace("/RegionOne/", "/RegionTwo/")));
            Assert.DoesNotContain("region-" + m_unique, m_swift.Client(true).DownloadString(m_swift.Storage));
        }

        [Fact]
        public void OracleArchiveContainerIsMadeWithItsStorageClass()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0", Account("OracleCloudSettings", "secret", "<AuthEndpoint>" + m_swift.Url("/auth/v1.0") + "</AuthEndpoint><AuthType>Legacy</AuthType>")));

            Assert.Equal("NewOpenStackContainerInArchive", Run(home, MakeContainer, "archive-" + m_unique, "Archive")[0]);
            WebClient client = m_swift.Client(true);
            client.DownloadString(m_swift.Storage + "/archive-" + m_unique);
            Assert.Equal("Archive", client.ResponseHeaders["X-Storage-Class"]);
        }

        [Fact]
        public void PublicContainerIsReadWithoutATokenUntilMadePrivate()
        {
            string container = m_swift.Storage + "/shared-" + m_unique;
            m_swift.Client(true).UploadString(container, "PUT", string.Empty);
            m_swift.Client(true).UploadString(container + "/a.txt", "PUT", "hello");
            string home = NewProgramFolder(SettingsFile("7.8.0.0", Account("OpenStackSettings", "secret", KeystoneV2)));

            Assert.Equal(new[] { "False" }, Run(home, SetPublic, "shared-" + m_unique, true));
            Assert.Equal("hello", m_swift.Client(false).DownloadString(container + "/a.txt"));
            Assert.Equal(new[] { "True" }, Run(home, SetPublic, "shared-" + m_unique, false));
            Assert.Equal(HttpStatusCode.Unauthorized, StatusOf(() => m_swift.Client(false).DownloadString(container + "/a.txt")));
        }

        [Fact]
        public void TemporaryUrlKeySignsObjectUrlsThatNeedNoToken()
        {
            string container = m_swift.Storage + "/temp-" + m_unique;
            m_swift.Client(true).UploadString(container, "PUT", string.Empty);
            m_swift.Client(true).UploadString(container + "/a.txt", "PUT", "hello");
            string home = NewProgramFolder(SettingsFile("7.8.0.0", Account("OpenStackSettings", "secret", KeystoneV2)));

            string[] lines = Run(home, SetTemporaryUrlKey, "temp-" + m_unique, "key-" + m_unique);
            Assert.Equal("key-" + m_unique, lines[1]);
            Assert.Equal("hello", m_swift.Client(false).DownloadString(lines[2]));
            Assert.Equal(HttpStatusCode.Unauthorized, StatusOf(() => m_swift.Client(false).DownloadString(lines[2].Replace("temp_url_expires=", "temp_url_expires=1"))));
        }

        [Fact]
        public void CopyThroughTheQueueGoesToTheContainerAndBack()
        {
            string local = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "swift-copy-" + m_unique)).FullName;
            Directory.CreateDirectory(Path.Combine(local, "back"));
            File.WriteAllText(Path.Combine(local, "a.txt"), "aye");
            File.WriteAllText(Path.Combine(local, "b.txt"), "bee");
            m_swift.Client(true).UploadString(m_swift.Storage + "/copy-" + m_unique, "PUT", string.Empty);
            var disk = new FileSystem(new PhysicalFileSettings());
            var swift = new ContainerSource(new OpenStackSettings { Name = "swift", UserName = "demo", ApiKey = "secret", AuthEndpoint = m_swift.Url("/v2.0"), AuthType = OpenStackSettings.AuthTypes.KeyStone, Tenant = "demo" });
            try
            {
                StorageFolder container = swift.GetFolder("copy-" + m_unique, false);
                Copy(disk.GetFolder(local, false).GetFiles(), container);
                Assert.Equal("a.txt\nb.txt\n", m_swift.Client(true).DownloadString(m_swift.Storage + "/copy-" + m_unique));

                Copy(container.GetFiles("b.txt"), disk.GetFolder(Path.Combine(local, "back"), false));
                Assert.Equal("bee", File.ReadAllText(Path.Combine(local, "back", "b.txt")));
            }
            finally
            {
                Directory.Delete(local, true);
            }
        }

        private string Account(string type, string key, string auth)
        {
            return "<Settings xsi:type='" + type + "'><Name>swift</Name><UserName>demo</UserName><ApiKey>" + Settings.Encrypt(key) + "</ApiKey>" + string.Format(auth, m_swift.Url(string.Empty)) + "</Settings>";
        }

        private static HttpStatusCode StatusOf(Action request)
        {
            return ((HttpWebResponse)Assert.Throws<WebException>(request).Response).StatusCode;
        }

        private static void Copy(StorageFile[] files, StorageFolder destination)
        {
            var args = new CommandEventArgs(new List<StorageItem>(files), CommandType.Copy, files[0].Parent, destination, null);
            var done = new ManualResetEvent(false);
            args.Queue.QueueCompleted += delegate { done.Set(); };
            CommandManager.Instance.RunCommand(new DefaultCommandFactory(), args, false);
            Assert.True(done.WaitOne(30000));
            Assert.Equal(files.Length, args.Queue.SuccessCount);
        }

        private static void ListAccount()
        {
            using (ExplorerForm form = Open("swift"))
            {
                Result(new[] { Listed(form) });
            }
        }

        private static void SignInRefused()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("Local disk"))
            {
                OnDialog(dialog => { lines.Add(Find(dialog, "lblMessage").Text); dialog.Close(); });
                ((AccountComboBox)Find(form, "accountComboBox")).SelectedAccount = OptionsFactory.Factory.Instances.Find(cloud => cloud.ToString() == "swift");
                lines.Add(Listed(form));
            }
            Result(lines);
        }

        private static void ChangeContainer()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("swift", (string)Arg(0)))
            {
                lines.Add(Listed(form));
                OnDialog(dialog => Enter(dialog, "txtName", "made"));
                Menu(form, "newFolderMenuItem");
                lines.Add(Listed(form));

                Select(form, "old.txt");
                OnDialog(dialog => Enter(dialog, "txtOutput", "new.txt"));
                Menu(form, "renameMenuItem");
                lines.Add(Listed(form));

                Activate(form, "dir");
                lines.Add(Listed(form));
                Select(form, "a.txt");
                OnDialog(dialog => Click(dialog, "button1"));
                Menu(form, "deleteMenuItem");
                lines.Add(Listed(form));
            }
            Result(lines);
        }

        private static void MakeContainer()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("swift"))
            {
                OnDialog(dialog =>
                {
                    lines.Add(dialog.GetType().Name);
                    var choice = (ComboBox)(dialog.Controls.Find("comboBoxRegions", true).FirstOrDefault() ?? Find(dialog, "cmbContainerType"));
                    choice.SelectedItem = choice.Items.Cast<object>().First(item => item.ToString() == (string)Arg(1));
                    Enter(dialog, "txtName", (string)Arg(0));
                });
                Menu(form, "newContainerMenuItem");
                lines.Add(Listed(form));
            }
            Result(lines);
        }

        private static void SetPublic()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("swift"))
            {
                Select(form, (string)Arg(0));
                OnDialog(dialog =>
                {
                    while (!Find(dialog, "btnOK").Enabled)
                    {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                    lines.Add(((RadioButton)Find(dialog, "rdbPublic")).Checked.ToString());
                    ((RadioButton)Find(dialog, (bool)Arg(1) ? "rdbPublic" : "rdbPrivate")).Checked = true;
                    Click(dialog, "btnOK");
                });
                Menu(form, "publicPrivateMenuItem");
            }
            Result(lines);
        }

        private static void SetTemporaryUrlKey()
        {
            var lines = new List<string>();
            OptionsFactory.Factory.ApplyOptions();
            Settings settings = OptionsFactory.Factory.Instances.Find(cloud => cloud.ToString() == "swift").GetSettings();
            for (int i = 0; i < 2; i++)
            {
                using (var temporaryURLKey = new EditTemporaryURLKey())
                {
                    temporaryURLKey.Init((ContainerSource)SettingsInstanceFactory.Create(settings));
                    OnDialog(dialog =>
                    {
                        lines.Add(Find(dialog, "txtKey").Text);
                        Enter(dialog, "txtKey", (string)Arg(1));
                    });
                    temporaryURLKey.ShowDialog();
                }
            }
            using (ExplorerForm form = Open("swift", (string)Arg(0)))
            {
                var file = (IWebItem)((ListView)Find(form, "listView")).Items.Cast<ListViewItem>().First(item => item.Text == "a.txt").Tag;
                lines.Add(file.GetUrl(UrlType.HTTP, null, DateTime.Now.AddHours(1), false, false));
            }
            Result(lines);
        }
    }
}
