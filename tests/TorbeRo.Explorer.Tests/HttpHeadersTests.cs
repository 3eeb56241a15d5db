using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Amazon.Runtime;
using Amazon.S3;
using Amazon.S3.Model;
using TorbeRo.Client.Command;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Tests;
using Xunit;
using static TorbeRo.Explorer.Tests.ExplorerFormTests;

namespace TorbeRo.Explorer.Tests
{
    [Collection("program runs")]
    public class HttpHeadersTests : ProgramFolderTests, IClassFixture<Moto>
    {
        private readonly Moto m_moto;
        private readonly AmazonS3Client m_s3;
        private readonly string m_bucket = "headers-" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public HttpHeadersTests(Moto moto)
        {
            m_moto = moto;
            m_s3 = new AmazonS3Client(new BasicAWSCredentials("x", "x"), new AmazonS3Config { ServiceURL = moto.Endpoint, ForcePathStyle = true, AuthenticationRegion = "us-east-1" });
            m_s3.PutBucketAsync(m_bucket).Wait();
        }

        [Fact]
        public void HeadersAreSetOnEverySelectedFile()
        {
            Put("a.txt", "x-amz-meta-kept", "yes");
            Put("b.txt", "x-amz-meta-kept", "yes");
            string home = NewProgramFolder(Accounts());

            Assert.Equal(new[] { "False", "False", "x-amz-meta-kept" }, Run(home, SetHeaders, m_bucket));
            foreach (string key in new[] { "a.txt", "b.txt" })
            {
                GetObjectMetadataResponse head = Head(key);
                Assert.Equal("max-age=60", head.Headers.CacheControl);
                Assert.Equal("alice", head.Metadata["x-amz-meta-owner"]);
                Assert.Equal("yes", head.Metadata["x-amz-meta-kept"]);
            }
        }

        [Fact]
        public void OneFileShowsItsHeadersAndLosesTheRemovedOne()
        {
            Put("one.txt", "x-amz-meta-gone", "1");
            string home = NewProgramFolder(Accounts());

            Assert.Contains("x-amz-meta-gone", Run(home, RemoveHeader, m_bucket));
            GetObjectMetadataResponse head = Head("one.txt");
            Assert.DoesNotContain("x-amz-meta-gone", head.Metadata.Keys);
            Assert.Equal("text/plain", head.Headers.ContentType);
        }

        [Fact]
        public void UploadRuleKeepsAfterRestartAndSetsHeadersOfMatchingFilesOnly()
        {
            string home = NewProgramFolder(Accounts());
            string source = Directory.CreateDirectory(Path.Combine(home, "site")).FullName;
            foreach (string name in new[] { "a.css", "b.css", "c.txt" })
            {
                File.WriteAllText(Path.Combine(source, name), "body {}");
            }

            Assert.Equal(new[] { "Set HTTP headers when uploading files of types *.css to any bucket" }, Run(home, MakeRule));
            Assert.Equal(new[] { "Set HTTP headers when uploading files of types *.css to any bucket" }, Run(home, UploadWithRules, source, m_bucket));
            foreach (string key in new[] { "a.css", "b.css" })
            {
                Assert.Equal("max-age=600", Head(key).Headers.CacheControl);
                Assert.Equal("text/css", Head(key).Headers.ContentType);
            }
            Assert.Null(Head("c.txt").Headers.CacheControl);
        }

