using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using TorbeRo.Client.Command;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Explorer.Console.Wrappers;
using TorbeRo.GoogleClient.Google;
using TorbeRo.Tests;
using Xunit;
using static TorbeRo.Explorer.Tests.ExplorerFormTests;

namespace TorbeRo.Explorer.Tests
{
    [Collection("program runs")]
    public class B2GoogleTests : ProgramFolderTests, IClassFixture<Moto>
    {
        private readonly Moto m_moto;
        private readonly string m_unique = Guid.NewGuid().ToString("N").Substring(0, 8);

        public B2GoogleTests(Moto moto)
        {
            m_moto = moto;
        }

        [Fact]
        public void B2BucketTypeBecomesTheBucketAclAndShortNamesAreRefused()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0", Account("B2Settings", "b2")));

            string[] lines = Run(home, MakeB2Buckets, "pub-" + m_unique, "priv-" + m_unique);
            Assert.Equal(new[] { "False", "The bucket name must be between 6 and 50 characters long." }, lines.Take(2));
            Assert.Contains("pub-" + m_unique, lines[2].Split('|'));
            Assert.Contains("priv-" + m_unique, lines[2].Split('|'));
            Assert.Contains("AllUsers", new WebClient().DownloadString(m_moto.Endpoint + "/pub-" + m_unique + "?acl"));
            Assert.DoesNotContain("AllUsers", new WebClient().DownloadString(m_moto.Endpoint + "/priv-" + m_unique + "?acl"));
        }

