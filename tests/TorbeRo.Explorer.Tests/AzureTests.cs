using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Azure.Storage;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using Azure.Storage.Blobs.Specialized;
using TorbeRo.AzureClient.Options;
using TorbeRo.Client.Command;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console;
using TorbeRo.Explorer.Console.Controls.Options;
using TorbeRo.Tests;
using Xunit;
using static TorbeRo.Explorer.Tests.ExplorerFormTests;

namespace TorbeRo.Explorer.Tests
{
    [Collection("program runs")]
    public class AzureTests : ProgramFolderTests, IClassFixture<Azurite>, IClassFixture<Moto>
    {
        private readonly Azurite m_azurite;
        private readonly Moto m_moto;
        private readonly BlobServiceClient m_service;
        private readonly string m_unique = Guid.NewGuid().ToString("N").Substring(0, 8);

        public AzureTests(Azurite azurite, Moto moto)
        {
            m_azurite = azurite;
            m_moto = moto;
            m_service = new BlobServiceClient(new Uri(azurite.Url(string.Empty)), new StorageSharedKeyCredential(Azurite.Account, Azurite.Key));
        }

        [Fact]
        public void NewContainerIsMadeWithBlobLevelPublicAccess()
        {
            m_service.GetBlobContainerClient("listed-" + m_unique).Create();
            string home = NewProgramFolder(SettingsFile("7.8.0.0", Account()));

            string[] lines = Run(home, MakeContainer, "made-" + m_unique, 2);
            Assert.Contains("listed-" + m_unique, lines[0].Split('|'));
            Assert.Contains("made-" + m_unique, lines[1].Split('|'));
            Assert.Equal(PublicAccessType.Blob, m_service.GetBlobContainerClient("made-" + m_unique).GetAccessPolicy().Value.BlobPublicAccess);
            Assert.Equal("made", new WebClient().DownloadString(Upload("made-" + m_unique, "anyone.txt", "made")));
        }

        [Fact]
        public void ContainerNameOutsideTheRulesIsRefused()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0", Account()));

            Assert.Equal(new[] { "Create New Container", "False", "The container name must be in lowercase.", "False", "The container name must be between 3 and 63 characters long.", "True" },
                Run(home, EnterContainerNames, "Made-" + m_unique, "ab", "ok-" + m_unique));
            Assert.False(m_service.GetBlobContainerClient("ok-" + m_unique).Exists().Value);
        }

        [Fact]
        public void FoldersAndBlobsAreBrowsedMadeRenamedAndDeleted()
        {
            m_service.GetBlobContainerClient("work-" + m_unique).Create();
            Upload("work-" + m_unique, "dir/a.txt", "a");
            Upload("work-" + m_unique, "old.txt", "old");
            string home = NewProgramFolder(SettingsFile("7.8.0.0", Account()));

            Assert.Equal(new[] { "..|dir|old.txt", "..|dir|made|old.txt", "..|dir|made|new.txt", "..|a.txt", ".." }, Run(home, ChangeContainer, "work-" + m_unique));
            BlobContainerClient container = m_service.GetBlobContainerClient("work-" + m_unique);
            Assert.Equal(new[] { "made", "new.txt" }, container.GetBlobs().Select(blob => blob.Name).ToArray());
            Assert.Equal("true", container.GetBlobClient("made").GetProperties().Value.Metadata["hdi_isfolder"]);
            Assert.Equal("old", container.GetBlobClient("new.txt").DownloadContent().Value.Content.ToString());
        }