        [Fact]
        public void SignedUrlFetchesTheFile()
        {
            Put("page.txt", "x-amz-meta-any", "1");
            string home = NewProgramFolder(Accounts());

            string[] urls = Run(home, MakeUrls, m_bucket);
            Assert.Equal(m_moto.Endpoint + "/" + m_bucket + "/page.txt", urls[0]);
            Assert.Contains("X-Amz-Signature=", urls[1]);
            var curl = Process.Start(new ProcessStartInfo("curl", "-sf \"" + urls[1] + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            Assert.Equal("content of page.txt", curl.StandardOutput.ReadToEnd());
            curl.WaitForExit();
            Assert.Equal(0, curl.ExitCode);
        }

        [Fact]
        public void StandardHeaderIsOfferedWithItsValuesAfterRestart()
        {
            Put("page.txt", "x-amz-meta-any", "1");
            string home = NewProgramFolder(Accounts());

            Assert.Contains("x-amz-meta-team|User defined", Run(home, AddStandardHeader));
            Assert.Equal(new[] { "True", "web" }, Run(home, OfferedHeader, m_bucket));
        }

        private string Accounts()
        {
            return SettingsFile("7.8.0.0", "<Settings xsi:type='PhysicalFileSettings'><Name>Local disk</Name></Settings>" +
                "<Settings xsi:type='S3Settings'><Name>moto</Name><AWSKey>AKIAMOTO</AWSKey><AWSSecret>" + TorbeRo.Client.Options.Settings.Encrypt("secret") + "</AWSSecret><ServicePoint>" + m_moto.Endpoint + "</ServicePoint></Settings>");
        }

        private void Put(string key, string meta, string value)
        {
            var request = new PutObjectRequest { BucketName = m_bucket, Key = key, ContentBody = "content of " + key, ContentType = "text/plain" };
            request.Metadata.Add(meta, value);
            m_s3.PutObjectAsync(request).Wait();
        }

        private GetObjectMetadataResponse Head(string key)
        {
            return m_s3.GetObjectMetadataAsync(m_bucket, key).Result;
        }

        private static void SetHeaders()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("moto", (string)Arg(0)))
            {
                ((ListView)Find(form, "listView")).Items.Cast<ListViewItem>().Where(item => item.Text != "..").ToList().ForEach(item => item.Selected = true);
                OnDialog(dialog =>
                {
                    OnDialog(edit =>
                    {
                        lines.Add(Find(edit, "btnOK").Enabled.ToString());
                        Find(edit, "cmbName").Text = "  ";
                        lines.Add(Find(edit, "btnOK").Enabled.ToString());
                        AddHeader(edit, "Cache-Control", "max-age=60");
                    });
                    Click(dialog, "btnAdd");
                    OnDialog(edit => AddHeader(edit, "x-amz-meta-owner", "alice"));
                    Click(dialog, "btnAdd");
                    lines.Add(ListedHeaders(dialog).First(name => name != "Cache-Control" && name != "x-amz-meta-owner" && name != "Content-Type"));
                    Click(dialog, "btnOK");
                });
                Menu(form, "setHttpHeadersMenuItem");
                WaitForQueues();
            }
            Result(lines);
        }

