using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TorbeRo.Base;
using TorbeRo.Base.Exceptions;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Explorer.Console.Controls.Options;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.S3Client.AmazonCloudDrive;
using TorbeRo.Shared.Dialogs;
using TorbeRo.Tests;
using Xunit;
using static TorbeRo.Explorer.Tests.ExplorerFormTests;

namespace TorbeRo.Explorer.Tests
{
    [Collection("program runs")]
    public class CloudDriveTests : ProgramFolderTests, IClassFixture<SignInServer>
    {
        private readonly SignInServer m_signIn;

        public CloudDriveTests(SignInServer signIn)
        {
            m_signIn = signIn;
        }

        [Fact]
        public void OneDriveSignInStoresTheStandInsToken()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0", SignInOptions("torbero")));

            Assert.Equal(new[] { "onedrive" }, Run(home, SignIn, CloudType.OneDrive, "onedrive"));
            Assert.Equal(HttpStatusCode.OK, m_signIn.Post("/token", "grant_type", "refresh_token", "refresh_token", StoredToken(home), "client_id", "torbero"));
        }

        [Fact]
        public void GoogleDriveSignsInWithThePastedCodeAndSignsOut()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0", SignInOptions("torbero")));

            Run(home, SignIn, CloudType.GoogleDrive, "drive", m_signIn.Url("/authorize?response_type=code&client_id=torbero&redirect_uri=urn:ietf:wg:oauth:2.0:oob"));
            string token = StoredToken(home);
            Assert.Equal(HttpStatusCode.OK, m_signIn.Post("/token", "grant_type", "refresh_token", "refresh_token", token, "client_id", "torbero"));

