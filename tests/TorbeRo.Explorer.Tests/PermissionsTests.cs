using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using TorbeRo.Client.Command;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Explorer.Console.Dialogs;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Tests;
using Xunit;

namespace TorbeRo.Explorer.Tests
{
    [Collection("program runs")]
    public class PermissionsTests : ProgramFolderTests, IClassFixture<Moto>
    {
        private readonly Moto m_moto;
        private readonly string m_bucket = "acl-" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public PermissionsTests(Moto moto)
        {
            m_moto = moto;
        }

        [Fact]
        public void EditorGrantsToAllUsersAndAnEmailUserAndRemovesOne()
        {
            Put("a.txt", "hello");
            string home = NewProgramFolder(SettingsFile("7.8.0.0", S3Account()));

            Assert.Equal(new[] { "refused", "AllUsers|AuthenticatedUsers|friend@example.com" }, Run(home, GrantOnFile, m_bucket));
            Assert.Equal(new[] { "AllUsers:READ", "friend@example.com:WRITE_ACP" }, Grants("a.txt"));

            Assert.Equal(new[] { "AllUsers:Read", "friend@example.com:WriteACP" }, Run(home, RemoveEmailUser, m_bucket));
            Assert.Equal(new[] { "AllUsers:READ" }, Grants("a.txt"));
        }

        [Fact]
        public void EditorAppliesAFoldersAclToEverythingUnderIt()
        {
            Put("dir/", string.Empty);
            Put("dir/a.txt", "a");
            Put("dir/sub/b.txt", "b");
            string home = NewProgramFolder(SettingsFile("7.8.0.0", S3Account()));

            Run(home, GrantOnFolderContents, m_bucket);
            Assert.Equal(new[] { "AllUsers:READ" }, Grants("dir/a.txt"));
            Assert.Equal(new[] { "AllUsers:READ" }, Grants("dir/sub/b.txt"));
        }

        [Fact]
        public void AddressBookKeepsUsersAndTheEditorOffersThem()
        {
            Put("a.txt", "hello");
            string home = NewProgramFolder(SettingsFile("7.8.0.0", S3Account()));

            Assert.Equal(new[] { "False" }, Run(home, AddTwoAddressBookUsers));
            Assert.Contains("<DisplayName>Bob</DisplayName>", File.ReadAllText(Path.Combine(home, "TorbeRo", "TordaFen Explorer", "settings.list")));
            Assert.Equal(new[] { "Alice|Bob" }, Run(home, PickAddressBookUser, m_bucket));
            Assert.Equal(new[] { "bob@example.com:READ" }, Grants("a.txt"));
        }

        [Fact]
        public void AuditFindsTheOpenBucketAndMakesItPrivate()
        {
            Request("PUT", "/" + m_bucket, null);
            Request("PUT", "/" + m_bucket + "-closed", null);
            Request("PUT", "/" + m_bucket + "?acl", "public-read");
            string home = NewProgramFolder(SettingsFile("7.8.0.0", S3Account()));

            Assert.Equal(new[] { "False", "1", "0", "0" }, Run(home, AuditAndClose, m_bucket));
            Assert.DoesNotContain("AllUsers", Request("GET", "/" + m_bucket + "?acl", null));
        }

        [Fact]
        public void CancelStopsARunningAudit()
        {
            Request("PUT", "/" + m_bucket, null);
            Request("PUT", "/" + m_bucket + "?acl", "public-read");
            string home = NewProgramFolder(SettingsFile("7.8.0.0", S3Account()));

            Assert.Equal(new[] { "True", "False" }, Run(home, CancelAudit));
            Request("PUT", "/" + m_bucket + "?acl", "private");
        }

