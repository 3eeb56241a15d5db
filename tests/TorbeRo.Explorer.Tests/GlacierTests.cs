using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TorbeRo.Client.Command;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Explorer.Console.Controls.Options;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.S3Client.Glacier.Jobs;
using TorbeRo.S3Client.Glacier.Jobs.Retrieving;
using TorbeRo.Tests;
using Xunit;
using static TorbeRo.Explorer.Tests.ExplorerFormTests;

namespace TorbeRo.Explorer.Tests
{
    [Collection("program runs")]
    public class GlacierTests : ProgramFolderTests, IClassFixture<Moto>
    {
        private readonly Moto m_moto;
        private readonly string m_vault = "vault-" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public GlacierTests(Moto moto)
        {
            m_moto = moto;
            Glacier().UploadString("http://glacier.us-east-1.amazonaws.com/-/vaults/" + m_vault, "PUT", string.Empty);
        }

        [Fact]
        public void CopiedFilesAreListedAfterTheVaultsInventory()
        {
            string home = NewProgramFolder(Settings());
            string storage = Directory.CreateDirectory(Path.Combine(home, "storage")).FullName;
            File.WriteAllText(Path.Combine(storage, "a.txt"), "first");
            File.WriteAllBytes(Path.Combine(storage, "b.bin"), new byte[] { 0, 1, 2, 255 });

            Assert.Equal(new[] { "..|a.txt|backup/b.bin" }, Run(home, CopyAndTakeInventory, storage, m_vault));
        }

        [Fact]
        public void ArchiveIsRetrievedToAFolderOnceItsJobHasFinished()
        {
            WebClient glacier = Glacier();
            glacier.Headers["x-amz-archive-description"] = "c.txt";
            glacier.UploadString("http://glacier.us-east-1.amazonaws.com/-/vaults/" + m_vault + "/archives", "retrieved " + m_vault);
            glacier.Headers.Remove("x-amz-archive-description");
            glacier.UploadString("http://glacier.us-east-1.amazonaws.com/-/vaults/" + m_vault + "/jobs", "{\"Type\":\"inventory-retrieval\"}");
            string home = NewProgramFolder(Settings());
            string target = Directory.CreateDirectory(Path.Combine(home, "retrieved")).FullName;

            Assert.Equal(new[] { "Retrieval Status", "Retrieval Status" }, Run(home, Retrieve, m_vault, target));
            Assert.Equal("retrieved " + m_vault, File.ReadAllText(Path.Combine(target, "c.txt")));
        }

        [Fact]
        public void RetrievalOptionsShowTheServiceErrorAndKeepTheRateNumeric()
        {
            string home = NewProgramFolder(Settings());

            Assert.Equal(new[] { "vaults", "us-east-1|eu-west-1", "AWS Service not recognized or supported", "12|24|At this rate up to 576 MB can be retrieved a day.|False|True" }, Run(home, OpenRetrievalOptions));
        }

        private WebClient Glacier()
        {
            return new WebClient { Proxy = new WebProxy("127.0.0.1", m_moto.ProxyPort) };
        }

        private string Settings()
        {
            return SettingsFile("7.8.0.0", "<Settings xsi:type='PhysicalFileSettings'><Name>Local disk</Name></Settings>" +
                "<Settings xsi:type='AmazonGlacierSettings'><Name>vaults</Name><AWSKey>AKIAGLACIER</AWSKey><AWSSecret>" + Client.Options.Settings.Encrypt("secret") + "</AWSSecret></Settings>" +
                "</SettingsCollection><Proxy><UseProxy>true</UseProxy><UseDefault>false</UseDefault><Address>127.0.0.1</Address><Port>" + m_moto.ProxyPort + "</Port></Proxy><SettingsCollection>");
        }

