using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TorbeRo.Client.Command;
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
    public class TwoPaneTests : ProgramFolderTests, IClassFixture<Moto>
    {
        private const string LocalDisk = "<Settings xsi:type='PhysicalFileSettings'><Name>Local disk</Name></Settings>";

        private readonly Moto m_moto;
        private readonly string m_bucket = "pane-" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public TwoPaneTests(Moto moto)
        {
            m_moto = moto;
        }

        [Fact]
        public void PanesKeepTheirFoldersInTabsThatAreSavedAndRestored()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0", LocalDisk));
            string left = Folder(home, "left", "a.txt", "sub/s.txt");
            string right = Folder(home, "right", "r.txt");

            Assert.Equal(new[] { "..|a.txt|sub", "..|r.txt", right, "..|s.txt", "..|a.txt|sub", "..|s.txt", "2" }, Run(home, UseTabs, left, right));
            Assert.Equal(new[] { "2", "..|a.txt|sub", "..|r.txt", "sub", "..|s.txt", "1" }, Run(home, ReopenTabs));
        }

        [Fact]
        public void CopyPutsFilesAndAFolderIntoTheBucket()
        {
            Put(m_bucket, null);
            string home = NewProgramFolder(SettingsFile("7.8.0.0", LocalDisk + S3Account()));
            string left = Folder(home, "left", "a.txt", "b.txt", "c.txt", "sub/s.txt");

            Assert.Equal(new[] { "..|a.txt|b.txt|c.txt|sub", "5 of 5, 0 errors" }, Run(home, CopyToBucket, left, m_bucket));
            string listing = new WebClient().DownloadString(m_moto.Endpoint + "/" + m_bucket);
            Assert.All(new[] { "a.txt", "b.txt", "c.txt", "sub/s.txt" }, key => Assert.Contains("<Key>" + key + "</Key>", listing));
        }

        [Fact]
        public void MoveTakesAFileFromTheBucketToTheDisk()
        {
            Put(m_bucket, null);
            Put(m_bucket + "/remote.txt", "remote");
            string home = NewProgramFolder(SettingsFile("7.8.0.0", LocalDisk + S3Account()));
            string left = Folder(home, "left");

            Assert.Equal(new[] { "..|remote.txt", "..", "1 of 1, 0 errors" }, Run(home, MoveFromBucket, left, m_bucket));
            Assert.Equal("remote", File.ReadAllText(Path.Combine(left, "remote.txt")));
            Assert.DoesNotContain("remote.txt", new WebClient().DownloadString(m_moto.Endpoint + "/" + m_bucket));
        }

        [Theory]
        [InlineData("AlwaysSkip", null, "old", "0 of 1, 0 errors")]
        [InlineData("AlwaysOverwrite", null, "a.txt", "1 of 1, 0 errors")]
        [InlineData("AskAlways", "No", "old", "0 of 1, 0 errors")]
        [InlineData("AskAlways", "Yes", "a.txt", "1 of 1, 0 errors")]
        public void ExistingFileFollowsTheOverwriteRule(string rule, string answer, string content, string status)
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0", LocalDisk + "</SettingsCollection><CopyMoveOptions><OverwriteAction>" + rule + "</OverwriteAction></CopyMoveOptions><SettingsCollection>"));
            string left = Folder(home, "left", "a.txt");
            string right = Folder(home, "right", "a.txt");
            File.WriteAllText(Path.Combine(right, "a.txt"), "old");

            Assert.Equal(new[] { status }, Run(home, CopyOntoExisting, left, right, answer));
            Assert.Equal(content, File.ReadAllText(Path.Combine(right, "a.txt")));
        }

        [Fact]
        public void CopyIntoAFolderThatIsGoneShowsItsErrorInTheQueue()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0", LocalDisk));
            string left = Folder(home, "left", "a.txt");
            string right = Folder(home, "right", "gone/x.txt");

            string[] lines = Run(home, CopyIntoRemovedFolder, left, right);
            Assert.Equal("0 of 1, 1 errors", lines[0]);
            Assert.Equal("Copy|" + Path.Combine(left, "a.txt") + "|" + Path.Combine(right, "gone") + "|Fail", lines[1]);
            Assert.Contains("gone", lines[2]);
            Assert.Equal(lines[2], lines[3]);
        }

        [Fact]
        public void QueueLeftOnCloseIsOfferedAtTheNextStart()
        {
            Put(m_bucket, null);
            string home = NewProgramFolder(SettingsFile("7.8.0.0", LocalDisk + S3Account()));
            string left = Folder(home, "left", Enumerable.Range(0, 30).Select(i => "f" + i + ".txt").ToArray());

            Assert.Equal(new[] { "saved" }, Run(home, CloseWhileCopying, left, m_bucket));
            Assert.True(File.Exists(Path.Combine(home, "TorbeRo", "TordaFen Explorer", "queue2.list")));
            string[] lines = Run(home, ResumeQueue);
            Assert.Equal(new[] { "MessageBoxForm", "0 errors" }, lines);
            string listing = new WebClient().DownloadString(m_moto.Endpoint + "/" + m_bucket);
            Assert.All(Enumerable.Range(0, 30), i => Assert.Contains("<Key>f" + i + ".txt</Key>", listing));
            Assert.False(File.Exists(Path.Combine(home, "TorbeRo", "TordaFen Explorer", "queue2.list")));
        }

        [Fact]
        public void OldQueueFileIsUpgradedAndRun()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0", LocalDisk));
            string left = Folder(home, "left", "a.txt", "b.txt");
            string right = Folder(home, "right");
            File.WriteAllText(Path.Combine(home, "TorbeRo", "TordaFen Explorer", "queue.list"),
                "<?xml version='1.0'?><QueueSerializer><Queues><Queue><Commands>" +
                SavedCommand("Copy", left, "a.txt", right) + SavedCommand("Move", left, "b.txt", right) +
                "</Commands></Queue></Queues></QueueSerializer>");

            Assert.Equal(new[] { "2 of 2, 0 errors" }, Run(home, UpgradeQueue));
            Assert.Equal(new[] { "a.txt", "b.txt" }, Directory.GetFiles(right).Select(Path.GetFileName).OrderBy(name => name));
            Assert.Equal(new[] { "a.txt" }, Directory.GetFiles(left).Select(Path.GetFileName));
        }

        [Fact]
        public void FavoriteIsAddedOrganizedAndOpened()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0", LocalDisk));
            string left = Folder(home, "left", "sub/s.txt");

            Assert.Equal(new[] { "sub", "..|s.txt", "sub|Local disk|" + Path.Combine(left, "sub"), "0" }, Run(home, UseFavorites, left));
        }

        [Fact]
        public void SyncPairIsAddedAndRunThroughTheQueue()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0", LocalDisk));
            string left = Folder(home, "left", "a.txt", "sub/s.txt");
            string right = Folder(home, "right", "old.txt");

            Assert.Equal(new[] { "pair", "..|a.txt|sub" }, Run(home, SyncPair, left, right));
            Assert.True(File.Exists(Path.Combine(right, "sub", "s.txt")));
            Assert.False(File.Exists(Path.Combine(right, "old.txt")));
            Assert.Contains("<Name>pair</Name>", File.ReadAllText(Path.Combine(home, "TorbeRo", "TordaFen Explorer", "sync.list")));
        }

        [Fact]
        public void ConnectingWaitsAndCancelStopsIt()
        {
            int silent = Moto.FreePort();
            string home = NewProgramFolder(SettingsFile("7.8.0.0", "<Settings xsi:type='S3Settings'><Name>silent</Name><AWSKey>AKIAMOTO</AWSKey><AWSSecret>" + Settings.Encrypt("secret") + "</AWSSecret><ServicePoint>http://127.0.0.1:" + silent + "</ServicePoint></Settings>" + S3Account()));

            Assert.Equal(new[] { "CancelableWaitForm", "", "0", "AttemptToConnect", "Connection succeeded.", "AttemptToConnect", "closed" }, Run(home, ConnectAndCancel, silent));
        }

        private static void UseTabs()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("Local disk", Parts(Arg(0))))
            {
                OpenRight(form, "Local disk", Parts(Arg(1)));
                lines.Add(Listed(form));
                lines.Add(Listed(form, "rightListView"));
                Find(form, "rightListView").Focus();
                lines.Add(form.CurrentFolder.GetFullPath());
                Find(form, "listView").Focus();

                Tab(form, "newTabItem").PerformClick();
                Activate(form, "sub");
                lines.Add(Listed(form));
                PathTabs(form)[0].PerformClick();
                lines.Add(Listed(form));

                Tab(form, "newTabItem").PerformClick();
                typeof(ExplorerForm).GetMethod("CloseTab", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { PathTabs(form)[2] });
                lines.Add(Listed(form));
                lines.Add(PathTabs(form).Count.ToString());
                form.Close();
            }
            Result(lines);
        }

        private static void ReopenTabs()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open(null))
            {
                lines.Add(PathTabs(form).Count.ToString());
                lines.Add(Listed(form));
                lines.Add(Listed(form, "rightListView"));
                lines.Add(Path.GetFileName(PathTabs(form)[1].TooltipPrefix.TrimEnd('/')));
                PathTabs(form)[1].PerformClick();
                lines.Add(Listed(form));
                lines.Add(PathTabs(form).IndexOf(PathTabs(form).Single(tab => tab.Checked)).ToString());
            }
            Result(lines);
        }

        private static void CopyToBucket()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("Local disk", Parts(Arg(0))))
            {
                OpenRight(form, "moto", (string)Arg(1));
                lines.Add(Listed(form));
                foreach (ListViewItem item in ((ListView)Find(form, "listView")).Items)
                {
                    item.Selected = item.Text != "..";
                }
                OnDialog(dialog => Click(dialog, "button1"));
                Menu(form, "copyMenuItem");
                WaitForQueue();
                lines.Add(Status(form));
            }
            Result(lines);
        }

        private static void MoveFromBucket()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("Local disk", Parts(Arg(0))))
            {
                OpenRight(form, "moto", (string)Arg(1));
                Find(form, "rightListView").Focus();
                lines.Add(Listed(form, "rightListView"));
                Select(form, "remote.txt", "rightListView");
                OnDialog(dialog => Click(dialog, "button1"));
                Menu(form, "moveMenuItem");
                WaitForQueue();
                lines.Add(Listed(form, "rightListView"));
                lines.Add(Status(form));
            }
            Result(lines);
        }

        private static void CopyOntoExisting()
        {
            using (ExplorerForm form = Open("Local disk", Parts(Arg(0))))
            {
                OpenRight(form, "Local disk", Parts(Arg(1)));
                Select(form, "a.txt");
                OnDialog(dialog =>
                {
                    Click(dialog, "button1");
                    if (Arg(2) != null)
                        OnDialog(ask => Click(ask, (string)Arg(2) == "Yes" ? "button1" : "button2"));
                });
                Menu(form, "copyMenuItem");
                WaitForQueue();
                Result(new[] { Status(form) });
            }
        }

        private static void CopyIntoRemovedFolder()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("Local disk", Parts(Arg(0))))
            {
                OpenRight(form, "Local disk", Parts(Arg(1)).Concat(new[] { "gone" }).ToArray());
                Directory.Delete(Path.Combine((string)Arg(1), "gone"), true);
                Select(form, "a.txt");
                OnDialog(dialog =>
                {
                    Click(dialog, "button1");
                    OnDialog(error => error.Close());
                });
                Menu(form, "copyMenuItem");
                WaitForQueue();
                lines.Add(Status(form));
                Tab(form, "statusTab").PerformClick();
                var queue = (ListView)Find(form, "queueListView");
                ListViewItem row = queue.Items[0];
                lines.Add(string.Join("|", row.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(4).Select(cell => cell.Text)));
                lines.Add(row.SubItems[4].Text);
                row.Selected = true;
                lines.Add(((ImageAndLabel)Find(form, "queueErrorLabel")).Caption);
            }
            Result(lines);
        }

        private static void CloseWhileCopying()
        {
            using (ExplorerForm form = Open("Local disk", Parts(Arg(0))))
            {
                OpenRight(form, "moto", (string)Arg(1));
                foreach (ListViewItem item in ((ListView)Find(form, "listView")).Items)
                {
                    item.Selected = item.Text != "..";
                }
                OnDialog(dialog => Click(dialog, "button1"));
                Menu(form, "copyMenuItem");
                form.Close();
                Result(new[] { File.Exists(OptionsFactory.PathToConfigQueue2) ? "saved" : "not saved" });
            }
        }

        private static void ResumeQueue()
        {
            var lines = new List<string>();
            using (ExplorerForm form = OpenOffered(box =>
            {
                lines.Add(box.GetType().Name);
                box.DialogResult = DialogResult.Yes;
            }))
            {
                WaitForQueue();
                lines.Add(Status(form).Split(',')[1].Trim());
            }
            Result(lines);
        }

        private static void UpgradeQueue()
        {
            var lines = new List<string>();
            using (ExplorerForm form = OpenOffered(box => box.DialogResult = DialogResult.Yes))
            {
                WaitForQueue();
                lines.Add(Status(form));
            }
            Result(lines);
        }

        private static void UseFavorites()
        {
            string left = (string)Arg(0);
            var lines = new List<string>();
            using (ExplorerForm form = Open("Local disk", Parts(left).Concat(new[] { "sub" }).ToArray()))
            {
                OnDialog(dialog =>
                {
                    lines.Add(Find(dialog, "txtDisplayName").Text);
                    Click(dialog, "btnOK");
                });
                Menu(form, "addFavoriteMenuItem");
                Activate(form, "..");
                Activate(form, "..");

                ToolStripMenuItem favorites = form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(menu => menu.Name == "favoritesMenu");
                favorites.ShowDropDown();
                favorites.DropDownItems.Cast<ToolStripItem>().Last().PerformClick();
                favorites.HideDropDown();
                lines.Add(Listed(form));

                OnDialog(dialog =>
                {
                    var grid = (DataGridView)Find(dialog, "dataGridView");
                    lines.Add(string.Join("|", new[] { 0, 2, 3 }.Select(column => grid.Rows[0].Cells[column].Value)));
                    grid.Rows[0].Selected = true;
                    OnDialog(box => box.DialogResult = DialogResult.Yes);
                    Click(dialog, "btnDelete");
                    dialog.Close();
                });
                Menu(form, "organizeFavoritesMenuItem");
                lines.Add(OptionsFactory.Factory.Favorites.FavoritesCollection.Count.ToString());
            }
            Result(lines);
        }

        private static void SyncPair()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("Local disk", Parts(Arg(1))))
            {
                OnDialog(dialog =>
                {
                    var tab = (SyncSettingsTab)Find(dialog, "SyncSettingsTab");
                    OnDialog(edit =>
                    {
                        Find(edit, "txtName").Text = "pair";
                        ((ComboBox)Find(edit, "cbxLeftAccount")).SelectedItem = "Local disk";
                        Find(edit, "txtLeftPath").Text = (string)Arg(0);
                        ((ComboBox)Find(edit, "cbxRightAccount")).SelectedItem = "Local disk";
                        Find(edit, "txtRightPath").Text = (string)Arg(1);
                        ((CheckBox)Find(edit, "chkDeleteOnTarget")).Checked = true;
                        Click(edit, "btnOK");
                    });
                    Click(dialog, "_btnAdd");
                    ListViewItem pair = tab.settingsList.Items.Cast<ListViewItem>().Single(item => item.Tag != null);
                    lines.Add(pair.Text);
                    pair.Selected = true;
                    Click(dialog, "btnSyncNow");
                    dialog.Close();
                });
                Menu(form, "syncFoldersMenuItem");
                WaitForQueue();
                lines.Add(Listed(form));
            }
            Result(lines);
        }

        private static void ConnectAndCancel()
        {
            var lines = new List<string>();
            var silent = new TcpListener(IPAddress.Loopback, (int)Arg(0));
            silent.Start();
            using (ExplorerForm form = Open(null))
            {
                OnForm(open => open is TorbeRo.Shared.Dialogs.CancelableWaitForm, wait =>
                {
                    lines.Add(wait.GetType().Name);
                    WhenShown(wait);
                    Click(wait, "btnCancel");
                });
                ((AccountComboBox)Find(form, "accountComboBox")).SelectedAccount = OptionsFactory.Factory.Instances.Find(cloud => cloud.ToString() == "silent");
                lines.Add(form.CurrentFolder == null ? string.Empty : form.CurrentFolder.GetFullPath());
                lines.Add(((ListView)Find(form, "listView")).Items.Count.ToString());

                foreach (string account in new[] { "moto", "silent" })
                {
                    using (var attempt = new AttemptToConnect { Argument = OptionsFactory.Factory.Instances.Find(cloud => cloud.ToString() == account) })
                    {
                        attempt.DoWorkHandler += (sender, e) =>
                        {
                            var args = (object[])e.Argument;
                            try
                            {
                                ((TorbeRo.Client.IO.Cloud)args[0]).GetRoot().GetCloudItems();
                            }
                            catch (Exception ex)
                            {
                                e.Result = ex;
                            }
                        };
                        OnDialog(dialog =>
                        {
                            lines.Add(dialog.GetType().Name);
                            WhenShown(dialog);
                            if (account == "moto")
                            {
                                for (int i = 0; i < 100 && Find(dialog, "progressBar1").Visible; i++)
                                {
                                    Application.DoEvents();
                                    Thread.Sleep(50);
                                }
                                lines.Add(Find(dialog, "titleLabel").Text);
                            }
                            Click(dialog, "btnCancel");
                        });
                        attempt.ShowDialog(form);
                        if (account == "silent")
                            lines.Add(attempt.Visible ? "open" : "closed");
                    }
                }
            }
            silent.Stop();
            Result(lines);
        }

        private string S3Account()
        {
            return "<Settings xsi:type='S3Settings'><Name>moto</Name><AWSKey>AKIAMOTO</AWSKey><AWSSecret>" + Settings.Encrypt("secret") + "</AWSSecret><ServicePoint>" + m_moto.Endpoint + "</ServicePoint></Settings>";
        }

        private void Put(string path, string content)
        {
            new WebClient().UploadString(m_moto.Endpoint + "/" + path, "PUT", content ?? string.Empty);
        }

        private static string Folder(string home, string name, params string[] files)
        {
            string folder = Directory.CreateDirectory(Path.Combine(home, name)).FullName;
            foreach (string file in files)
            {
                string path = Path.Combine(folder, file);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, Path.GetFileName(file));
            }
            return folder;
        }

        private static string SavedCommand(string type, string folder, string name, string destination)
        {
            return "<Command><Type>" + type + "</Type><Source><Instance>Local disk</Instance><Path>" + Path.Combine(folder, name) + "</Path><IsFile>true</IsFile><Name>" + name + "</Name></Source>" +
                "<Destination><Instance>Local disk</Instance><Path>" + destination + "</Path><IsFile>false</IsFile><Name>right</Name></Destination><Size>-1</Size></Command>";
        }

        private static ExplorerForm OpenOffered(Action<Form> answer)
        {
            OptionsFactory.Factory.ApplyOptions();
            var form = new ExplorerForm();
            OnForm(open => !(open is ExplorerForm), answer);
            form.Show();
            return form;
        }

        private static void OnForm(Func<Form, bool> match, Action<Form> action)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form found = Application.OpenForms.Cast<Form>().FirstOrDefault(match);
                if (found == null)
                    return;

                timer.Stop();
                action(found);
            };
            timer.Start();
        }

        private static string[] Parts(object path)
        {
            return ((string)path).Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static void OpenRight(ExplorerForm form, string account, params string[] path)
        {
            ((AccountComboBox)Find(form, "rightAccountComboBox")).SelectedAccount = OptionsFactory.Factory.Instances.Find(cloud => cloud.ToString() == account);
            foreach (string name in path)
            {
                Select(form, name, "rightListView");
                typeof(ListView).GetMethod("OnItemActivate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Find(form, "rightListView"), new object[] { EventArgs.Empty });
            }
        }

        private static string Listed(ExplorerForm form, string list = "listView")
        {
            return string.Join("|", ((ListView)Find(form, list)).Items.Cast<ListViewItem>().Select(item => item.Text).OrderBy(text => text, StringComparer.Ordinal));
        }

        private static void Select(ExplorerForm form, string name, string list = "listView")
        {
            ((ListView)Find(form, list)).Items.Cast<ListViewItem>().First(item => item.Text == name).Selected = true;
        }

        private static ToolStripItem Tab(ExplorerForm form, string name)
        {
            return ((ToolStrip)Find(form, "tabStrip")).Items[name];
        }

        private static List<TabItem2> PathTabs(ExplorerForm form)
        {
            return ((ToolStrip)Find(form, "tabStrip")).Items.OfType<TabItem2>().Where(tab => !(tab is LabelTab)).ToList();
        }

        private static string Status(ExplorerForm form)
        {
            StatusTab status = ((ToolStrip)Find(form, "tabStrip")).Items.OfType<StatusTab>().Single();
            return status.OkCount + " of " + (status.OkCount + status.ErrorCount + status.PendingCount + status.SkippedCount) + ", " + status.ErrorCount + " errors";
        }

        private static void WhenShown(Form dialog)
        {
            for (int i = 0; i < 100 && !dialog.Visible; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static void WaitForQueue()
        {
            for (int i = 0; i < 1200 && (i < 10 || CommandManager.Instance.GetQueues().SelectMany(queue => queue.GetItems()).Any(item => item.Status == CommandQueue.QueueItemStatus.Pending || item.Status == CommandQueue.QueueItemStatus.Processing)); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