        [Fact]
        public void SetBucketAclCommandCopiesTheBucketAclOntoNewerObjects()
        {
            WebClient client = Client();
            client.Proxy = new WebProxy("127.0.0.1", m_moto.ProxyPort);
            string bucket = "http://" + m_bucket + ".s3.amazonaws.com/";
            client.UploadString(bucket, "PUT", string.Empty);
            client.UploadString(bucket + "old.txt", "PUT", "old");
            client.Headers["x-amz-acl"] = "public-read";
            client.UploadString(bucket + "?acl", "PUT", string.Empty);
            string home = NewProgramFolder(SettingsFile("7.8.0.0", S3Account() +
                "</SettingsCollection><Proxy><UseProxy>true</UseProxy><UseDefault>false</UseDefault><Address>127.0.0.1</Address><Port>" + m_moto.ProxyPort + "</Port></Proxy><SettingsCollection>"));
            string[] args = { "setbucketacl", m_bucket, "AKIAMOTO", Settings.Encrypt("secret") };

            Run(home, RunProgram, new object[] { args });
            Assert.Contains("AllUsers", client.DownloadString(bucket + "old.txt?acl"));
            Assert.Contains("<BucketName>" + m_bucket + "</BucketName>", File.ReadAllText(Path.Combine(home, "TorbeRo", "TordaFen Explorer", "settings.list")));

            client.Headers["x-amz-acl"] = "private";
            client.UploadString(bucket + "old.txt?acl", "PUT", string.Empty);
            Thread.Sleep(1100);
            client.UploadString(bucket + "new.txt", "PUT", "new");
            Run(home, RunProgram, new object[] { args });
            Assert.DoesNotContain("AllUsers", client.DownloadString(bucket + "old.txt?acl"));
            Assert.Contains("AllUsers", client.DownloadString(bucket + "new.txt?acl"));
        }

        private string S3Account()
        {
            return "<Settings xsi:type='S3Settings'><Name>moto</Name><AWSKey>AKIAMOTO</AWSKey><AWSSecret>" + Settings.Encrypt("secret") + "</AWSSecret><ServicePoint>" + m_moto.Endpoint + "</ServicePoint></Settings>";
        }

        private void Put(string key, string content)
        {
            if (!key.Contains("/") || key == "dir/")
                Request("PUT", "/" + m_bucket, null);
            Client().UploadString(m_moto.Endpoint + "/" + m_bucket + "/" + key, "PUT", content);
        }

        private string Request(string method, string path, string cannedAcl)
        {
            WebClient client = Client();
            if (cannedAcl != null)
                client.Headers["x-amz-acl"] = cannedAcl;
            return method == "GET" ? client.DownloadString(m_moto.Endpoint + path) : client.UploadString(m_moto.Endpoint + path, method, string.Empty);
        }

        private static WebClient Client()
        {
            var client = new WebClient();
            client.Headers["Authorization"] = "AWS AKIAMOTO:unchecked";
            return client;
        }

        private string[] Grants(string key)
        {
            XNamespace s3 = "http://s3.amazonaws.com/doc/2006-03-01/";
            return XDocument.Parse(Request("GET", "/" + m_bucket + "/" + key + "?acl", null)).Descendants(s3 + "Grant")
                .Select(grant => new[] { "URI", "EmailAddress" }.Select(name => (string)grant.Descendants(s3 + name).FirstOrDefault()).FirstOrDefault(name => name != null) + ":" + (string)grant.Element(s3 + "Permission"))
                .Where(grant => !grant.StartsWith(":")).Select(grant => grant.Replace("http://acs.amazonaws.com/groups/global/", string.Empty)).OrderBy(grant => grant).ToArray();
        }

        private static void GrantOnFile()
        {
            var lines = new List<string>();
            AclHorisontal editor = null;
            using (ExplorerForm form = Open("moto", (string)Arg(0)))
            {
                Select(form, "a.txt");
                OnDialog(dialog =>
                {
                    editor = (AclHorisontal)dialog;
                    Check(dialog, "AllUsers", "colRead");
                    OnDialog(addUser =>
                    {
                        Find(addUser, "cbUserID").Text = "   ";
                        OnDialog(box => { lines.Add("refused"); box.Close(); });
                        Click(addUser, "btnSave");
                    });
                    Click(dialog, "btnAddUser");
                    OnDialog(addUser =>
                    {
                        Find(addUser, "cbUserID").Text = "friend@example.com";
                        Click(addUser, "btnSave");
                    });
                    Click(dialog, "btnAddUser");
                    Check(dialog, "friend@example.com", "colRead");
                    Check(dialog, "friend@example.com", "colWriteAcp");
                    lines.Add(string.Join("|", Rows(dialog).Skip(1).Select(row => row.Cells[0].Value)));
                    Click(dialog, "btnOK");
                });
                Menu(form, "aclMenuItem");
            }
            WaitFor(editor.Command, 1);
            Result(lines);
        }

