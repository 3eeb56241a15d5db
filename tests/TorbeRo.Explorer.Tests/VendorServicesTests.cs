using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TorbeRo.Base.Options;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Tests;
using Xunit;
using static TorbeRo.Explorer.Tests.ExplorerFormTests;
using Timer = System.Windows.Forms.Timer;

namespace TorbeRo.Explorer.Tests
{
    [Collection("program runs")]
    public class VendorServicesTests : ProgramFolderTests, IClassFixture<VendorServer>
    {
        private const string LocalDisk = "<Settings xsi:type='PhysicalFileSettings'><Name>Local disk</Name></Settings>";
        private const string S3Account = "<Settings xsi:type='S3Settings'><Name>my-s3</Name><AWSKey>AKIAEXAMPLE</AWSKey><AWSSecret>{0}</AWSSecret><ServicePoint>http://127.0.0.1:1</ServicePoint></Settings>";

        private readonly VendorServer m_server;

        public VendorServicesTests(VendorServer server)
        {
            m_server = server;
        }

        [Fact]
        public void ActivationFromTheMenuAndTheConsoleIsRefused()
        {
            string home = Program(LocalDisk, null);

            Assert.Equal(new[] { "The licence service refused the request (InvalidLicense).", "False" }, Run(home, ActivateFromMenu));
            string[] console = Run(home, ActivateFromConsole);
            Assert.Contains("The licence service refused the request (InvalidLicense).", console[0]);
            Assert.Contains("The licence service refused the request (InvalidLicense).", console[1]);
            Assert.Equal("False", console[2]);
        }

        [Fact]
        public void HelpAndBuyPagesSayWhereTheyAreWithoutABrowser()
        {
            string home = Program(LocalDisk, null);

            Assert.Equal(new[] { "Could not open the URL https://help.vendor.example/free/?product=TorbeRo.Explorer.Pro", "Buy TorbeRo Explorer Pro now. Days left of your trial: 0.",
                "Could not open the URL http://www.torbero.com/explorer/" }, Run(home, OpenHelpAndBuy));
        }

        [Fact]
        public void ReportReachesTheFeedbackServiceWithoutPlainSecrets()
        {
            string encrypted = Settings.Encrypt("s3-secret");
            string mivevo = Settings.Encrypt("mivevo-secret");
            string home = Program(string.Format(S3Account, encrypted), "<CBLEMail>ann@example.com</CBLEMail><MIVEVOPassword>" + mivevo + "</MIVEVOPassword>");

            Assert.Equal(new[] { "Describe the problem before you send the report.", "The e-mail address 'ann-at-example' is not valid.", "Thank you for your feedback!" },
                Run(home, SendReport));
            string folder = Directory.GetDirectories(Path.Combine(m_server.Store, "feedback")).Single();
            Assert.Contains("message: Uploads stop at 5 GB", File.ReadAllText(Path.Combine(folder, "fields.txt")));
            Assert.Contains("email: ann@example.com", File.ReadAllText(Path.Combine(folder, "fields.txt")));
            using (ZipArchive report = ZipFile.OpenRead(Path.Combine(folder, "report.zip")))
            {
                string settings = new StreamReader(report.GetEntry("settings.list").Open()).ReadToEnd();
                Assert.Contains("my-s3", settings);
                Assert.DoesNotContain(encrypted, settings);
                Assert.DoesNotContain(mivevo, settings);
                Assert.NotNull(report.GetEntry("LicenseInfo.txt"));
            }
        }