        private static void RemoveHeader()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("moto", (string)Arg(0)))
            {
                Select(form, "one.txt");
                OnDialog(dialog =>
                {
                    lines.AddRange(ListedHeaders(dialog));
                    ((ListView)Find(dialog, "lvHeaders")).Items.Cast<ListViewItem>().First(item => item.Text == "x-amz-meta-gone").Selected = true;
                    OnDialog(box => box.Controls.OfType<Button>().First(button => button.DialogResult == DialogResult.Yes || button.Text.Contains("Yes")).PerformClick());
                    Click(dialog, "btnRemove");
                    Click(dialog, "btnOK");
                });
                Menu(form, "setHttpHeadersMenuItem");
                WaitForQueues();
            }
            Result(lines);
        }

        private static void MakeRule()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("moto"))
            {
                OnDialog(rules =>
                {
                    OnDialog(rule =>
                    {
                        OnDialog(headers =>
                        {
                            OnDialog(edit => AddHeader(edit, "Content-Type", "text/css"));
                            Click(headers, "btnAdd");
                            OnDialog(edit => AddHeader(edit, "Cache-Control", "max-age=600"));
                            Click(headers, "btnAdd");
                            Click(headers, "btnOK");
                        });
                        ((ComboBox)Find(rule, "cmbType")).SelectedIndex = 2;
                        ((RadioButton)Find(rule, "rbInclude")).Checked = true;
                        Find(rule, "txtFilter").Text = "*.css";
                        Click(rule, "btnOK");
                    });
                    Click(rules, "btnAdd");
                    lines.AddRange(ListedRules(rules));
                    Click(rules, "btnOK");
                });
                Menu(form, "uploadRulesMenuItem");
            }
            Result(lines);
        }

        private static void UploadWithRules()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("moto"))
            {
                OnDialog(rules =>
                {
                    lines.AddRange(ListedRules(rules));
                    Click(rules, "btnOK");
                });
                Menu(form, "uploadRulesMenuItem");
            }
            StorageFolder source = OptionsFactory.Factory.Instances.Find(cloud => cloud.ToString() == "Local disk").GetFolder((string)Arg(0), false);
            StorageFolder bucket = OptionsFactory.Factory.Instances.Find(cloud => cloud.ToString() == "moto").GetFolder((string)Arg(1), false);
            var copy = new CopyParameters();
            copy.FillRules(OptionsFactory.Factory.UploadRules.Rules);
            CommandManager.Instance.RunCommand(new DefaultCommandFactory(), new CommandRequest(source.GetFiles().Cast<StorageItem>().ToList(), CommandType.Copy, source, bucket, copy), true);
            WaitForQueues();
            Result(lines);
        }

        private static void MakeUrls()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("moto", (string)Arg(0)))
            {
                Select(form, "page.txt");
                OnDialog(dialog =>
                {
                    lines.Add(Find(dialog, "txtUrls").Text);
                    ((RadioButton)Find(dialog, "rbSigned")).Checked = true;
                    Click(dialog, "btnGenerate");
                    lines.Add(Find(dialog, "txtUrls").Text);
                    Click(dialog, "btnOK");
                });
                Menu(form, "webUrlMenuItem");
            }
            Result(lines);
        }

        private static void AddStandardHeader()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("moto"))
            {
                OnDialog(dialog =>
                {
                    OnDialog(header =>
                    {
                        Find(header, "txtName").Text = "x-amz-meta-team";
                        OnDialog(value => Enter(value, "txtName", "web"));
                        Click(header, "btnAdd");
                        Click(header, "btnOK");
                    });
                    Click(dialog, "btnAdd");
                    lines.AddRange(((ListView)Find(dialog, "lwHeaders")).Items.Cast<ListViewItem>().Select(item => item.Text + "|" + item.SubItems[1].Text));
                    Click(dialog, "btnOK");
                });
                Menu(form, "httpHeadersMenuItem");
            }
            Result(lines);
        }

        private static void OfferedHeader()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("moto", (string)Arg(0)))
            {
                Select(form, "page.txt");
                OnDialog(dialog =>
                {
                    OnDialog(edit =>
                    {
                        var names = (ComboBox)Find(edit, "cmbName");
                        lines.Add(names.Items.Contains("x-amz-meta-team").ToString());
                        names.Text = "x-amz-meta-team";
                        lines.AddRange(((ComboBox)Find(edit, "cmbValue")).Items.Cast<string>());
                        Click(edit, "btnCancel");
                    });
                    Click(dialog, "btnAdd");
                    Click(dialog, "btnCancel");
                });
                Menu(form, "setHttpHeadersMenuItem");
            }
            Result(lines);
        }

        private static void AddHeader(Form edit, string name, string value)
        {
            Find(edit, "cmbName").Text = name;
            Find(edit, "cmbValue").Text = value;
            Click(edit, "btnOK");
        }

        private static IEnumerable<string> ListedHeaders(Form dialog)
        {
            return ((ListView)Find(dialog, "lvHeaders")).Items.Cast<ListViewItem>().Select(item => item.Text).ToList();
        }

        private static IEnumerable<string> ListedRules(Form dialog)
        {
            var list = (ListBox)Find(dialog, "lbRules");
            return list.Items.Cast<object>().Select(list.GetItemText).ToList();
        }

        private static void WaitForQueues()
        {
            for (int i = 0; i < 300 && CommandManager.Instance.GetQueues().Any(queue => queue.GetItems().Count == 0 || queue.RunningCount + queue.GetItems().Count(item => item.Status == CommandQueue.QueueItemStatus.Pending) > 0); i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            Application.DoEvents();
        }
    }
}