        private static void RemoveEmailUser()
        {
            var lines = new List<string>();
            AclHorisontal editor = null;
            using (ExplorerForm form = Open("moto", (string)Arg(0)))
            {
                Select(form, "a.txt");
                OnDialog(dialog =>
                {
                    editor = (AclHorisontal)dialog;
                    foreach (DataGridViewRow row in Rows(dialog).Skip(1))
                    {
                        lines.AddRange(new[] { "colRead", "colWrite", "colReadAcp", "colWriteAcp" }.Where(column => true.Equals(row.Cells[column].Value))
                            .Select(column => row.Cells[0].Value + ":" + row.DataGridView.Columns[column].HeaderText.Replace(" ", string.Empty)));
                    }
                    ((DataGridView)Find(dialog, "aclGrid")).ClearSelection();
                    Rows(dialog).First(row => (string)row.Cells[0].Value == "friend@example.com").Selected = true;
                    Click(dialog, "btnRemove");
                    Click(dialog, "btnOK");
                });
                Menu(form, "aclMenuItem");
            }
            WaitFor(editor.Command, 1);
            Result(lines);
        }

        private static void GrantOnFolderContents()
        {
            AclHorisontal editor = null;
            using (ExplorerForm form = Open("moto", (string)Arg(0)))
            {
                Select(form, "dir");
                OnDialog(dialog =>
                {
                    editor = (AclHorisontal)dialog;
                    Check(dialog, "AllUsers", "colRead");
                    ((CheckBox)Find(dialog, "chkApplyToChildren")).Checked = true;
                    Click(dialog, "btnOK");
                });
                Menu(form, "aclMenuItem");
            }
            WaitFor(editor.Command, 3);
            Result(new string[0]);
        }

