using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TorbeRo.Base;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Tests;
using Xunit;
using static TorbeRo.Explorer.Tests.ExplorerFormTests;

namespace TorbeRo.Explorer.Tests
{
    [Collection("program runs")]
    public class TestConnectionTests : ProgramFolderTests, IClassFixture<SwiftServer>
    {
        private readonly SwiftServer m_swift;

        public TestConnectionTests(SwiftServer swift)
        {
            m_swift = swift;
        }

        [Fact]
        public void TestConnectionSignsInWithWhatTheFormHolds()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0",
                "<Settings xsi:type='OpenStackSettings'><Name>swift</Name><UserName>demo</UserName><ApiKey>" + Settings.Encrypt("secret") + "</ApiKey><AuthEndpoint>http://127.0.0.1:1/v2.0</AuthEndpoint><AuthType>KeyStone</AuthType><Tenant>demo</Tenant></Settings>"));

            Assert.Equal(new[] { "Connection succeeded.", "Connection failed: Connection refused" }, Run(home, TestAccount, m_swift.Url("/v2.0")));
        }

        private static void TestAccount()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open(null))
            {
                OnDialog(dialog =>
                {
                    ((ListView)Find(dialog, "providerList")).Items.Cast<ListViewItem>().First(item => CloudType.OpenStack.Equals(item.Tag)).Selected = true;
                    var tab = (SettingsTab)Find(dialog, "tabPanel").Controls[0];
                    tab.settingsList.Items.Cast<ListViewItem>().First(item => item.Text == "swift").Selected = true;
                    OnDialog(edit =>
                    {
                        foreach (string endpoint in new[] { (string)Arg(0), "http://127.0.0.1:1/v2.0" })
                        {
                            Find(edit, "txtAuthenticationService").Text = endpoint;
                            OnDialog(attempt =>
                            {
                                for (int i = 0; i < 200 && !Find(attempt, "pbError").Visible; i++)
                                {
                                    Application.DoEvents();
                                    Thread.Sleep(50);
                                }
                                lines.Add(Find(attempt, "titleLabel").Text);
                                Click(attempt, "btnCancel");
                            });
                            Click(edit, "btnTest");
                        }
                        edit.Close();
                    });
                    ((Button)Find(tab, "_btnEdit")).PerformClick();
                    dialog.Close();
                });
                Menu(form, "accountRegistrationMenuItem");
            }
            Result(lines);
        }
    }
}