        private static void CopyAndTakeInventory()
        {
            string vault = (string)Arg(1);
            using (ExplorerForm form = Open("Local disk", ((string)Arg(0)).Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries)))
            {
                Select(form, "a.txt");
                OnDialog(dialog => Enter(dialog, "tbLocal", vault));
                Menu(form, "copyToGlacierMenuItem");
                Select(form, "b.bin");
                OnDialog(dialog =>
                {
                    Find(dialog, "tbS3").Text = "backup";
                    Enter(dialog, "tbLocal", vault);
                });
                Menu(form, "copyToGlacierMenuItem");
                WaitForQueues();

                ((AccountComboBox)Find(form, "accountComboBox")).SelectedAccount = OptionsFactory.Factory.Instances.Find(cloud => cloud.ToString() == "vaults");
                Select(form, vault);
                Menu(form, "getInventoryMenuItem");
                WaitForQueues();
                Activate(form, vault);
                for (int i = 0; i < 100 && Listed(form) != "..|a.txt|backup/b.bin"; i++)
                {
                    Thread.Sleep(200);
                    Activate(form, "..");
                    Activate(form, vault);
                }
                Result(new[] { Listed(form) });
            }
        }

        private static void Retrieve()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("vaults"))
            {
                Activate(form, (string)Arg(0));
                for (int i = 0; i < 100 && !Listed(form).Contains("c.txt"); i++)
                {
                    Thread.Sleep(200);
                    Activate(form, "..");
                    Activate(form, (string)Arg(0));
                }

                Select(form, "c.txt");
                OnDialog(box => { lines.Add(box.Text); box.Close(); });
                Menu(form, "retrieveMenuItem");
                Select(form, "c.txt");
                Menu(form, "restoreMenuItem");
                WaitForQueues();
                Select(form, "c.txt");
                OnDialog(box => { lines.Add(box.Text); box.Close(); });
                Menu(form, "retrieveMenuItem");
                Assert.False(File.Exists(Path.Combine((string)Arg(1), "c.txt")));

                Select(form, "c.txt");
                var archive = (GlacierArchive)((ListView)Find(form, "listView")).SelectedItems[0].Tag;
                for (int i = 0; i < 100 && archive.GetRetrievalJob().GetStatus() != GlacierJobStatus.Succeeded; i++)
                    Thread.Sleep(200);
                OnDialog(dialog =>
                {
                    ((FolderBrowserDialog)dialog.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).SelectedPath = (string)Arg(1);
                    dialog.DialogResult = DialogResult.OK;
                });
                Menu(form, "retrieveMenuItem");
                WaitForQueues();
            }
            Result(lines);
        }

        private static void OpenRetrievalOptions()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("Local disk"))
            {
                OnDialog(dialog =>
                {
                    lines.Add(Find(dialog, "siSelectAccount").Text);
                    lines.Add(string.Join("|", ((ComboBox)Find(dialog, "cbBuckets")).Items.Cast<object>()));
                    var timer = new System.Windows.Forms.Timer { Interval = 100 };
                    timer.Tick += delegate
                    {
                        Form error = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.Name == "ErrorForm");
                        if (error == null)
                            return;

                        timer.Stop();
                        lines.Add(Find(error, "lblMessage").Text);
                        error.Close();
                        Click(dialog, "btnCancel");
                    };
                    timer.Start();
                });
                Menu(form, "retrievalPoliciesMenuItem");
            }

            using (var form = new Form())
            {
                var policy = new GlacierSmartRestore();
                form.Controls.Add(policy);
                form.Show();
                policy.SetStrategy(GlacierRetrievalStrategy.Paid500GBSampleFirst);
                policy.SetMegabytesPerHour(12);
                policy.Loaded = true;
                bool changed = policy.Changed;
                Find(policy, "tbRate").Text = "12x";
                string refused = Find(policy, "tbRate").Text;
                Find(policy, "tbRate").Text = "24";
                lines.Add(string.Join("|", refused, policy.GetMegabytesPerHour(), Find(policy, "lblEstimate").Text, changed, policy.Changed));
            }
            Result(lines);
        }

        private static void WaitForQueues()
        {
            for (int i = 0; i < 300 && CommandManager.Instance.GetQueues().Any(queue => queue.GetItems().Count == 0 || queue.RunningCount + queue.GetItems().Count(item => item.Status == CommandQueue.QueueItemStatus.Pending) > 0); i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            Thread.Sleep(500);
        }
    }
}
