using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Amazon.Runtime;
using Amazon.S3;
using Amazon.S3.Model;
using TorbeRo.Client.Command;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Explorer.Console.Controls.Options;
using TorbeRo.Explorer.Console.Wrappers;
using TorbeRo.Tests;
using Xunit;
using static TorbeRo.Explorer.Tests.ExplorerFormTests;

namespace TorbeRo.Explorer.Tests
{
    [Collection("program runs")]
    public class S3PropertiesTests : ProgramFolderTests, IClassFixture<Moto>
    {
        private static readonly string[] Pages = { "_generalPage", "_loggingOptions", "_bucketVersioningOptions", "_websiteOptions", "_taggingOptions", "_s3AccelerateOptions", "_bucketDefaultsOptions" };

        private readonly Moto m_moto;
        private readonly AmazonS3Client m_s3;
        private readonly string m_bucket = "props-" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public S3PropertiesTests(Moto moto)
        {
            m_moto = moto;
            m_s3 = new AmazonS3Client(new BasicAWSCredentials("x", "x"), new AmazonS3Config { ServiceURL = moto.Endpoint, ForcePathStyle = true, AuthenticationRegion = "us-east-1" });
        }

        [Fact]
        public void BucketTabsWriteTheirSettingsAndShowThemAgain()
        {
            m_s3.PutBucketAsync(m_bucket).Wait();
            m_s3.PutBucketAsync(new PutBucketRequest { BucketName = m_bucket + "-logs", CannedACL = S3CannedACL.LogDeliveryWrite }).Wait();
            string home = NewProgramFolder(Accounts());

            Assert.Equal("False", Run(home, ReadBucketProperties, m_bucket)[3]);
            Run(home, SetBucketProperties, m_bucket);
            Assert.Equal(VersionStatus.Enabled, m_s3.GetBucketVersioningAsync(m_bucket).Result.VersioningConfig.Status);
            Assert.Equal(m_bucket + "-logs", m_s3.GetBucketLoggingAsync(new GetBucketLoggingRequest { BucketName = m_bucket }).Result.BucketLoggingConfig.TargetBucketName);
            Assert.Equal("error.html", m_s3.GetBucketWebsiteAsync(m_bucket).Result.WebsiteConfiguration.ErrorDocument);
            Assert.Equal(new[] { "team=web" }, m_s3.GetBucketTaggingAsync(new GetBucketTaggingRequest { BucketName = m_bucket }).Result.TagSet.Select(tag => tag.Key + "=" + tag.Value));

            Assert.Equal(new[] { "True", m_bucket + "-logs", "access/", "True", "home.html", "error.html", "team=web", "False" }, Run(home, ReadBucketProperties, m_bucket));
        }

        [Fact]
        public void LifecycleRulesAreSavedEditedAndRemoved()
        {
            m_s3.PutBucketAsync(m_bucket).Wait();
            string home = NewProgramFolder(Accounts());

            Assert.Equal(new[] { "logs/|In 30 days|True", "All objects|In 365 days|True" }, Run(home, AddLifecycleRules, m_bucket));
            List<LifecycleRule> rules = m_s3.GetLifecycleConfigurationAsync(m_bucket).Result.Configuration.Rules;
            Assert.Equal(new[] { "logs/:GLACIER:30:", ":::365" }, rules.Select(rule => Prefix(rule) + ":" + rule.Transitions?[0].StorageClass.Value + ":" + rule.Transitions?[0].Days + ":" + rule.Expiration?.Days));

            Assert.Equal(new[] { "old/|In 30 days|False" }, Run(home, ChangeLifecycleRules, m_bucket));
            LifecycleRule rule2 = m_s3.GetLifecycleConfigurationAsync(m_bucket).Result.Configuration.Rules.Single();
            Assert.Equal("old/", Prefix(rule2));
            Assert.Equal(LifecycleRuleStatus.Disabled, rule2.Status);
        }

        [Fact]
        public void RetentionIsSetInTheChosenModeAndAPastDateIsRefused()
        {
            m_s3.PutBucketAsync(new PutBucketRequest { BucketName = m_bucket, ObjectLockEnabledForBucket = true }).Wait();
            m_s3.PutObjectAsync(new PutObjectRequest { BucketName = m_bucket, Key = "locked.txt", ContentBody = "kept" }).Wait();
            string home = NewProgramFolder(Accounts());

            Assert.Equal(new[] { "refused", "OK" }, Run(home, LockFile, m_bucket));
            GetObjectMetadataResponse head = m_s3.GetObjectMetadataAsync(m_bucket, "locked.txt").Result;
            Assert.Equal(ObjectLockMode.Governance, head.ObjectLockMode);
            Assert.Equal(DateTime.UtcNow.Date.AddDays(10), head.ObjectLockRetainUntilDate.Value.ToUniversalTime().Date);
        }