        private static void AddTwoAddressBookUsers()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("moto"))
            {
                AddonCatalog.SetLicensed(true);
                OnDialog(book =>
                {
                    OnDialog(user =>
                    {
                        lines.Add(Find(user, "btnOK").Enabled.ToString());
                        Find(user, "textName").Text = "Alice";
                        Find(user, "textEmail").Text = "alice@example.com";
                        Click(user, "btnOK");
                    });
                    Click(book, "btnAdd");
                    OnDialog(user =>
                    {
                        Find(user, "textName").Text = "Bob";
                        Find(user, "textEmail").Text = "bob@example.com";
                        Click(user, "btnOK");
                    });
                    Click(book, "btnAdd");
                    Click(book, "btnOK");
                });
                Menu(form, "addressBookMenuItem");
            }
            Result(lines);
        }

        private static void PickAddressBookUser()
        {
            AddonCatalog.SetLicensed(true);
            var lines = new List<string>();
            AclHorisontal editor = null;
            using (ExplorerForm form = Open("moto", (string)Arg(0)))
            {
                AddonCatalog.SetLicensed(true);
                Select(form, "a.txt");
                OnDialog(dialog =>
                {
                    editor = (AclHorisontal)dialog;
                    OnDialog(addUser =>
                    {
                        var users = (ComboBox)Find(addUser, "cbUserID");
                        lines.Add(string.Join("|", users.Items.Cast<AddressBookItem>().Select(item => item.DisplayName)));
                        users.SelectedItem = users.Items.Cast<AddressBookItem>().First(item => item.DisplayName == "Bob");
                        Click(addUser, "btnSave");
                    });
                    Click(dialog, "btnAddUser");
                    Check(dialog, "bob@example.com", "colRead");
                    Click(dialog, "btnOK");
                });
                Menu(form, "aclMenuItem");
            }
            WaitFor(editor.Command, 1);
            Result(lines);
        }

        private static void AuditAndClose()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("moto"))
            {
                bool shown = false;
                OnDialog(result =>
                {
                    lines.Add(Find(result, "lblCancelled").Visible.ToString());
                    result.Close();
                    shown = true;
                });
                Menu(form, "securityAssessmentMenuItem");
                WaitFor(() => shown);

                Form window = Application.OpenForms.Cast<Form>().First(open => open.Controls.Count > 0 && open.Controls[0] is SecurityAccessment);
                var list = (ListView)Find(window, "aclList");
                ListViewItem open = list.Items.Cast<ListViewItem>().First(item => item.Text == (string)Arg(0) + "/");
                lines.Add(open.ImageIndex.ToString());
                lines.Add(list.Items.Cast<ListViewItem>().First(item => item.Text == (string)Arg(0) + "-closed/").ImageIndex.ToString());
                open.Selected = true;
                ((ToolStrip)Find(window, "toolBar")).Items["fixSelectedButton"].PerformClick();
                WaitFor(() => list.Items.Cast<ListViewItem>().First(item => item.Text == (string)Arg(0) + "/").ImageIndex == 0);
                lines.Add("0");
                window.Close();
            }
            Result(lines);
        }

        private static void CancelAudit()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("moto"))
            {
                bool shown = false;
                OnDialog(result =>
                {
                    lines.Add(Find(result, "lblCancelled").Visible.ToString());
                    lines.Add(Find(result, "lblCount").Visible.ToString());
                    result.Close();
                    shown = true;
                });
                Menu(form, "securityAssessmentMenuItem");
                Form window = Application.OpenForms.Cast<Form>().First(open => open.Controls.Count > 0 && open.Controls[0] is SecurityAccessment);
                Click(window, "btnCancel");
                WaitFor(() => shown);
                window.Close();
            }
            Result(lines);
        }

        private static void RunProgram()
        {
            typeof(OptionsFactory).Assembly.EntryPoint.Invoke(null, new[] { Arg(0) });
            Result(new string[0]);
        }

        private static ExplorerForm Open(string account, params string[] path)
        {
            OptionsFactory.Factory.ApplyOptions();
            var form = new ExplorerForm();
            form.Show();
            ((AccountComboBox)Find(form, "accountComboBox")).SelectedAccount = OptionsFactory.Factory.Instances.Find(cloud => cloud.ToString() == account);
            foreach (string name in path)
            {
                Select(form, name);
                typeof(ListView).GetMethod("OnItemActivate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Find(form, "listView"), new object[] { EventArgs.Empty });
            }
            return form;
        }

        private static void Select(ExplorerForm form, string name)
        {
            ((ListView)Find(form, "listView")).Items.Cast<ListViewItem>().First(item => item.Text == name).Selected = true;
        }

        private static void Menu(ExplorerForm form, string name)
        {
            ToolStripItem item = form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(menu => menu.DropDownItems.Cast<ToolStripItem>()).First(menuItem => menuItem.Name == name);
            ((ToolStripMenuItem)item.OwnerItem).ShowDropDown();
            item.PerformClick();
        }

        private static IEnumerable<DataGridViewRow> Rows(Form editor)
        {
            return ((DataGridView)Find(editor, "aclGrid")).Rows.Cast<DataGridViewRow>();
        }

        private static void Check(Form editor, string grantee, string column)
        {
            Rows(editor).First(row => (string)row.Cells[0].Value == grantee).Cells[column].Value = true;
        }

        private static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true)[0];
        }

        private static void Click(Form dialog, string button)
        {
            ((Button)Find(dialog, button)).PerformClick();
        }

        private static void WaitFor(CommandQueue queue, int count)
        {
            WaitFor(() => queue.GetItems().Count(item => item.Status == CommandQueue.QueueItemStatus.Success) == count);
        }

        private static void WaitFor(Func<bool> condition)
        {
            DateTime until = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                if (DateTime.Now > until)
                    throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        private static void OnDialog(Action<Form> action)
        {
            var shown = Application.OpenForms.Cast<Form>().ToList();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => !shown.Contains(form) && form.Modal);
                if (dialog == null)
                    return;

                timer.Stop();
                action(dialog);
            };
            timer.Start();
        }
    }
}
