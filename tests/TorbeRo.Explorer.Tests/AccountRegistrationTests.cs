using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using TorbeRo.Base;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Tests;
using Xunit;

namespace TorbeRo.Explorer.Tests
{
    [Collection("program runs")]
    public class AccountRegistrationTests : ProgramFolderTests, IClassFixture<Moto>
    {
        private readonly Moto m_moto;
        private readonly string m_bucket = "reg-" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public AccountRegistrationTests(Moto moto)
        {
            m_moto = moto;
        }

        [Fact]
        public void AccountsAddedEditedAndDeletedAreKeptAfterARestart()
        {
            new WebClient().UploadString(m_moto.Endpoint + "/" + m_bucket, "PUT", string.Empty);
            new WebClient { Proxy = new WebProxy("127.0.0.1", m_moto.ProxyPort) }.UploadString("http://s3.amazonaws.com/" + m_bucket, "PUT", string.Empty);
            string home = NewProgramFolder(SettingsFile("7.8.0.0", ThroughProxy()));

            Assert.Equal(new[] { "My Computer|aws|vaults|compatible|swift", "My Computer|aws edited|compatible|swift" }, Run(home, RegisterAccounts, m_moto.Endpoint));
            string settings = File.ReadAllText(Path.Combine(home, "TorbeRo", "TordaFen Explorer", "settings.list"));
            foreach (string name in new[] { "aws edited", "compatible", "ftp", "swift" })
            {
                Assert.Contains("<Name>" + name + "</Name>", settings);
            }
            Assert.DoesNotContain("<Name>vaults</Name>", settings);
            Assert.DoesNotContain("secret-key", settings);

            string[] lines = Run(home, BrowseAfterRestart);
            Assert.Equal("My Computer|aws edited|compatible|swift", lines[0]);
            Assert.Contains(m_bucket, lines[1].Split('|'));
            Assert.Contains(m_bucket, lines[2].Split('|'));
        }

