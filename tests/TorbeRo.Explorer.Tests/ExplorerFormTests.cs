using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TorbeRo.Explorer.Console;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Explorer.Console.Options;
using Xunit;

namespace TorbeRo.Explorer.Tests
{
    [Collection("program runs")]
    public class ExplorerFormTests : ProgramFolderTests
    {
        private const string LocalDisk = "<Settings xsi:type='PhysicalFileSettings'><Name>Local disk</Name></Settings>";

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

        private static ExplorerForm OpenFolder(string path)
        {
            var form = new ExplorerForm();
            form.Show();
            ((AccountComboBox)Find(form, "accountComboBox")).SelectedAccount = OptionsFactory.Factory.Instances.Find(account => account.ToString() == "Local disk");
            if (path != null)
            {
                foreach (string name in path.Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries))
                {
                    Activate(form, name);
                }
            }
            return form;
        }

        private static string Listed(ExplorerForm form)
        {
            return string.Join("|", ((ListView)Find(form, "listView")).Items.Cast<ListViewItem>().Select(item => item.Text));
        }

        private static void Select(ExplorerForm form, string name)
        {
            ((ListView)Find(form, "listView")).Items.Cast<ListViewItem>().First(item => item.Text == name).Selected = true;
        }

        private static void Activate(ExplorerForm form, string name)
        {
            Select(form, name);
            typeof(ListView).GetMethod("OnItemActivate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Find(form, "listView"), new object[] { EventArgs.Empty });
        }

        private static void Menu(ExplorerForm form, string name)
        {
            form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(menu => menu.DropDownItems.Cast<ToolStripItem>()).First(item => item.Name == name).PerformClick();
        }

        private static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true)[0];
        }

        private static void Click(Form dialog, string button)
        {
            ((Button)Find(dialog, button)).PerformClick();
        }

        private static void Enter(Form dialog, string textBox, string text)
        {
            Find(dialog, textBox).Text = text;
            Click(dialog, dialog.AcceptButton == null ? "btnOK" : ((Control)dialog.AcceptButton).Name);
        }

        private static void OnDialog(Action<Form> action)
        {
            var shown = Application.OpenForms.Cast<Form>().ToList();
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => !shown.Contains(form));
                if (dialog == null)
                    return;

                timer.Stop();
                action(dialog);
            };
            timer.Start();
        }
    }
}
