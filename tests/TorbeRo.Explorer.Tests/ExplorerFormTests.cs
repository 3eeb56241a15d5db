using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using TorbeRo.Client.Options;
using TorbeRo.Tests;
using TorbeRo.Explorer.Console;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Explorer.Console.Options;
using Xunit;

namespace TorbeRo.Explorer.Tests
{
    [Collection("program runs")]
    public class ExplorerFormTests : ProgramFolderTests, IClassFixture<Moto>
    {
        private const string LocalDisk = "<Settings xsi:type='PhysicalFileSettings'><Name>Local disk</Name></Settings>";

        private readonly Moto m_moto;
        private readonly string m_unique = Guid.NewGuid().ToString("N").Substring(0, 8);

        public ExplorerFormTests(Moto moto)
        {
            m_moto = moto;
        }

        [Fact]
        public void NewUserMeetsTheLicenceGate()
        {
            string home = NewProgramFolder(null);

            Assert.Equal(new[] { "SelectActivation", "False", "refused", "OK", "True" }, Run(home, StartAsNewUser));
            Assert.Equal(new[] { "no gate" }, Run(home, StartAgain));
        }

        [Fact]
        public void LocalDiskListsFoldersAndGoesBack()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0", LocalDisk));
            string storage = Directory.CreateDirectory(Path.Combine(home, "storage", "sub")).Parent.FullName;
            File.WriteAllText(Path.Combine(storage, "a.txt"), "hello");

            Assert.Equal(new[] { "..|a.txt|sub", "..", "..|a.txt|sub" }, Run(home, BrowseLocalDisk, storage));
        }

        [Fact]
        public void NewFolderRenameAndDeleteChangeTheDisk()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0", LocalDisk));
            string storage = Directory.CreateDirectory(Path.Combine(home, "storage")).FullName;