        [Fact]
        public void ErrorDialogShowsTheDetails()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0", LocalDisk + "</SettingsCollection><Proxy><UseProxy>true</UseProxy><UseDefault>false</UseDefault><Address>127.0.0.1</Address><Port>"
                + Moto.FreePort() + "</Port></Proxy><SettingsCollection>"));

            string[] details = Run(home, ShowUpdateErrorDetails);
            Assert.Contains("Stack trace:", details[0]);
            Assert.Contains("Application information:", details[0]);
        }

        [Fact]
        public void UpdateCheckSaysWhetherANewerVersionExists()
        {
            Assert.Equal(new[] { "Faster uploads", "True", "True" }, Run(Program(LocalDisk, "<CheckForNewVersion>true</CheckForNewVersion>"), CheckAtStart));
            using (var same = VendorServer.WithVersion("7.8.0"))
            {
                string home = NewProgramFolder(SettingsFile("7.8.0.0", LocalDisk + "</SettingsCollection>" + same.Proxy + "<SettingsCollection>"));
                Assert.Equal(new[] { "There are no new versions available", "False" }, Run(home, CheckFromMenu));
            }
        }

        [Fact]
        public void SettingsAreStoredInAMIVEVOAccountAndRestoredElsewhere()
        {
            string from = Program(string.Format(S3Account, Settings.Encrypt("s3-secret")), null);
            string to = Program(LocalDisk, null);

            Assert.Equal(new[] { "ann@example.com" }, Run(from, RegisterAndStore, m_server.Store));
            Assert.Equal(new[] { "The e-mail address or the password is incorrect.", "my-s3|s3-secret" }, Run(to, RestoreAfterWrongPassword, m_server.Store));
        }

        private string Program(string accounts, string generalOptions)
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0", accounts + "</SettingsCollection>" + m_server.Proxy
                + (generalOptions == null ? string.Empty : "<GeneralOptions>" + generalOptions + "</GeneralOptions>") + "<SettingsCollection>"));
            File.WriteAllText(Path.Combine(home, "TorbeRo", "TordaFen Explorer", "license.xml"), "<LicenseData><ContinueWithFree>true</ContinueWithFree></LicenseData>");
            return home;
        }

        private static void ActivateFromMenu()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("Local disk"))
            {
                OnForm("SelectActivation", dialog =>
                {
                    ((RadioButton)Find(dialog, "rbPro")).Checked = true;
                    Find(dialog, "txtEmail").Text = "user@example.com";
                    Find(dialog, "txtKey").Text = "AAAA-BBBB-CCCC";
                    OnForm("MessageBoxForm", box =>
                    {
                        lines.Add(MessageText(box));
                        box.Close();
                        dialog.Close();
                    });
                    Click(dialog, "btnOK");
                });
                Menu(form, "registerMenuItem");
            }
            lines.Add(LicenseManager2<ProductLicense>.IsActivated.ToString());
            Result(lines);
        }

        private static void ActivateFromConsole()
        {
            var lines = new List<string>();
            foreach (string[] args in new[] { new[] { "-em", "user@example.com", "-r", "AAAA-BBBB-CCCC" }, new[] { "-trial", "-em", "user@example.com" } })
            {
                var output = new StringWriter();
                System.Console.SetOut(output);
                LicenseActivator.Run(args);
                lines.Add(output.ToString());
            }
            lines.Add(LicenseManager2<ProductLicense>.IsActivated.ToString());
            Result(lines);
        }

        private static void OpenHelpAndBuy()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("Local disk"))
            {
                OnForm("MessageBoxForm", box =>
                {
                    lines.Add(MessageText(box));
                    box.Close();
                });
                Menu(form, "helpMenuItem");
                for (int i = 0; i < 200 && lines.Count < 1; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                OnForm("BuyProduct", dialog =>
                {
                    lines.Add(Find(dialog, "linkPurchase").Text);
                    OnForm("MessageBoxForm", box =>
                    {
                        lines.Add(MessageText(box));
                        box.Close();
                    });
                    Click(dialog, "buttonOk");
                });
                Menu(form, "buyMenuItem");
                for (int i = 0; i < 200 && lines.Count < 3; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
            }
            Result(lines);
        }

        private static void SendReport()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("Local disk"))
            {
                OnForm("Diagnostic", dialog =>
                {
                    Find(dialog, "textUserName").Text = "Ann";
                    Find(dialog, "textUserEmail").Text = "ann-at-example";
                    OnForm("MessageBoxForm", empty =>
                    {
                        lines.Add(MessageText(empty));
                        empty.Close();
                        Find(dialog, "textDescription").Text = "Uploads stop at 5 GB";
                        OnForm("MessageBoxForm", invalid =>
                        {
                            lines.Add(MessageText(invalid));
                            invalid.Close();
                            Find(dialog, "textUserEmail").Text = "ann@example.com";
                            OnForm("MessageBoxForm", thanks =>
                            {
                                lines.Add(MessageText(thanks));
                                thanks.Close();
                            });
                            Click(dialog, "btnSend");
                        });
                        Click(dialog, "btnSend");
                    });
                    Click(dialog, "btnSend");
                });
                Menu(form, "reportIssueMenuItem");
            }
            Result(lines);
        }

        private static void ShowUpdateErrorDetails()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("Local disk"))
            {
                Wait(() => Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.GetType().Name == "ErrorForm" && Find(open, "btnDetails").Visible), error =>
                {
                    OnForm("AdvancedExceptionDetails", details => Wait(() => Find(details, "detailsTextBox").Text.Length > 0 ? details : null, shown =>
                    {
                        lines.Add(Find(shown, "detailsTextBox").Text);
                        shown.Close();
                        error.Close();
                    }));
                    Click(error, "btnDetails");
                });
                Menu(form, "checkForUpdatesMenuItem");
            }
            Result(lines);
        }

        private static void CheckAtStart()
        {
            var lines = new List<string>();
            OptionsFactory.Factory.ApplyOptions();
            var form = new ExplorerForm();
            OnForm("NewVersion", dialog =>
            {
                lines.Add(Find(dialog, "txtReleaseDescription").Text);
                lines.Add(Find(dialog, "chkDontShowAgain").Visible.ToString());
                ((CheckBox)Find(dialog, "chkDontShowAgain")).Checked = true;
                Click(dialog, "btnCancel");
                Wait(() => File.ReadAllText(OptionsFactory.PathToConfig).Contains("<LastAcceptedVersion>99.0.0</LastAcceptedVersion>") ? form : null, main =>
                {
                    lines.Add(form.NewVersionNotification.Visible.ToString());
                    main.Close();
                });
            });
            Application.Run(form);
            Result(lines);
        }

        private static void CheckFromMenu()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("Local disk"))
            {
                OnForm("MessageBoxForm", box =>
                {
                    lines.Add(MessageText(box));
                    box.Close();
                });
                Menu(form, "checkForUpdatesMenuItem");
                lines.Add(form.NewVersionNotification.Visible.ToString());
            }
            Result(lines);
        }

        private static void RegisterAndStore()
        {
            var store = (string)Arg(0);
            using (ExplorerForm form = Open("Local disk"))
            {
                OnForm("Options", options =>
                {
                    ((TreeView)Find(options, "pagesTree")).SelectedNode = ((TreeView)Find(options, "pagesTree")).Nodes.Cast<TreeNode>().First(node => node.Tag is TorbeRo.Explorer.Console.Controls.Options.StoredSettingsServiceOptions);
                    OnControl("MIVEVOAccountForm", "signInButton", account =>
                    {
                        OnForm("MessageBoxForm", registered =>
                        {
                            registered.Close();
                            Wait(() => account.Controls.Find("signInButton", true).Length > 0 ? account : null, signIn =>
                            {
                                Find(signIn, "txtPassword").Text = Mailed(store, "ann@example.com");
                                SignInAndSetEncryptionPassword(signIn);
                            });
                        });
                        ClickLink(account, "abortLinkLabel");
                        Find(account, "textEmail").Text = "ann@example.com";
                        Click(account, "registerButton");
                    });
                    ClickLink(options, "signInLink");
                    Click(options, "btnOK");
                });
                Menu(form, "optionsMenuItem");

                OnForm("ExportSettings", export =>
                {
                    ((RadioButton)Find(export, "radioCloudBerryBox")).Checked = true;
                    Click(export, "btnExport");
                });
                Menu(form, "exportSettingsMenuItem");
            }
            Result(new[] { GeneralOptions.Instance.CBLEMail });
        }

        private static void RestoreAfterWrongPassword()
        {
            var store = (string)Arg(0);
            var lines = new List<string>();
            using (ExplorerForm form = Open("Local disk"))
            {
                OnForm("ImportSettings", import =>
                {
                    ((RadioButton)Find(import, "radOwnCloudBackupAccount")).Checked = true;
                    OnControl("MIVEVOAccountForm", "signInButton", account =>
                    {
                        Find(account, "textEmail").Text = "ann@example.com";
                        Find(account, "txtPassword").Text = "wrong";
                        OnForm("ErrorForm", error =>
                        {
                            lines.Add(Find(error, "lblMessage").Text);
                            error.Close();
                            OnForm("ForgotPasswordDlg", forgot =>
                            {
                                OnForm("MessageBoxForm", sent =>
                                {
                                    sent.Close();
                                    Find(account, "txtPassword").Text = Mailed(store, "ann@example.com");
                                    SignInAndSetEncryptionPassword(account);
                                });
                                Enter(forgot, "txtEmail", "ann@example.com");
                            });
                            ClickLink(account, "forgotPasswordLinkLabel");
                        });
                        Click(account, "signInButton");
                    });
                    ClickLink(import, "signInLink");
                    OnForm("StoredAccountsForm", stored =>
                    {
                        ((CheckedListBox)Find(stored, "accountsList")).SetItemChecked(0, true);
                        Click(stored, "btnOK");
                    });
                    Click(import, "btnImport");
                });
                Menu(form, "importSettingsMenuItem");
            }
            lines.AddRange(OptionsFactory.Factory.Serializer.SettingsCollection.OfType<S3Settings>().Select(settings => settings.Name + "|" + settings.AWSSecret));
            Result(lines);
        }

        private static void SignInAndSetEncryptionPassword(Form account)
        {
            Wait(() => account.Controls.Find("passwordControl", true).Length > 0 ? account : null, asked =>
            {
                foreach (TextBox box in Find(asked, "passwordControl").Controls[0].Controls.OfType<TextBox>())
                {
                    box.Focus();
                    box.Text = "encryption";
                }
                Click(asked, "btnOK");
            });
            Click(account, "signInButton");
        }

        private static string Mailed(string store, string address)
        {
            return File.ReadAllLines(Path.Combine(store, "mail", address)).Single(line => line.StartsWith("Your MIVEVO password: ")).Substring("Your MIVEVO password: ".Length);
        }

        private static string MessageText(Form box)
        {
            return (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
        }

        private static void ClickLink(Control parent, string name)
        {
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Find(parent, name), new object[] { new LinkLabelLinkClickedEventArgs(null) });
        }

        private static void OnControl(string type, string control, Action<Form> action)
        {
            var shown = Application.OpenForms.Cast<Form>().ToList();
            Wait(() => Application.OpenForms.Cast<Form>().FirstOrDefault(open => !shown.Contains(open) && open.GetType().Name == type && open.Controls.Find(control, true).Length > 0), action);
        }

        private static void OnForm(string type, Action<Form> action)
        {
            var shown = Application.OpenForms.Cast<Form>().ToList();
            Wait(() => Application.OpenForms.Cast<Form>().FirstOrDefault(open => !shown.Contains(open) && open.GetType().Name == type && open.Visible), action);
        }

        private static void Wait(Func<Form> ready, Action<Form> action)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form form = ready();
                if (form == null)
                    return;

                timer.Stop();
                action(form);
            };
            timer.Start();
        }
    }
}