        [Fact]
        public void FilesCopiedIntoAB2BucketAreCountedInItsProperties()
        {
            string bucket = "files-" + m_unique;
            new WebClient().UploadString(m_moto.Endpoint + "/" + bucket, "PUT", string.Empty);
            string local = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "b2-copy-" + m_unique)).FullName;
            File.WriteAllText(Path.Combine(local, "a.txt"), new string('a', 1000));
            File.WriteAllText(Path.Combine(local, "b.txt"), new string('b', 1500));
            string home = NewProgramFolder(SettingsFile("7.8.0.0", Account("B2Settings", "b2")));
            try
            {
                Assert.Equal(new[] { "..|a.txt|b.txt", "2", "2.441 KB" }, Run(home, CopyAndCount, bucket, local));
            }
            finally
            {
                Directory.Delete(local, true);
            }
        }

        [Fact]
        public void GoogleLifecycleRulesAreSavedInTheS3FormAndReadBack()
        {
            string bucket = "rules-" + m_unique;
            new WebClient().UploadString(m_moto.Endpoint + "/" + bucket, "PUT", string.Empty);
            string home = NewProgramFolder(SettingsFile("7.8.0.0", Account("GoogleSettings", "gcs")));

            Run(home, AddLifecycleRules, bucket);
            string saved = new WebClient().DownloadString(m_moto.Endpoint + "/" + bucket + "?lifecycle");
            Assert.Contains("<ID>NEARLINE,COLDLINE</ID>", saved);
            Assert.Contains("<Expiration><Days>30</Days></Expiration>", saved);
            Assert.Contains("<NoncurrentVersionTransition><NoncurrentDays>10</NoncurrentDays><StorageClass>COLDLINE</StorageClass><NewerNoncurrentVersions>2</NewerNoncurrentVersions>", saved);

            Assert.Equal(new[]
            {
                "Delete|age 30 days; NEARLINE, COLDLINE", "SetStorageClass COLDLINE|age 10 days; archived; 2 newer versions",
                "Delete|30|NEARLINE,COLDLINE|", "SetStorageClass|COLDLINE|10|True|2"
            }, Run(home, ReadLifecycleRules, bucket));
        }

        [Fact]
        public void GoogleBucketIsMadeInTheChosenLocation()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0", Account("GoogleSettings", "gcs")));

            string[] lines = Run(home, MakeGoogleBucket, "made-" + m_unique);
            Assert.Equal(new[] { "United States|European Union|Asia", "STANDARD|NEARLINE|COLDLINE|MULTI_REGIONAL|REGIONAL|DURABLE_REDUCED_AVAILABILITY" }, lines.Take(2));
            Assert.Contains("made-" + m_unique, lines[2].Split('|'));
        }

        private string Account(string type, string name)
        {
            return "<Settings xsi:type='" + type + "'><Name>" + name + "</Name><AWSKey>AKIAMOTO</AWSKey><AWSSecret>" + Settings.Encrypt("secret") + "</AWSSecret><ServicePoint>" + m_moto.Endpoint + "</ServicePoint></Settings>";
        }

        private static void MakeB2Buckets()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("b2"))
            {
                OnDialog(dialog =>
                {
                    Find(dialog, "txtName").Text = "abcde";
                    lines.Add(Find(dialog, "btnOK").Enabled.ToString());
                    lines.Add(Find(dialog, "lblError").Text);
                    ((RadioButton)Find(dialog, "rbPublic")).Checked = true;
                    Enter(dialog, "txtName", (string)Arg(0));
                });
                Menu(form, "newBucketMenuItem");
                OnDialog(dialog => Enter(dialog, "txtName", (string)Arg(1)));
                Menu(form, "newBucketMenuItem");
                lines.Add(Listed(form));
            }
            Result(lines);
        }

        private static void CopyAndCount()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("b2"))
            {
                StorageFolder bucket = OptionsFactory.Factory.Instances.Find(cloud => cloud.ToString() == "b2").GetFolder((string)Arg(0), false);
                StorageFolder source = new FileSystem(new PhysicalFileSettings()).GetFolder((string)Arg(1), false);
                CommandManager.Instance.RunCommand(new DefaultCommandFactory(), new CommandRequest(source.GetFiles().Cast<StorageItem>().ToList(), CommandType.Copy, source, bucket, new CopyParameters()), false);
                for (int i = 0; i < 300 && CommandManager.Instance.GetQueues().Any(queue => queue.RunningCount + queue.GetItems().Count(item => item.Status == CommandQueue.QueueItemStatus.Pending) > 0); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                Activate(form, (string)Arg(0));
                lines.Add(Listed(form));

                Activate(form, "..");
                Select(form, (string)Arg(0));
                OnDialog(dialog =>
                {
                    var totals = (B2FolderWrapper)((PropertyGrid)Find(dialog, "propertyGrid")).SelectedObject;
                    for (int i = 0; i < 300 && totals.TotalSize == Resources.strRetrievingData; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(50);
                    }
                    lines.Add(totals.TotalFiles);
                    lines.Add(totals.TotalSize);
                    Click(dialog, "btnCancel");
                });
                Menu(form, "propertiesMenuItem");
            }
            Result(lines);
        }

        private static void MakeGoogleBucket()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("gcs"))
            {
                OnDialog(dialog =>
                {
                    var regions = (ComboBox)Find(dialog, "cbxBucketLocation");
                    var classes = (ComboBox)Find(dialog, "cbxStorageClass");
                    lines.Add(string.Join("|", regions.Items.Cast<AccountItem2>().Select(item => item.ToString())));
                    lines.Add(string.Join("|", classes.Items.Cast<object>()));
                    regions.SelectedIndex = 1;
                    classes.SelectedItem = GoogleStorageClasses.NEARLINE;
                    Enter(dialog, "txtName", (string)Arg(0));
                });
                Menu(form, "newBucketMenuItem");
                lines.Add(Listed(form));
            }
            Result(lines);
        }

        private static void AddLifecycleRules()
        {
            using (ExplorerForm form = Open("gcs"))
            {
                Select(form, (string)Arg(0));
                OnDialog(dialog =>
                {
                    OnDialog(rule =>
                    {
                        ((CheckBox)Find(rule, "_condition_age")).Checked = true;
                        ((NumericUpDown)Find(rule, "_action_age_value")).Value = 30;
                        ((CheckBox)Find(rule, "_condition_class")).Checked = true;
                        ((CheckBox)Find(rule, "_gClass_nridl")).Checked = true;
                        ((CheckBox)Find(rule, "_gClass_cabvtaavadvqecllt")).Checked = true;
                        Click(rule, "btnOK");
                    });
                    Click(dialog, "btnAdd");
                    OnDialog(rule =>
                    {
                        ((RadioButton)Find(rule, "_annotation_transform")).Checked = true;
                        ((ComboBox)Find(rule, "_storage_class_combo")).SelectedItem = GoogleStorageClasses.COLDLINE;
                        ((CheckBox)Find(rule, "_condition_age")).Checked = true;
                        ((NumericUpDown)Find(rule, "_action_age_value")).Value = 10;
                        ((CheckBox)Find(rule, "_condition_tagsUnset")).Checked = true;
                        ((CheckBox)Find(rule, "_condition_NoncurrentTimeTransform_check")).Checked = true;
                        ((NumericUpDown)Find(rule, "_condition_NoncurrentTimeTransform_age")).Value = 2;
                        Click(rule, "btnOK");
                    });
                    Click(dialog, "btnAdd");
                    Click(dialog, "btnOK");
                });
                Menu(form, "lifecycleRulesMenuItem");
            }
        }

        private static void ReadLifecycleRules()
        {
            var lines = new List<string>();
            using (ExplorerForm form = Open("gcs"))
            {
                Select(form, (string)Arg(0));
                OnDialog(dialog =>
                {
                    var rules = (ListView)Find(dialog, "listView");
                    lines.AddRange(rules.Items.Cast<ListViewItem>().Select(item => item.Text + "|" + item.SubItems[1].Text));
                    foreach (ListViewItem item in rules.Items)
                    {
                        item.Selected = true;
                        OnDialog(rule =>
                        {
                            var checks = new[] { "_gClass_nridl", "_gClass_cabvtaavadvqecllt" }.Where(name => ((CheckBox)Find(rule, name)).Checked).Select(name => name == "_gClass_nridl" ? "NEARLINE" : "COLDLINE");
                            lines.Add(((RadioButton)Find(rule, "_annotation_delete")).Checked
                                ? "Delete|" + ((NumericUpDown)Find(rule, "_action_age_value")).Value + "|" + string.Join(",", checks) + "|" + ((CheckBox)Find(rule, "_condition_tagsUnset")).Checked.ToString().Replace("False", string.Empty)
                                : "SetStorageClass|" + ((ComboBox)Find(rule, "_storage_class_combo")).SelectedItem + "|" + ((NumericUpDown)Find(rule, "_action_age_value")).Value + "|" +
                                  ((CheckBox)Find(rule, "_condition_tagsUnset")).Checked + "|" + ((NumericUpDown)Find(rule, "_condition_NoncurrentTimeTransform_age")).Value);
                            Click(rule, "btnCancel");
                        });
                        Click(dialog, "btnEdit");
                        item.Selected = false;
                    }
                    Click(dialog, "btnCancel");
                });
                Menu(form, "lifecycleRulesMenuItem");
            }
            Result(lines);
        }
    }
}