            Assert.Equal(new[] { "..|made", "..|renamed", ".." }, Run(home, ChangeLocalDisk, storage));
            Assert.Empty(Directory.GetFileSystemEntries(storage));
        }

        [Fact]
        public void EmptyOrInvalidNameIsRefused()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0", LocalDisk));
            string storage = Directory.CreateDirectory(Path.Combine(home, "storage", "kept")).Parent.FullName;

            Assert.Equal(new[] { "False", "New Folder", "Rename" }, Run(home, EnterBadNames, storage));
            Assert.Equal(new[] { Path.Combine(storage, "kept") }, Directory.GetFileSystemEntries(storage));
        }

        [Fact]
        public void AboutShowsNameVersionAndLicence()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0", LocalDisk));

            Assert.Equal(new[] { "TorbeRo Explorer Freeware", "Build 7.8.0.0", "not registered" }, Run(home, ShowAbout));
        }

        [Fact]
        public void S3AccountListsItsBucketsAndMakesOneInARegion()
        {
            new WebClient().UploadString(m_moto.Endpoint + "/listed-" + m_unique, "PUT", string.Empty);
            string home = NewProgramFolder(SettingsFile("7.8.0.0", S3Account()));

            string[] lines = Run(home, MakeBucket, "made-" + m_unique);
            Assert.Contains("listed-" + m_unique, lines[0].Split('|'));
            Assert.Contains("made-" + m_unique, lines[1].Split('|'));
            Assert.Contains(">eu-central-1<", new WebClient().DownloadString(m_moto.Endpoint + "/made-" + m_unique + "?location"));
        }

        [Fact]
        public void S3FolderRenameAndDeleteChangeTheBucket()
        {
            string bucket = m_moto.Endpoint + "/work-" + m_unique;
            new WebClient().UploadString(bucket, "PUT", string.Empty);
            new WebClient().UploadString(bucket + "/old.txt", "PUT", "hello");
            string home = NewProgramFolder(SettingsFile("7.8.0.0", S3Account()));

            Assert.Equal(new[] { "..|dir|old.txt", "..|dir|new.txt", "..|dir" }, Run(home, ChangeBucket, "work-" + m_unique));
            Assert.DoesNotContain("work-" + m_unique, new WebClient().DownloadString(m_moto.Endpoint));
        }

        [Fact]
        public void NewVaultIsMadeThroughTheProxy()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0",
                "<Settings xsi:type='AmazonGlacierSettings'><Name>vaults</Name><AWSKey>AKIAGLACIER</AWSKey><AWSSecret>" + Settings.Encrypt("secret") + "</AWSSecret></Settings>" +
                "</SettingsCollection><Proxy><UseProxy>true</UseProxy><UseDefault>false</UseDefault><Address>127.0.0.1</Address><Port>" + m_moto.ProxyPort + "</Port></Proxy><SettingsCollection>"));

            Assert.Contains("vault-" + m_unique, Run(home, MakeVault, "vault-" + m_unique)[0].Split('|'));
            var client = new WebClient { Proxy = new WebProxy("127.0.0.1", m_moto.ProxyPort) };
            Assert.Contains("\"vault-" + m_unique + "\"", client.DownloadString("http://glacier.eu-west-1.amazonaws.com/-/vaults"));
        }

        private string S3Account()
        {
            return "<Settings xsi:type='S3Settings'><Name>moto</Name><AWSKey>AKIAMOTO</AWSKey><AWSSecret>" + Settings.Encrypt("secret") + "</AWSSecret><ServicePoint>" + m_moto.Endpoint + "</ServicePoint></Settings>";
        }

        private static void StartAsNewUser()
        {
            var lines = new List<string>();
            using (Form gate = DisplayTextFormatter.GetActivationForm(out _, null))
            {
                lines.Add(gate.GetType().Name);
                lines.Add(LicenseManager2<ProductLicense>.IsEligibleToWork().ToString());
                OnDialog(dialog =>
                {
                    ((RadioButton)Find(dialog, "rbPro")).Checked = true;
                    Find(dialog, "txtEmail").Text = "user@example.com";
                    Find(dialog, "txtKey").Text = "AAAA-BBBB-CCCC";
                    OnDialog(box => box.Close());
                    Click(dialog, "btnOK");
                    lines.Add(dialog.Visible && !LicenseManager2<ProductLicense>.IsEligibleToWork() ? "refused" : "passed");
                    ((RadioButton)Find(dialog, "rbFree")).Checked = true;
                    ((CheckBox)Find(dialog, "chkDoNotRegister")).Checked = true;
                    Click(dialog, "btnOK");
                });
                lines.Add(gate.ShowDialog().ToString());
            }
            lines.Add(LicenseManager2<ProductLicense>.IsEligibleToWork().ToString());
            Result(lines);
        }

        private static void StartAgain()
        {
            Result(new[] { DisplayTextFormatter.GetActivationForm(out _, null) == null ? "no gate" : "gate" });
        }

        private static void BrowseLocalDisk()
        {
            var lines = new List<string>();
            using (ExplorerForm form = OpenFolder((string)Arg(0)))
            {
                lines.Add(Listed(form));
                Activate(form, "sub");
                lines.Add(Listed(form));
                Activate(form, "..");
                lines.Add(Listed(form));
            }
            Result(lines);
        }

        private static void ChangeLocalDisk()
        {
            string storage = (string)Arg(0);
            var lines = new List<string>();
            using (ExplorerForm form = OpenFolder(storage))
            {
                OnDialog(dialog => Enter(dialog, "txtName", "made"));
                Menu(form, "newFolderMenuItem");
                Assert.True(Directory.Exists(Path.Combine(storage, "made")));
                lines.Add(Listed(form));

                Select(form, "made");
                OnDialog(dialog => Enter(dialog, "txtOutput", "renamed"));
                Menu(form, "renameMenuItem");
                Assert.True(Directory.Exists(Path.Combine(storage, "renamed")));
                lines.Add(Listed(form));

                Select(form, "renamed");
                OnDialog(dialog => Click(dialog, "button1"));
                Menu(form, "deleteMenuItem");
                lines.Add(Listed(form));
            }
            Result(lines);
        }

        private static void EnterBadNames()
        {
            var lines = new List<string>();
            using (ExplorerForm form = OpenFolder((string)Arg(0)))
            {
                OnDialog(dialog =>
                {
                    lines.Add(Find(dialog, "btnOK").Enabled.ToString());
                    Find(dialog, "txtName").Text = "a/b";
                    OnDialog(box => { lines.Add(box.Text); box.Close(); });
                    Click(dialog, "btnOK");
                    if (dialog.Visible) Click(dialog, "btnCancel");
                });
                Menu(form, "newFolderMenuItem");

                Select(form, "kept");
                OnDialog(dialog =>
                {
                    Find(dialog, "txtOutput").Text = "x/y";
                    OnDialog(box => { lines.Add(box.Text); box.Close(); });
                    Click(dialog, "btnOk");
                    if (dialog.Visible) Click(dialog, "btnCancel");
                });
                Menu(form, "renameMenuItem");
            }
            Result(lines);
        }

        private static void ShowAbout()
        {
            var lines = new List<string>();
            using (ExplorerForm form = OpenFolder(null))
            {
                OnDialog(dialog =>
                {
                    lines.AddRange(new[] { "labelPackageName", "BuildLabel", "lblRegisteredTo" }.Select(name => Find(dialog, name).Text));
                    dialog.Close();
                });
                Menu(form, "aboutMenuItem");
            }
            Result(lines);
        }

        private static void MakeBucket()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("moto"))
            {
                lines.Add(Listed(form));
                OnDialog(dialog =>
                {
                    var regions = (ComboBox)Find(dialog, "cbxBucketLocation");
                    regions.SelectedItem = regions.Items.Cast<AccountItem2>().First(item => item.Owner.GetCode() == "eu-central-1");
                    Enter(dialog, "txtName", (string)Arg(0));
                });
                Menu(form, "newBucketMenuItem");
                lines.Add(Listed(form));
            }
            Result(lines);
        }

        private static void ChangeBucket()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("moto", (string)Arg(0)))
            {
                OnDialog(dialog => Enter(dialog, "txtName", "dir"));
                Menu(form, "newFolderMenuItem");
                lines.Add(Listed(form));

                Select(form, "old.txt");
                OnDialog(dialog => Enter(dialog, "txtOutput", "new.txt"));
                Menu(form, "renameMenuItem");
                lines.Add(Listed(form));

                Select(form, "new.txt");
                OnDialog(dialog => Click(dialog, "button1"));
                Menu(form, "deleteMenuItem");
                lines.Add(Listed(form));

                Activate(form, "..");
                Select(form, (string)Arg(0));
                OnDialog(dialog => Click(dialog, "button1"));
                Menu(form, "deleteMenuItem");
            }
            Result(lines);
        }

        private static void MakeVault()
        {
            using (ExplorerForm form = Open("vaults"))
            {
                OnDialog(dialog =>
                {
                    var regions = (ComboBox)Find(dialog, "cbxBucketLocation");
                    regions.SelectedItem = regions.Items.Cast<LocationItem>().First(item => item.ToString() == "eu-west-1");
                    Enter(dialog, "txtName", (string)Arg(0));
                });
                Menu(form, "newVaultMenuItem");
                Result(new[] { Listed(form) });
            }
        }

        internal static ExplorerForm OpenFolder(string path)
        {
            return Open("Local disk", path == null ? new string[0] : path.Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries));
        }

        internal static ExplorerForm Open(string account, params string[] path)
        {
            OptionsFactory.Factory.ApplyOptions();
            var form = new ExplorerForm();
            form.Show();
            ((AccountComboBox)Find(form, "accountComboBox")).SelectedAccount = OptionsFactory.Factory.Instances.Find(cloud => cloud.ToString() == account);
            foreach (string name in path)
            {
                Activate(form, name);
            }
            return form;
        }

        internal static string Listed(ExplorerForm form)
        {
            return string.Join("|", ((ListView)Find(form, "listView")).Items.Cast<ListViewItem>().Select(item => item.Text));
        }

        internal static void Select(ExplorerForm form, string name)
        {
            ((ListView)Find(form, "listView")).Items.Cast<ListViewItem>().First(item => item.Text == name).Selected = true;
        }

        internal static void Activate(ExplorerForm form, string name)
        {
            Select(form, name);
            typeof(ListView).GetMethod("OnItemActivate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Find(form, "listView"), new object[] { EventArgs.Empty });
        }

        internal static void Menu(ExplorerForm form, string name)
        {
            form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(menu => menu.DropDownItems.Cast<ToolStripItem>()).First(item => item.Name == name).PerformClick();
        }

        internal static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true)[0];
        }

        internal static void Click(Form dialog, string button)
        {
            ((Button)Find(dialog, button)).PerformClick();
        }

        internal static void Enter(Form dialog, string textBox, string text)
        {
            Find(dialog, textBox).Text = text;
            Click(dialog, dialog.AcceptButton == null ? "btnOK" : ((Control)dialog.AcceptButton).Name);
        }

        internal static void OnDialog(Action<Form> action)
        {
            var shown = Application.OpenForms.Cast<Form>().ToList();
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => !shown.Contains(form) && !(form is TorbeRo.Shared.Dialogs.CancelableWaitForm));
                if (dialog == null)
                    return;

                timer.Stop();
                action(dialog);
            };
            timer.Start();
        }
    }
}