            Assert.Equal(new[] { "True", "False" }, Run(home, SignOut, "drive"));
            Assert.Equal(HttpStatusCode.BadRequest, m_signIn.Post("/token", "grant_type", "refresh_token", "refresh_token", token, "client_id", "torbero"));
            Assert.Null(StoredToken(home));
        }

        [Fact]
        public void SignInRefusedByThePageIsAccessDenied()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0", SignInOptions(string.Empty)));

            Assert.Equal(new[] { "Access denied", "onedrive" }, Run(home, SignIn, CloudType.OneDrive, "onedrive"));
            Assert.Null(StoredToken(home));
        }

        [Fact]
        public void OneDriveChunkSizeIsKeptAfterARestart()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0", string.Empty));

            Assert.Equal(new[] { "Resumable OneDrive Upload Options", "10" }, Run(home, SetChunkSize, 25));
            Assert.Equal(new[] { "Resumable OneDrive Upload Options", "25" }, Run(home, SetChunkSize, 25));
            Assert.Contains("<ChunkSize>26214400</ChunkSize>", File.ReadAllText(Path.Combine(home, "TorbeRo", "TordaFen Explorer", "settings.list")));
        }

        [Fact]
        public void TokenExchangeAnswersOnceForEachCode()
        {
            AmazonCloudDriveOptions.Instance.TokenUrl = m_signIn.Url("/token");
            string code = SignInServer.Redirect(m_signIn.Url("/authorize?response_type=code&client_id=torbero&redirect_uri=" + AmazonTokenExchanger.SignInRedirectUri)).Split('=')[1];

            var token = (AmazonAuthToken)new AmazonTokenExchanger().GetToken("torbero", "secret", code, null);
            Assert.StartsWith("rt-", token.RefreshToken);
            Assert.StartsWith("at-", token.AccessToken);
            Assert.Equal(3600, token.ExpiresIn);
            Assert.Contains("The code is unknown, spent", Assert.Throws<Status403Exception>(() => new AmazonTokenExchanger().GetToken("torbero", "secret", code, null)).Message);
        }

        private string SignInOptions(string clientId)
        {
            string urls = "<AuthorizeUrl>" + m_signIn.Url("/authorize") + "</AuthorizeUrl><TokenUrl>" + m_signIn.Url("/token") + "</TokenUrl><ClientId>" + clientId + "</ClientId>";
            return "</SettingsCollection><OneDriveOptions>" + urls + "</OneDriveOptions><GoogleDriveOptions>" + urls + "<ClientSecret>secret</ClientSecret><RevokeUrl>" +
                m_signIn.Url("/revoke") + "</RevokeUrl></GoogleDriveOptions><SettingsCollection>";
        }

        private static string StoredToken(string home)
        {
            Match token = Regex.Match(File.ReadAllText(Path.Combine(home, "TorbeRo", "TordaFen Explorer", "settings.list")), "<RefreshToken>(.*?)</RefreshToken>");
            return token.Success ? Settings.Decrypt(token.Groups[1].Value) : null;
        }

        private static void SignIn()
        {
            var lines = new System.Collections.Generic.List<string>();
            OptionsFactory.Factory.ApplyOptions();
            using (var form = new ExplorerForm())
            {
                form.Show();
                OnDialog(dialog =>
                {
                    OnDialog(edit =>
                    {
                        Find(edit, "txtName").Text = (string)Arg(1);
                        OnDialog(signIn =>
                        {
                            string location = SignInServer.Redirect(signIn is SignInDialog ? (string)Arg(2) : ((InteractiveAuthenticationForm)signIn).Url);
                            if (location.Contains("error="))
                                OnDialog(error => { lines.Add(Find(error, "lblMessage").Text); error.Close(); });
                            if (signIn is SignInDialog)
                                Enter(signIn, "txtCode", location.Split('=')[1]);
                            else
                                typeof(WebBrowser).GetMethod("OnNavigating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Find(signIn, "ctlBrowser"), new object[] { new WebBrowserNavigatingEventArgs(new Uri(location), null) });
                        });
                        Click(edit, "btnSignIn");
                        Click(edit, "btnOK");
                    });
                    ((Button)Find(Provider(dialog, (CloudType)Arg(0)), "_btnAdd")).PerformClick();
                    dialog.Close();
                });
                Menu(form, "accountRegistrationMenuItem");
                lines.AddRange(((ComboBox)Find(form, "cbxCloudAccounts")).Items.Cast<object>().Skip(1).Select(item => item.ToString()));
            }
            Result(lines);
        }

        private static void SetChunkSize()
        {
            using (ExplorerForm form = Open("My Computer"))
            {
                OnDialog(dialog =>
                {
                    var pages = (TreeView)Find(dialog, "pagesTree");
                    pages.SelectedNode = pages.Nodes.Cast<TreeNode>().First(node => node.Tag is OneDriveMultipartUploadOptions);
                    var chunkSize = (NumericUpDown)Find(dialog, "numChunkSize");
                    Result(new[] { pages.SelectedNode.Text, chunkSize.Value.ToString() });
                    chunkSize.Value = (int)Arg(0);
                    Click(dialog, "btnOK");
                });
                Menu(form, "optionsMenuItem");
            }
        }

        private static void SignOut()
        {
            var lines = new System.Collections.Generic.List<string>();
            OptionsFactory.Factory.ApplyOptions();
            using (var form = new ExplorerForm())
            {
                form.Show();
                OnDialog(dialog =>
                {
                    SettingsTab tab = Provider(dialog, CloudType.GoogleDrive);
                    tab.settingsList.Items.Cast<ListViewItem>().First(item => item.Text == (string)Arg(0)).Selected = true;
                    OnDialog(edit =>
                    {
                        lines.Add(Find(edit, "btnSignOut").Visible.ToString());
                        Click(edit, "btnSignOut");
                        lines.Add(Find(edit, "btnSignOut").Visible.ToString());
                        Click(edit, "btnOK");
                    });
                    ((Button)Find(tab, "_btnEdit")).PerformClick();
                    dialog.Close();
                });
                Menu(form, "accountRegistrationMenuItem");
            }
            Result(lines);
        }

        private static SettingsTab Provider(Form dialog, CloudType provider)
        {
            ((ListView)Find(dialog, "providerList")).Items.Cast<ListViewItem>().First(item => provider.Equals(item.Tag)).Selected = true;
            return (SettingsTab)Find(dialog, "tabPanel").Controls[0];
        }
    }
}