        [Fact]
        public void FilePropertiesShowItsFieldsAndChangeItsStorageClassAndEncryption()
        {
            m_s3.PutBucketAsync(m_bucket).Wait();
            m_s3.PutObjectAsync(new PutObjectRequest { BucketName = m_bucket, Key = "docs/a.txt", ContentBody = "12345" }).Wait();
            m_s3.PutObjectAsync(new PutObjectRequest { BucketName = m_bucket, Key = "docs/b.txt", ContentBody = "123" }).Wait();
            string home = NewProgramFolder(Accounts());

            Assert.Equal(new[] { "2", "8 bytes", "5", "docs/a.txt", m_bucket, "Standard" }, Run(home, ChangeFile, m_bucket));
            GetObjectMetadataResponse head = m_s3.GetObjectMetadataAsync(m_bucket, "docs/a.txt").Result;
            Assert.Equal(S3StorageClass.StandardInfrequentAccess, head.StorageClass);
            Assert.Equal(ServerSideEncryptionMethod.AES256, head.ServerSideEncryptionMethod);
            Assert.Equal("12345", new System.IO.StreamReader(m_s3.GetObjectAsync(m_bucket, "docs/a.txt").Result.ResponseStream).ReadToEnd());
        }

        [Fact]
        public void FileIsRestoredFromGlacierForTheChosenDays()
        {
            m_s3.PutBucketAsync(m_bucket).Wait();
            m_s3.PutObjectAsync(new PutObjectRequest { BucketName = m_bucket, Key = "cold.txt", ContentBody = "ice", StorageClass = S3StorageClass.Glacier }).Wait();
            string home = NewProgramFolder(Accounts());

            Run(home, RestoreFile, m_bucket);
            GetObjectMetadataResponse head = m_s3.GetObjectMetadataAsync(m_bucket, "cold.txt").Result;
            Assert.Equal(DateTime.UtcNow.Date.AddDays(14), head.RestoreExpiration.Value.ToUniversalTime().Date);
        }

        [Fact]
        public void RuleAndTagEditorsRefuseWhatS3Refuses()
        {
            Assert.Equal(new[]
            {
                "The transition date is in the past.",
                "The archive to Glacier date must be before the expiration date.",
                "OK",
                "This value already exists.",
                "You can't leave this empty",
                "team=ops|zone=b"
            }, Run(NewProgramFolder(null), EditRuleAndTags));
        }

        private static string Prefix(LifecycleRule rule)
        {
            return rule.Filter.Prefix ?? ((LifecyclePrefixPredicate)rule.Filter.LifecycleFilterPredicate).Prefix;
        }

        private string Accounts()
        {
            return SettingsFile("7.8.0.0", "<Settings xsi:type='S3Settings'><Name>moto</Name><AWSKey>AKIAMOTO</AWSKey><AWSSecret>" + Settings.Encrypt("secret") + "</AWSSecret><ServicePoint>" + m_moto.Endpoint + "</ServicePoint></Settings>");
        }

        private static void SetBucketProperties()
        {
            using (ExplorerForm form = Open("moto"))
            {
                Select(form, (string)Arg(0));
                OnDialog(dialog =>
                {
                    WaitLoaded(dialog);
                    ((CheckBox)Find(dialog, "chkVersioning")).Checked = true;
                    ((CheckBox)Find(dialog, "chkEnableLogging")).Checked = true;
                    Find(dialog, "cmbTargetBucket").Text = (string)Arg(0) + "-logs";
                    Find(dialog, "txtTargetPrefix").Text = "access/";
                    ((CheckBox)Find(dialog, "chkWebsite")).Checked = true;
                    Find(dialog, "txtIndexDocument").Text = "home.html";
                    Find(dialog, "txtErrorDocument").Text = "error.html";
                    OnDialog(tag =>
                    {
                        Find(tag, "txtKey").Text = "team";
                        Find(tag, "txtValue").Text = "web";
                        Click(tag, "btnOK");
                    });
                    ((TabControl)Find(dialog, "tabControl")).SelectedTab = (TabPage)Find(dialog, "_taggingTab");
                    Click(dialog, "btnAdd");
                    Click(dialog, "btnOK");
                });
                Menu(form, "propertiesMenuItem");
            }
            Result(new string[0]);
        }