        [Fact]
        public void CopyAndMoveThroughTheQueueWithTheBlockSizeOfTheOptions()
        {
            string local = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "azure-copy-" + m_unique)).FullName;
            Directory.CreateDirectory(Path.Combine(local, "back"));
            File.WriteAllText(Path.Combine(local, "a.txt"), "aye");
            File.WriteAllText(Path.Combine(local, "b.txt"), "bee");
            File.WriteAllBytes(Path.Combine(local, "big.bin"), Enumerable.Range(0, 5 * 512 * 1024).Select(i => (byte)i).ToArray());
            m_service.GetBlobContainerClient("copy-" + m_unique).Create();
            new WebClient().UploadString(m_moto.Endpoint + "/copy-" + m_unique, "PUT", string.Empty);
            new WebClient().UploadString(m_moto.Endpoint + "/copy-" + m_unique + "/s3.txt", "PUT", "from s3");
            var disk = new FileSystem(new PhysicalFileSettings());
            var azure = new AzureStorage(Settings());
            var s3 = new S3Storage(new S3Settings { Name = "moto", AWSKey = "AKIAMOTO", AWSSecret = "secret", ServicePoint = m_moto.Endpoint });
            AzureOptions.Instance.ChunkSize = 1024 * 1024;
            try
            {
                StorageFolder container = azure.GetFolder("copy-" + m_unique, false);
                Copy(CommandType.Copy, disk.GetFolder(local, false).GetFiles(), container);
                Copy(CommandType.Copy, s3.GetFolder("copy-" + m_unique, false).GetFiles(), container);
                BlobContainerClient client = m_service.GetBlobContainerClient("copy-" + m_unique);
                Assert.Equal(new[] { "a.txt", "b.txt", "big.bin", "s3.txt" }, client.GetBlobs().Select(blob => blob.Name).ToArray());
                Assert.Equal(new long[] { 1024 * 1024, 1024 * 1024, 512 * 1024 }, client.GetBlockBlobClient("big.bin").GetBlockList().Value.CommittedBlocks.Select(block => block.SizeLong).ToArray());

                Copy(CommandType.Copy, container.GetFiles("b.txt"), disk.GetFolder(Path.Combine(local, "back"), false));
                Assert.Equal("bee", File.ReadAllText(Path.Combine(local, "back", "b.txt")));
                Copy(CommandType.Move, container.GetFiles("a.txt"), s3.GetFolder("copy-" + m_unique, false));
                Assert.Equal("aye", new StreamReader(s3.GetFolder("copy-" + m_unique, false).GetFiles("a.txt")[0].OpenRead()).ReadToEnd());
                Assert.False(client.GetBlobClient("a.txt").Exists().Value);
            }
            finally
            {
                AzureOptions.Instance.ChunkSize = 4 * 1024 * 1024;
                Directory.Delete(local, true);
            }
        }

        [Fact]
        public void BlockSizeIsKeptByTheOptionsAndShownOnTheirPage()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0", "</SettingsCollection><AzureOptions><ChunkSize>3145728</ChunkSize></AzureOptions><SettingsCollection>"));

            Assert.Equal(new[] { "Azure Multipart Upload", "3", "False" }, Run(home, SetBlockSize, 5));
            Assert.Equal(new[] { "Azure Multipart Upload", "5", "False" }, Run(home, SetBlockSize, 5));
        }

        [Fact]
        public void StoredAccessPolicyAndPublicLevelAreSavedAndReadBack()
        {
            BlobContainerClient container = m_service.GetBlobContainerClient("acl-" + m_unique);
            container.Create(PublicAccessType.BlobContainer);
            string home = NewProgramFolder(SettingsFile("7.8.0.0", Account()));

            Assert.Equal(new[] { "Container", string.Empty }, Run(home, EditContainerAccess, "acl-" + m_unique, "Off", "readers", "rl"));
            BlobContainerAccessPolicy policy = container.GetAccessPolicy().Value;
            Assert.Equal(PublicAccessType.None, policy.BlobPublicAccess);
            Assert.Equal("readers", policy.SignedIdentifiers.Single().Id);
            Assert.Equal("rl", policy.SignedIdentifiers.Single().AccessPolicy.Permissions);
            Assert.Equal(new[] { "Off", "readers:rl" }, Run(home, EditContainerAccess, "acl-" + m_unique, null, null, null));
        }

        [Fact]
        public void MetricsAreTurnedOnWithTheirRetentionAndReadBack()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0", Account()));

            Run(home, EditMetrics, true, 7);
            BlobServiceProperties properties = m_service.GetProperties().Value;
            Assert.True(properties.HourMetrics.Enabled);
            Assert.Equal(7, properties.HourMetrics.RetentionPolicy.Days);
            Assert.True(properties.Logging.Write);
            Assert.Equal(new[] { "azurite", "True", "True", "7" }, Run(home, EditMetrics, null, 0));
        }

        [Fact]
        public void ContainerFolderAndBlobPropertiesShowTheirFields()
        {
            string name = "props-" + m_unique;
            m_service.GetBlobContainerClient(name).Create();
            Upload(name, "docs/a.txt", "12345");
            string url = Upload(name, "docs/b.txt", "123");
            string home = NewProgramFolder(SettingsFile("7.8.0.0", Account()));

            DateTimeOffset modified = m_service.GetBlobContainerClient(name).GetBlobClient("docs/b.txt").GetProperties().Value.LastModified;
            Assert.Equal(new[]
            {
                "General|Container name=" + name + "|Total files=2|Total size=8 bytes",
                "General|Container name=" + name + "|Total files=2|Total size=8 bytes",
                "General|Object Key=docs/b.txt|Container name=" + name + "|Last Modified=" + modified.LocalDateTime + "|Size=3|Web URL=" + url
            }, Run(home, ShowProperties, name));
        }

        private AzureSettings Settings()
        {
            return new AzureSettings { Name = "azurite", Account = Azurite.Account, SharedKey = Azurite.Key, AccountType = AzureAccountType.DevelopmentStorage, ServicePoint = m_azurite.ServicePoint };
        }

        private string Account()
        {
            return "<Settings xsi:type='AzureSettings'><Name>azurite</Name><Account>" + Azurite.Account + "</Account><SharedKey>" + Client.Options.Settings.Encrypt(Azurite.Key) +
                "</SharedKey><UseSSL>false</UseSSL><AccountType>DevelopmentStorage</AccountType><ServicePoint>" + m_azurite.ServicePoint + "</ServicePoint></Settings>";
        }

        private string Upload(string container, string name, string content)
        {
            BlobClient blob = m_service.GetBlobContainerClient(container).GetBlobClient(name);
            blob.Upload(BinaryData.FromString(content));
            return blob.Uri.ToString();
        }

        private static void Copy(CommandType type, StorageFile[] files, StorageFolder destination)
        {
            var args = new CommandEventArgs(new List<StorageItem>(files), type, files[0].Parent, destination, null);
            var done = new ManualResetEvent(false);
            args.Queue.QueueCompleted += delegate { done.Set(); };
            CommandManager.Instance.RunCommand(new DefaultCommandFactory(), args, false);
            Assert.True(done.WaitOne(30000));
            Assert.Equal(files.Length, args.Queue.SuccessCount);
        }

        private static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 300 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private static void WaitForQueue()
        {
            WaitFor(() => CommandManager.Instance.GetQueues().Any(queue => queue.SuccessCount > 0));
        }

        private static void MakeContainer()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("azurite"))
            {
                lines.Add(Listed(form));
                OnDialog(dialog =>
                {
                    ((ComboBox)Find(dialog, "cbxAccessType")).SelectedIndex = (int)Arg(1);
                    Enter(dialog, "txtName", (string)Arg(0));
                });
                Menu(form, "newBucketMenuItem");
                lines.Add(Listed(form));
            }
            Result(lines);
        }

        private static void EnterContainerNames()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("azurite"))
            {
                OnDialog(dialog =>
                {
                    lines.Add(dialog.Text);
                    foreach (string name in new[] { (string)Arg(0), (string)Arg(1), (string)Arg(2) })
                    {
                        Find(dialog, "txtName").Text = name;
                        lines.Add(Find(dialog, "btnOK").Enabled.ToString());
                        if (Find(dialog, "lblError").Text.Length > 0)
                            lines.Add(Find(dialog, "lblError").Text);
                    }
                    Click(dialog, "btnCancel");
                });
                Menu(form, "newBucketMenuItem");
            }
            Result(lines);
        }

        private static void ChangeContainer()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("azurite", (string)Arg(0)))
            {
                lines.Add(Listed(form));
                OnDialog(dialog => Enter(dialog, "txtName", "made"));
                Menu(form, "newFolderMenuItem");
                lines.Add(Listed(form));

                Select(form, "old.txt");
                OnDialog(dialog => Enter(dialog, "txtOutput", "new.txt"));
                Menu(form, "renameMenuItem");
                lines.Add(Listed(form));

                Activate(form, "dir");
                lines.Add(Listed(form));
                Select(form, "a.txt");
                OnDialog(dialog => Click(dialog, "button1"));
                Menu(form, "deleteMenuItem");
                lines.Add(Listed(form));
            }
            Result(lines);
        }

        private static void SetBlockSize()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("My Computer"))
            {
                OnDialog(dialog =>
                {
                    var pages = (TreeView)Find(dialog, "pagesTree");
                    pages.SelectedNode = pages.Nodes.Cast<TreeNode>().First(node => node.Tag is AzureMultipartUploadOptions);
                    var size = (NumericUpDown)Find(dialog, "numChunkSize");
                    lines.Add(pages.SelectedNode.Text);
                    lines.Add(size.Value.ToString());
                    lines.Add(Find(dialog, "cbxParallelUpload").Enabled.ToString());
                    size.Value = (int)Arg(0);
                    Click(dialog, "btnOK");
                });
                Menu(form, "optionsMenuItem");
            }
            Result(lines);
        }

        private static void EditContainerAccess()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("azurite"))
            {
                Select(form, (string)Arg(0));
                OnDialog(dialog =>
                {
                    var access = (ComboBox)Find(dialog, "cbxAccessType");
                    var grid = (DataGridView)Find(dialog, "gridPolicies");
                    WaitFor(() => Find(dialog, "aclControl").Enabled);
                    lines.Add(((TorbeRo.AzureClient.Security.ContainerPublicAccessType)access.SelectedIndex).ToString());
                    lines.Add(string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[0].Value + ":" + row.Cells[3].Value)));
                    if (Arg(1) != null)
                    {
                        access.SelectedIndex = (int)Enum.Parse(typeof(TorbeRo.AzureClient.Security.ContainerPublicAccessType), (string)Arg(1));
                        Click(dialog, "btnAddPolicy");
                        grid.Rows[0].Cells[0].Value = Arg(2);
                        grid.Rows[0].Cells[3].Value = Arg(3);
                    }
                    Click(dialog, "btnOK");
                });
                Menu(form, "containerAccessMenuItem");
                WaitForQueue();
            }
            Result(lines);
        }

        private static void ShowProperties()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("azurite"))
            {
                string[] path = { (string)Arg(0), "docs", "b.txt" };
                for (int i = 0; i < path.Length; i++)
                {
                    if (i > 0)
                        Activate(form, path[i - 1]);
                    Select(form, path[i]);
                    OnDialog(dialog =>
                    {
                        object wrapper = ((PropertyGrid)Find(dialog, "propertyGrid")).SelectedObject;
                        PropertyDescriptor[] properties = TypeDescriptor.GetProperties(wrapper).Cast<PropertyDescriptor>().ToArray();
                        WaitFor(() => properties.All(property => (string)property.GetValue(wrapper) != TorbeRo.Explorer.Console.Properties.Resources.strRetrievingData));
                        IEnumerable<string> tabs = ((TabControl)Find(dialog, "tabControl")).TabPages.Cast<TabPage>().Select(tab => tab.Text);
                        lines.Add(string.Join("|", tabs.Concat(properties.Select(property => property.DisplayName + "=" + property.GetValue(wrapper)))));
                        Click(dialog, "btnCancel");
                    });
                    Menu(form, "propertiesMenuItem");
                }
            }
            Result(lines);
        }

        private static void EditMetrics()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("azurite"))
            {
                OnDialog(select =>
                {
                    lines.Add(((ComboBox)Find(select, "accountList")).Text);
                    OnDialog(dialog =>
                    {
                        WaitFor(() => Find(dialog, "chkAzureUsage").Enabled);
                        var usage = (CheckBox)Find(dialog, "chkAzureUsage");
                        var days = (CheckBox)Find(dialog, "chkDays");
                        var retention = (NumericUpDown)Find(dialog, "ndnRetention");
                        lines.AddRange(new[] { usage.Checked.ToString(), days.Checked.ToString(), retention.Value.ToString() });
                        if (Arg(0) != null)
                        {
                            usage.Checked = days.Checked = (bool)Arg(0);
                            retention.Value = (int)Arg(1);
                        }
                        Click(dialog, "btnOK");
                    });
                    Click(select, "btnOK");
                });
                Menu(form, "storageAnalyticsMenuItem");
                WaitForQueue();
            }
            Result(lines.Skip(Arg(0) == null ? 0 : 4));
        }
    }
}
