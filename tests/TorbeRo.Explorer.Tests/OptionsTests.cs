using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TorbeRo.Base.Options;
using TorbeRo.Client.Command;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Tests;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace TorbeRo.Explorer.Tests
{
    [Collection("program runs")]
    public class OptionsTests : ProgramFolderTests, IClassFixture<Moto>
    {
        private const string LocalDisk = "<Settings xsi:type='PhysicalFileSettings'><Name>Local disk</Name></Settings>";

        private readonly Moto m_moto;
        private readonly string m_unique = Guid.NewGuid().ToString("N").Substring(0, 8);

        public OptionsTests(Moto moto)
        {
            m_moto = moto;
        }

        [Fact]
        public void ChangedOptionsAreKeptAndInForceAfterRestart()
        {
            string bucket = "opt-" + m_unique;
            new WebClient().UploadString(m_moto.Endpoint + "/" + bucket, "PUT", string.Empty);
            new WebClient().UploadString(m_moto.Endpoint + "/" + bucket + "/a.txt", "PUT", "old");
            string home = NewProgramFolder(SettingsFile("7.8.0.0", LocalDisk + S3Account() + "<Settings xsi:type='AmazonGlacierSettings'><Name>vaults</Name><AWSKey>AKIAGLACIER</AWSKey><AWSSecret>" + Settings.Encrypt("secret") + "</AWSSecret></Settings>"));
            string source = Directory.CreateDirectory(Path.Combine(home, "source")).FullName;
            foreach (string name in new[] { "a", "b", "c", "d", "e", "f", "g", "h" })
                File.WriteAllText(Path.Combine(source, name + ".txt"), "new content");
            string log = Path.Combine(home, "explorer.log");

            Run(home, ChangeOptions, m_moto.ProxyPort, log);
            Assert.Equal(new[] { "True|False|127.0.0.1|" + m_moto.ProxyPort, "AlwaysSkip", "3", "Info", "several at once" },
                Run(home, CopyAfterRestart, source, bucket, "vault-" + m_unique));

            string listed = new WebClient().DownloadString(m_moto.Endpoint + "/" + bucket);
            Assert.Matches("<Key>a.txt</Key>.*?<Size>3</Size>", listed);
            Assert.Matches("<Key>h.txt</Key>.*?<Size>11</Size>", listed);
            var proxied = new WebClient { Proxy = new WebProxy("127.0.0.1", m_moto.ProxyPort) };
            Assert.Contains("\"vault-" + m_unique + "\"", proxied.DownloadString("http://glacier.eu-west-1.amazonaws.com/-/vaults"));
            Assert.Contains("[INFO] Queue - Copy", File.ReadAllText(log));
        }

        [Fact]
        public void CancelDiscardsTheChanges()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0", LocalDisk));
            string settings = File.ReadAllText(Path.Combine(home, "TorbeRo", "TordaFen Explorer", "settings.list"));

            Assert.Equal(new[] { "AskAlways" }, Run(home, ChangeAndCancel));
            Assert.Equal(settings, File.ReadAllText(Path.Combine(home, "TorbeRo", "TordaFen Explorer", "settings.list")));
        }

        [Fact]
        public void TurningLoggingOffAsksFirst()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0", LocalDisk));

            Assert.Equal(new[] { "Error" }, Run(home, TurnLoggingOff, "btnCancel"));
            Assert.Equal(new[] { "Fatal" }, Run(home, TurnLoggingOff, "btnOK"));
        }

        [Fact]
        public void ActivationProxyLinkOpensTheConnectionPage()
        {
            string home = NewProgramFolder(null);

            Assert.Equal(new[] { "True", "Connection", "ConnectionOptions" }, Run(home, FollowProxyLink));
        }

        [Fact]
        public void MasterPasswordIsAskedAtStartAndAWrongOneRefused()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0", LocalDisk + S3Account()));
            File.WriteAllText(Path.Combine(home, "TorbeRo", "TordaFen Explorer", "license.xml"), "<LicenseData><ContinueWithFree>true</ContinueWithFree></LicenseData>");

            Run(home, SetMasterPassword, "master");
            Assert.DoesNotContain(Settings.Encrypt("secret"), File.ReadAllText(Path.Combine(home, "TorbeRo", "TordaFen Explorer", "settings.list")));
            Assert.Equal(new[] { "The password is invalid.", "secret" }, Run(home, StartProgram, "wrong", "master"));
        }

        [Fact]
        public void ExportedSettingsImportIntoAnEmptyFolder()
        {
            string from = NewProgramFolder(SettingsFile("7.8.0.0", LocalDisk + S3Account()));
            string to = NewProgramFolder(null);
            string file = Path.Combine(from, "exported.snf");

            Run(from, ExportSettings, file);
            Assert.True(File.Exists(file));
            Assert.Equal(new[] { "moto|secret" }, Run(to, ImportSettings, file));
        }

        private string S3Account()
        {
            return "<Settings xsi:type='S3Settings'><Name>moto</Name><AWSKey>AKIAMOTO</AWSKey><AWSSecret>" + Settings.Encrypt("secret") + "</AWSSecret><ServicePoint>" + m_moto.Endpoint + "</ServicePoint></Settings>";
        }

        private static void ChangeOptions()
        {
            using (ExplorerForm form = OpenExplorer())
            {
                AddonCatalog.SetLicensed(true); // the thread count is a Pro option: the test goes past that check
                OnForm("Options", dialog =>
                {
                    var pages = (TreeView)Find(dialog, "pagesTree");
                    pages.SelectedNode = pages.Nodes[1];
                    ((RadioButton)Find(dialog, "_rbManualProxy")).Checked = true;
                    Find(dialog, "_txtProxyAddress").Text = "127.0.0.1";
                    ((NumericUpDown)Find(dialog, "_proxyPort")).Value = (int)Arg(0);
                    ((NumericUpDown)Find(dialog, "_threadCount")).Value = 3;
                    pages.SelectedNode = pages.Nodes[2];
                    ((ComboBox)Find(dialog, "overwriteCombo")).SelectedIndex = 2;
                    pages.SelectedNode = pages.Nodes[3];
                    ((ComboBox)Find(dialog, "_lstLogLevel")).SelectedIndex = 1;
                    Find(dialog, "_txtLogPath").Text = (string)Arg(1);
                    Click(dialog, "btnOK");
                });
                Menu(form, "optionsMenuItem");
            }
        }

        private static void CopyAfterRestart()
        {
            OptionsFactory.Factory.ApplyOptions();
            ProxyOptions proxy = ProxyOptions.Instance;
            var lines = new List<string>
            {
                string.Join("|", proxy.UseProxy, proxy.UseIEProxy, proxy.ProxyAddress, proxy.ProxyPort),
                CopyMoveOptions.Instance.OverwriteAction.ToString(),
                AdvancedOptions.Instance.ThreadCount.ToString(),
                OptionsFactory.Factory.Serializer.LoggingOptions.LoggingLevel.ToString()
            };

            StorageFolder source = Account("Local disk").GetRoot();
            foreach (string name in ((string)Arg(0)).Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries))
                source = source.GetFolder(name);
            StorageFolder bucket = Account("moto").GetRoot().GetFolder((string)Arg(1));
            var factory = OptionsFactory.Factory.GetCommandFactory(CommandType.Copy, source, bucket);
            CommandQueue queue = CommandManager.Instance.GetQueue(true, true, factory);
            int running = 0;
            var completed = new ManualResetEvent(false);
            queue.StatusChanged += delegate { running = Math.Max(running, queue.RunningCount); };
            queue.QueueCompleted += delegate { completed.Set(); };
            CommandManager.Instance.RunCommand(factory, new CommandEventArgs(source.GetCloudItems().ToList(), CommandType.Copy, source, bucket, new CopyParameters()) { Queue = queue }, false);
            Assert.True(completed.WaitOne(60000));
            lines.Add(running > 1 ? "several at once" : "one at a time");

            ((VaultRoot)Account("vaults").GetRoot()).CreateVault("eu-west-1", (string)Arg(2), null);
            Result(lines);
        }

        private static void ChangeAndCancel()
        {
            using (ExplorerForm form = OpenExplorer())
            {
                OnForm("Options", dialog =>
                {
                    var pages = (TreeView)Find(dialog, "pagesTree");
                    pages.SelectedNode = pages.Nodes[2];
                    ((ComboBox)Find(dialog, "overwriteCombo")).SelectedIndex = 2;
                    Click(dialog, "btnCancel");
                });
                Menu(form, "optionsMenuItem");
            }
            Result(new[] { CopyMoveOptions.Instance.OverwriteAction.ToString() });
        }

        private static void TurnLoggingOff()
        {
            using (ExplorerForm form = OpenExplorer())
            {
                OnForm("Options", dialog =>
                {
                    var pages = (TreeView)Find(dialog, "pagesTree");
                    pages.SelectedNode = pages.Nodes[3];
                    ((ComboBox)Find(dialog, "_lstLogLevel")).SelectedIndex = 0;
                    OnForm("LoggingDisabled", warning => Click(warning, (string)Arg(0)));
                    Click(dialog, "btnOK");
                });
                Menu(form, "optionsMenuItem");
            }
            Result(new[] { Serializer.Load(OptionsFactory.PathToConfig).LoggingOptions.LoggingLevel.ToString() });
        }

        private static void FollowProxyLink()
        {
            var lines = new List<string>();
            using (Form activation = DisplayTextFormatter.CreateActivationDialog())
            {
                OnForm("SelectActivation", dialog =>
                {
                    lines.Add(Find(dialog, "lnkReportIssue").Visible.ToString());
                    OnForm("Options", options =>
                    {
                        lines.Add(((TreeView)Find(options, "pagesTree")).SelectedNode.Text);
                        lines.Add(Find(options, "pagePanel").Controls[0].GetType().Name);
                        Click(options, "btnCancel");
                        dialog.Close();
                    });
                    typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(Find(dialog, "lnkProxySettings"), new object[] { new LinkLabelLinkClickedEventArgs(null) });
                });
                activation.ShowDialog();
            }
            Result(lines);
        }

        private static void SetMasterPassword()
        {
            using (ExplorerForm form = OpenExplorer())
            {
                OnForm("BaseDialog", dialog =>
                {
                    foreach (TextBox box in Find(dialog, "passwordControl").Controls[0].Controls.OfType<TextBox>())
                    {
                        box.Focus();
                        box.Text = (string)Arg(0);
                    }
                    Click(dialog, "btnOK");
                });
                Menu(form, "masterPasswordMenuItem");
            }
        }

        private static void StartProgram()
        {
            var lines = new List<string>();
            OnForm("AskMasterPassword", ask =>
            {
                Find(ask, "textBoxPassword").Text = (string)Arg(0);
                OnForm("MessageBoxForm", box =>
                {
                    lines.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                    box.Close();
                });
                Click(ask, "btnOK");
                OnForm("ExplorerForm", form =>
                {
                    lines.Add(((S3Settings)Account("moto").GetSettings()).AWSSecret);
                    form.Close();
                });
                var retry = new Timer { Interval = 100 };
                retry.Tick += delegate
                {
                    retry.Stop();
                    Find(ask, "textBoxPassword").Text = (string)Arg(1);
                    Click(ask, "btnOK");
                };
                retry.Start();
            });
            typeof(ExplorerForm).Assembly.GetType("TorbeRo.Explorer.Console.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new string[0] });
            Result(lines);
        }

        private static void ExportSettings()
        {
            using (ExplorerForm form = OpenExplorer())
            {
                OnForm("ExportSettings", dialog =>
                {
                    OnForm("DialogForm", save =>
                    {
                        save.Controls.OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = (string)Arg(0);
                        save.Controls.OfType<Button>().First(button => button.Text == "Save").PerformClick();
                    });
                    Click(dialog, "btnExport");
                });
                Menu(form, "exportSettingsMenuItem");
            }
        }

        private static void ImportSettings()
        {
            using (ExplorerForm form = OpenExplorer())
            {
                OnForm("ImportSettings", dialog =>
                {
                    Find(dialog, "txtFolder").Text = (string)Arg(0);
                    Click(dialog, "btnImport");
                });
                Menu(form, "importSettingsMenuItem");
            }
            Result(OptionsFactory.Factory.Serializer.SettingsCollection.OfType<S3Settings>().Select(settings => settings.Name + "|" + settings.AWSSecret));
        }

        private static ExplorerForm OpenExplorer()
        {
            OptionsFactory.Factory.ApplyOptions();
            var form = new ExplorerForm();
            form.Show();
            return form;
        }

        private static Cloud Account(string name)
        {
            return OptionsFactory.Factory.Instances.Find(cloud => cloud.ToString() == name);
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

        private static void OnForm(string type, Action<Form> action)
        {
            var shown = Application.OpenForms.Cast<Form>().ToList();
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(open => !shown.Contains(open) && open.GetType().Name == type && open.Visible);
                if (form == null)
                    return;

                timer.Stop();
                action(form);
            };
            timer.Start();
        }
    }
}