        private static void ReadBucketProperties()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("moto"))
            {
                Select(form, (string)Arg(0));
                OnDialog(dialog =>
                {
                    WaitLoaded(dialog);
                    lines.Add(((CheckBox)Find(dialog, "chkVersioning")).Checked.ToString());
                    lines.Add(Find(dialog, "cmbTargetBucket").Text);
                    lines.Add(Find(dialog, "txtTargetPrefix").Text);
                    lines.Add(((CheckBox)Find(dialog, "chkWebsite")).Checked.ToString());
                    lines.Add(Find(dialog, "txtIndexDocument").Text);
                    lines.Add(Find(dialog, "txtErrorDocument").Text);
                    lines.AddRange(((ListView)Find(dialog, "lstTags")).Items.Cast<ListViewItem>().Select(item => item.Text + "=" + item.SubItems[1].Text));
                    lines.Add(Find(dialog, "btnApply").Enabled.ToString());
                    Click(dialog, "btnCancel");
                });
                Menu(form, "propertiesMenuItem");
            }
            Result(lines);
        }

        private static void AddLifecycleRules()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("moto"))
            {
                Select(form, (string)Arg(0));
                OnDialog(dialog =>
                {
                    WaitFor(() => Find(dialog, "btnAdd").Enabled);
                    OnDialog(rule =>
                    {
                        Find(rule, "txtPrefix").Text = "logs/";
                        ((CheckBox)Find(rule, "chkTransition")).Checked = true;
                        var classes = (ComboBox)Find(rule, "cmbStorageClass");
                        classes.SelectedItem = classes.Items.Cast<object>().First(item => item.ToString() == "Glacier Flexible Retrieval");
                        ((NumericUpDown)Find(Find(rule, "dayDateTransition"), "numDays")).Value = 30;
                        Click(rule, "btnOK");
                    });
                    Click(dialog, "btnAdd");
                    OnDialog(rule =>
                    {
                        ((CheckBox)Find(rule, "chkExpiration")).Checked = true;
                        ((NumericUpDown)Find(Find(rule, "dayDateExpiration"), "numDays")).Value = 365;
                        Click(rule, "btnOK");
                    });
                    Click(dialog, "btnAdd");
                    Click(dialog, "btnOK");
                });
                Menu(form, "lifecycleRulesMenuItem");
                OnDialog(dialog =>
                {
                    WaitFor(() => Find(dialog, "btnAdd").Enabled);
                    lines.AddRange(ListedRules(dialog));
                    Click(dialog, "btnCancel");
                });
                Menu(form, "lifecycleRulesMenuItem");
            }
            Result(lines);
        }

        private static void ChangeLifecycleRules()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("moto"))
            {
                Select(form, (string)Arg(0));
                OnDialog(dialog =>
                {
                    WaitFor(() => Find(dialog, "btnAdd").Enabled);
                    var list = (ListView)Find(dialog, "listView");
                    list.Items[1].Selected = true;
                    OnDialog(box => box.Controls.OfType<Button>().First(button => button.DialogResult == DialogResult.Yes || button.Text.Contains("Yes")).PerformClick());
                    Click(dialog, "btnRemove");
                    list.Items[0].Selected = true;
                    OnDialog(rule =>
                    {
                        Find(rule, "txtPrefix").Text = "old/";
                        Click(rule, "btnOK");
                    });
                    Click(dialog, "btnEdit");
                    list.Items[0].Checked = false;
                    lines.AddRange(ListedRules(dialog));
                    Click(dialog, "btnOK");
                });
                Menu(form, "lifecycleRulesMenuItem");
            }
            Result(lines);
        }

        private static IEnumerable<string> ListedRules(Form dialog)
        {
            return ((ListView)Find(dialog, "listView")).Items.Cast<ListViewItem>()
                .Select(item => item.Text + "|" + item.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(sub => sub.Text).First(text => text.Length > 0) + "|" + item.Checked).ToList();
        }

        private static void LockFile()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("moto", (string)Arg(0)))
            {
                Select(form, "locked.txt");
                OnDialog(dialog =>
                {
                    var date = (DateTimePicker)Find(dialog, "dpRetainUntilDate");
                    date.Value = DateTime.Now.Date.AddDays(-1);
                    OnDialog(box =>
                    {
                        lines.Add(dialog.Visible ? "refused" : "closed");
                        box.Close();
                    });
                    Click(dialog, "btnOK");
                    var timer = new System.Windows.Forms.Timer { Interval = 300 };
                    timer.Tick += delegate
                    {
                        timer.Stop();
                        date.Value = DateTime.Now.Date.AddDays(10);
                        ((RadioButton)Find(dialog, "rbGovernanceMode")).Checked = true;
                        Click(dialog, "btnOK");
                        lines.Add(dialog.DialogResult.ToString());
                    };
                    timer.Start();
                });
                Menu(form, "objectLockMenuItem");
            }
            Result(lines);
        }

        private static void ChangeFile()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("moto", (string)Arg(0)))
            {
                Select(form, "docs");
                OnDialog(dialog =>
                {
                    WaitLoaded(dialog);
                    var folder = (FolderWrapper)((PropertyGrid)Find(dialog, "propertyGrid")).SelectedObject;
                    WaitFor(() => folder.TotalSize != TorbeRo.Explorer.Console.Properties.Resources.strRetrievingData && folder.TotalFiles != TorbeRo.Explorer.Console.Properties.Resources.strRetrievingData);
                    lines.Add(folder.TotalFiles);
                    lines.Add(folder.TotalSize);
                    Click(dialog, "btnCancel");
                });
                Menu(form, "propertiesMenuItem");

                Activate(form, "docs");
                Select(form, "a.txt");
                OnDialog(dialog =>
                {
                    WaitLoaded(dialog);
                    var file = (FileWrapper)((PropertyGrid)Find(dialog, "propertyGrid")).SelectedObject;
                    WaitFor(() => file.Size != TorbeRo.Explorer.Console.Properties.Resources.strRetrievingData);
                    lines.AddRange(new[] { file.Size, file.ObjectKey });
                    WaitFor(() => file.BucketName != TorbeRo.Explorer.Console.Properties.Resources.strRetrievingData);
                    lines.Add(file.BucketName);
                    var classes = (ComboBox)Find(dialog, "cmbStorageClass");
                    lines.Add(classes.Text);
                    classes.SelectedItem = classes.Items.Cast<object>().First(item => item.ToString() == "Standard-IA");
                    ((CheckBox)Find(dialog, "encryptionCheckBox")).Checked = true;
                    Click(dialog, "btnOK");
                });
                Menu(form, "propertiesMenuItem");
                WaitForCommand(CommandType.ChangeServerSideEncryption);
            }
            Result(lines);
        }

        private static void RestoreFile()
        {
            using (ExplorerForm form = Open("moto", (string)Arg(0)))
            {
                Select(form, "cold.txt");
                OnDialog(dialog =>
                {
                    ((NumericUpDown)dialog.Controls.OfType<NumericUpDown>().Single()).Value = 2;
                    ((ComboBox)dialog.Controls.OfType<ComboBox>().Single()).SelectedIndex = 1;
                    Click(dialog, "btnOK");
                });
                Menu(form, "restoreStorageClassMenuItem");
                WaitForCommand(CommandType.RestoreFromGlacierStorageClass);
            }
            Result(new string[0]);
        }

        private static void EditRuleAndTags()
        {
            var lines = new List<string>();
            using (var rule = new TorbeRo.Explorer.Console.Dialogs.ObjectExpirationRule())
            {
                var transition = (DayDateControl)Find(rule, "dayDateTransition");
                var expiration = (DayDateControl)Find(rule, "dayDateExpiration");
                ((CheckBox)Find(rule, "chkTransition")).Checked = true;
                transition.UseNumeric = false;
                transition.SelectedDate = DateTime.UtcNow.Date.AddDays(-3);
                lines.Add(Error(rule));
                transition.UseNumeric = true;
                transition.NumericValue = 60;
                ((CheckBox)Find(rule, "chkExpiration")).Checked = true;
                expiration.NumericValue = 60;
                lines.Add(Error(rule));
                expiration.NumericValue = 61;
                lines.Add(Error(rule) == string.Empty ? "OK" : "refused");
            }

            var list = new ListView();
            list.Items.Add(new ListViewItem(new[] { "team", "web" }));
            list.Items.Add(new ListViewItem(new[] { "zone", "b" }));
            using (var tag = new TorbeRo.Explorer.Console.Dialogs.EditTag(TaggingOptions.ToDictionary(list.Items)))
            {
                tag.SetKeyValue("team");
                tag.SetOldKeyValue("web");
                Find(tag, "txtKey").Text = "zone";
                lines.Add(Error(tag));
                Find(tag, "txtKey").Text = " ";
                lines.Add(Error(tag));
                Find(tag, "txtKey").Text = "team";
                Find(tag, "txtValue").Text = "ops";
                TaggingOptions.Add(list, tag);
            }
            lines.Add(string.Join("|", list.Items.Cast<ListViewItem>().Select(item => item.Text + "=" + item.SubItems[1].Text)));
            Result(lines);
        }

        private static string Error(Form dialog)
        {
            return (string)dialog.GetType().GetMethod("GetErrorString", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(dialog, null);
        }

        private static void WaitLoaded(Form dialog)
        {
            WaitFor(() => Pages.All(page => ((BaseOptions)Find(dialog, page)).IsInit));
        }

        private static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 300 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(condition());
        }

        private static void WaitForCommand(CommandType type)
        {
            WaitFor(() => CommandManager.Instance.GetQueues().Any(queue => queue.GetItems().Any(item => item.Command.CommandType == type && item.Status >= CommandQueue.QueueItemStatus.Success)));
        }
    }
}