        [Fact]
        public void EditingChangesTheAccountInPlaceAndAddingStartsEmpty()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0",
                "<Settings xsi:type='AmazonGlacierSettings'><Name>vaults</Name><AWSKey>AKIAGLACIER</AWSKey><AWSSecret>" + Settings.Encrypt("secret-key") + "</AWSSecret></Settings>" +
                "<Settings xsi:type='FtpSettings'><Name>ftp</Name><FtpServer>127.0.0.1</FtpServer><UserName>user</UserName><Password>" + Settings.Encrypt("secret-key") + "</Password></Settings>" +
                "<Settings xsi:type='OpenStackSettings'><Name>swift</Name><UserName>user</UserName><ApiKey>" + Settings.Encrypt("secret-key") + "</ApiKey><AuthEndpoint>http://127.0.0.1:1/v2.0</AuthEndpoint><AuthType>KeyStone</AuthType></Settings>"));

            Assert.Equal(new[] { "|", "My Computer|vaults 2|swift 2" }, Run(home, EditAndAdd));
            string settings = File.ReadAllText(Path.Combine(home, "TorbeRo", "TordaFen Explorer", "settings.list"));
            Assert.Equal(3, settings.Split(new[] { "<Settings xsi:type" }, StringSplitOptions.None).Length - 1);
            foreach (string name in new[] { "vaults 2", "ftp 2", "swift 2" })
            {
                Assert.Contains("<Name>" + name + "</Name>", settings);
            }
        }

        [Fact]
        public void EmptyAccessKeyIsRefused()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0", string.Empty));

            Assert.Equal(new[] { "False", "True", "False", "False", "True" }, Run(home, EnterKeys));
        }

        [Fact]
        public void MfaDeviceIsProOnly()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0", string.Empty));

            Assert.Equal(new[] { "False", "True", "OnlyProVersion" }, Run(home, ClickMfaLinks));
        }

        [Fact]
        public void ExternalBucketIsShownInTheAccountRoot()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0",
                "<Settings xsi:type='S3Settings'><Name>moto</Name><AWSKey>AKIAMOTO</AWSKey><AWSSecret>" + Settings.Encrypt("secret") + "</AWSSecret><ServicePoint>" + m_moto.Endpoint + "</ServicePoint></Settings>"));

            Assert.Contains("other-" + m_bucket, Run(home, AddExternalBucket, "other-" + m_bucket)[0].Split('|'));
            Assert.Contains("<string>other-" + m_bucket + "</string>", File.ReadAllText(Path.Combine(home, "TorbeRo", "TordaFen Explorer", "settings.list")));
        }

        private string ThroughProxy()
        {
            return "</SettingsCollection><Proxy><UseProxy>true</UseProxy><UseDefault>false</UseDefault><Address>127.0.0.1</Address><Port>" + m_moto.ProxyPort + "</Port></Proxy><SettingsCollection>";
        }

        private static void RegisterAccounts()
        {
            var lines = new List<string>();
            using (ExplorerForm form = OpenExplorer())
            {
                OnDialog(dialog =>
                {
                    Add(dialog, CloudType.S3, "txtName", "aws", "AwsKeyBox", "AKIAS3", "secretKeyTextBox", "secret-key", "chLegacySignature", "False");
                    Add(dialog, CloudType.Glacier, "NameBox", "vaults", "AwsKeyBox", "AKIAGLACIER", "secretKeyTextBox", "secret-key");
                    Add(dialog, CloudType.S3Compatible, "txtName", "compatible", "txtServicePoint", (string)Arg(0), "txtAccessKey", "AKIACOMPATIBLE", "txtSecretKey", "secret-key");
                    Add(dialog, CloudType.Ftp, "NameBox", "ftp", "txtServer", "127.0.0.1", "txtUserName", "user", "txtPassword", "secret-key");
                    Add(dialog, CloudType.OpenStack, "txtDisplayName", "swift", "txtUserName", "user", "txtApiKey", "secret-key", "txtAuthenticationService", "http://127.0.0.1:1/v2.0");
                    dialog.Close();
                });
                Menu(form, "accountRegistrationMenuItem");
                lines.Add(Accounts(form));

                OnDialog(dialog =>
                {
                    SettingsTab tab = Provider(dialog, CloudType.S3);
                    Pick(tab, "aws");
                    OnDialog(edit => Enter(edit, "txtName", "aws edited"));
                    Click(tab, "_btnEdit");

                    tab = Provider(dialog, CloudType.Glacier);
                    Pick(tab, "vaults");
                    OnDialog(box => box.Controls.OfType<Button>().First(button => button.Text.Replace("&", string.Empty) == "Yes").PerformClick());
                    Click(tab, "_btnDelete");
                    dialog.Close();
                });
                Menu(form, "accountRegistrationMenuItem");
                lines.Add(Accounts(form));
            }
            Result(lines);
        }

        private static void EditAndAdd()
        {
            var lines = new List<string>();
            using (ExplorerForm form = OpenExplorer())
            {
                OnDialog(dialog =>
                {
                    foreach (var account in new[] { Tuple.Create(CloudType.Glacier, "vaults", "NameBox"), Tuple.Create(CloudType.Ftp, "ftp", "NameBox"), Tuple.Create(CloudType.OpenStack, "swift", "txtDisplayName") })
                    {
                        SettingsTab tab = Provider(dialog, account.Item1);
                        Pick(tab, account.Item2);
                        OnDialog(edit => Enter(edit, account.Item3, account.Item2 + " 2"));
                        Click(tab, "_btnEdit");
                    }
                    OnDialog(edit =>
                    {
                        lines.Add(Find(edit, "NameBox").Text + "|" + Find(edit, "secretKeyTextBox").Text);
                        edit.Close();
                    });
                    Click(Provider(dialog, CloudType.Glacier), "_btnAdd");
                    dialog.Close();
                });
                Menu(form, "accountRegistrationMenuItem");
                lines.Add(Accounts(form));
            }
            Result(lines);
        }

        private static void BrowseAfterRestart()
        {
            var lines = new List<string>();
            using (ExplorerForm form = OpenExplorer())
            {
                lines.Add(Accounts(form));
                foreach (string account in new[] { "aws edited", "compatible" })
                {
                    ((AccountComboBox)Find(form, "accountComboBox")).SelectedAccount = OptionsFactory.Factory.Instances.Find(cloud => cloud.ToString() == account);
                    lines.Add(string.Join("|", ((ListView)Find(form, "listView")).Items.Cast<ListViewItem>().Select(item => item.Text)));
                }
            }
            Result(lines);
        }

        private static void EnterKeys()
        {
            var lines = new List<string>();
            using (ExplorerForm form = OpenExplorer())
            {
                OnDialog(dialog =>
                {
                    OnDialog(edit =>
                    {
                        Find(edit, "txtName").Text = "aws";
                        lines.Add(Find(edit, "btnOK").Enabled.ToString());
                        Find(edit, "AwsKeyBox").Text = "AKIAS3";
                        Find(edit, "secretKeyTextBox").Text = "secret-key";
                        lines.Add(Find(edit, "btnOK").Enabled.ToString());
                        Find(edit, "AwsKeyBox").Text = " ";
                        lines.Add(Find(edit, "btnOK").Enabled.ToString());
                        edit.Close();
                    });
                    Click(Provider(dialog, CloudType.S3), "_btnAdd");

                    OnDialog(edit =>
                    {
                        Find(edit, "txtName").Text = "compatible";
                        Find(edit, "txtSecretKey").Text = "secret-key";
                        lines.Add(Find(edit, "btnOK").Visible.ToString());
                        Find(edit, "txtAccessKey").Text = "AKIACOMPATIBLE";
                        lines.Add(Find(edit, "btnOK").Visible.ToString());
                        edit.Close();
                    });
                    Click(Provider(dialog, CloudType.S3Compatible), "_btnAdd");
                    dialog.Close();
                });
                Menu(form, "accountRegistrationMenuItem");
            }
            Result(lines);
        }

        private static void ClickMfaLinks()
        {
            var lines = new List<string>();
            using (ExplorerForm form = OpenExplorer())
            {
                OnDialog(dialog =>
                {
                    OnDialog(edit =>
                    {
                        lines.Add(Find(edit, "linkAWSIdentity").Visible.ToString());
                        edit.Close();
                    });
                    Click(Provider(dialog, CloudType.S3), "_btnAdd");

                    OnDialog(edit =>
                    {
                        var link = (LinkLabel)Find(edit, "afterInfoBtn");
                        lines.Add(link.Visible.ToString());
                        OnDialog(refusal =>
                        {
                            lines.Add(refusal.GetType().Name);
                            refusal.Close();
                        });
                        typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                        edit.Close();
                    });
                    Click(Provider(dialog, CloudType.Wasabi), "_btnAdd");
                    dialog.Close();
                });
                Menu(form, "accountRegistrationMenuItem");
            }
            Result(lines);
        }

        private static void AddExternalBucket()
        {
            using (ExplorerForm form = OpenExplorer())
            {
                ((AccountComboBox)Find(form, "accountComboBox")).SelectedAccount = OptionsFactory.Factory.Instances.Find(cloud => cloud.ToString() == "moto");
                OnDialog(dialog =>
                {
                    ((CheckBox)Find(dialog, "optionCheckBox")).Checked = true;
                    Find(dialog, "bucketTextBox").Text = (string)Arg(0);
                    Click(dialog, "okButton");
                });
                Menu(form, "addExternalBucketMenuItem");
                Result(new[] { string.Join("|", ((ListView)Find(form, "listView")).Items.Cast<ListViewItem>().Select(item => item.Text)) });
            }
        }

        private static ExplorerForm OpenExplorer()
        {
            OptionsFactory.Factory.ApplyOptions();
            var form = new ExplorerForm();
            form.Show();
            return form;
        }

        private static void Add(Form dialog, CloudType provider, params string[] fields)
        {
            OnDialog(edit =>
            {
                for (int i = 0; i < fields.Length; i += 2)
                {
                    Control field = Find(edit, fields[i]);
                    if (field is CheckBox)
                        ((CheckBox)field).Checked = bool.Parse(fields[i + 1]);
                    else
                        field.Text = fields[i + 1];
                }
                Click(edit, "btnOK");
            });
            Click(Provider(dialog, provider), "_btnAdd");
        }

        private static SettingsTab Provider(Form dialog, CloudType provider)
        {
            ((ListView)Find(dialog, "providerList")).Items.Cast<ListViewItem>().First(item => provider.Equals(item.Tag)).Selected = true;
            return (SettingsTab)Find(dialog, "tabPanel").Controls[0];
        }

        private static void Pick(SettingsTab tab, string account)
        {
            tab.settingsList.Items.Cast<ListViewItem>().First(item => item.Text == account).Selected = true;
        }

        private static string Accounts(ExplorerForm form)
        {
            return string.Join("|", ((ComboBox)Find(form, "cbxCloudAccounts")).Items.Cast<object>().Where(item => !(item is string)));
        }

        private static void Menu(ExplorerForm form, string name)
        {
            form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(menu => menu.DropDownItems.Cast<ToolStripItem>()).First(item => item.Name == name).PerformClick();
        }

        private static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true)[0];
        }

        private static void Click(Control parent, string button)
        {
            ((Button)Find(parent, button)).PerformClick();
        }

        private static void Enter(Form dialog, string textBox, string text)
        {
            Find(dialog, textBox).Text = text;
            Click(dialog, "btnOK");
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
