using System;
using System.Collections.Generic;
using TorbeRo.Explorer.Console.Dialogs;
using Xunit;
using static TorbeRo.Explorer.Tests.ExplorerFormTests;

namespace TorbeRo.Explorer.Tests
{
    [Collection("program runs")]
    public class NetworkPasswordTests : ProgramFolderTests
    {
        [Fact]
        public void UncPathAsksForUserAndPasswordAndConnectsThroughTheSystem()
        {
            string home = NewProgramFolder(null);

            Assert.Equal(new[] { "Enter the user name and password to connect to fileserver.", "False", "True", "DllNotFoundException", "connect to fileserver.", "alice", "Cancel" },
                Run(home, AskForShares));
        }

        private static void AskForShares()
        {
            var lines = new List<string>();
            OnDialog(dialog =>
            {
                lines.Add(Find(dialog, "lblDescription").Text);
                lines.Add(Find(dialog, "btnOK").Enabled.ToString());
                Find(dialog, "txtUserName").Text = "alice";
                Find(dialog, "txtPassword").Text = "secret";
                lines.Add(Find(dialog, "btnOK").Enabled.ToString());
                Click(dialog, "btnOK");
            });
            try
            {
                NetworkPassword.ShowDialog(null, @"\\fileserver\public");
            }
            catch (Exception e)
            {
                lines.Add(e.GetType().Name);
            }
            OnDialog(dialog =>
            {
                lines.Add(Find(dialog, "lblDescription").Text.Substring(Find(dialog, "lblDescription").Text.IndexOf("connect")));
                lines.Add(Find(dialog, "txtUserName").Text);
                Click(dialog, "btnCancel");
            });
            lines.Add(NetworkPassword.ShowDialog(null, @"\\fileserver").ToString());
            Result(lines);
        }
    }
}
