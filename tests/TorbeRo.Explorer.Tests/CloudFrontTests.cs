using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using TorbeRo.Client.Command;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console;
using TorbeRo.Explorer.Console.CloudFront;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Tests;
using Xunit;

namespace TorbeRo.Explorer.Tests
{
    /// <summary>The CloudFront jobs of Tools > CloudFront, run as the program runs them, against moto's CloudFront through moto_proxy (the program's proxy options).</summary>
    [Collection("program runs")]
    public class CloudFrontTests : ProgramFolderTests, IClassFixture<Moto>
    {
        private const string Api = "http://cloudfront.amazonaws.com/2020-05-31/distribution";

        private readonly Moto m_moto;
        private readonly string m_unique = Guid.NewGuid().ToString("N").Substring(0, 8);

        public CloudFrontTests(Moto moto)
        {
            m_moto = moto;
        }

        [Fact]
        public void WizardCreatesDistributionWithCnameAndSecondCacheBehavior()
        {
            new WebClient().UploadString(m_moto.Endpoint + "/origin-" + m_unique, "PUT", string.Empty);

            string[] lines = Run(Home(), CreateThroughWizard, "origin-" + m_unique, "cdn-" + m_unique + ".example.com");

            string config = Service().DownloadString(Api + "/" + lines[0]);
            Assert.Contains("<CNAME>cdn-" + m_unique + ".example.com</CNAME>", config);
            Assert.Contains("<PathPattern>images/*</PathPattern>", config);
            Assert.Contains("<DomainName>origin-" + m_unique + ".s3.amazonaws.com</DomainName>", config);
            Assert.Equal("made by the wizard", lines[1]);
        }

        [Fact]
        public void WizardRefusesToGoOnWithoutAnOrigin()
        {
            Assert.Equal(new[] { "Origins", "False", "Origins" }, Run(Home(), PassOriginsEmpty));
        }

        [Theory]
        [InlineData("new-")]
        [InlineData(null)]
        public void ManagerDisablesChangesCnamesAndDeletes(string prefix)
        {
            string id = Create("old-" + m_unique + ".example.com");
            Create("next-" + m_unique + ".example.com");
            string cname = prefix == null ? string.Empty : prefix + m_unique + ".example.com";

            string[] lines = Run(Home(), EditThenDelete, id, cname);

            Assert.Equal(new[] { "Disabled", prefix == null ? string.Empty : cname + ", " }, lines);
            Assert.DoesNotContain(id, Service().DownloadString(Api));
        }

        [Fact]
        public void InvalidationIsRefusedAsProOnly()
        {
            string id = Create("pro-" + m_unique + ".example.com");

            Assert.Equal(new[] { "moto", "OnlyProInvalidation", "OnlyProVersionCloudFront" }, Run(Home(), AskForInvalidation, id));
            Assert.Contains("<Quantity>0</Quantity>", Service().DownloadString(Api + "/" + id + "/invalidation"));
        }

        private string Home()
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0",
                "<Settings xsi:type='S3Settings'><Name>moto</Name><AWSKey>AKIAMOTO</AWSKey><AWSSecret>" + Settings.Encrypt("secret") + "</AWSSecret><ServicePoint>" + m_moto.Endpoint + "</ServicePoint></Settings>" +
                "</SettingsCollection><Proxy><UseProxy>true</UseProxy><UseDefault>false</UseDefault><Address>127.0.0.1</Address><Port>" + m_moto.ProxyPort + "</Port></Proxy><SettingsCollection>"));
            System.IO.File.WriteAllText(System.IO.Path.Combine(home, "TorbeRo", "TordaFen Explorer", "license.xml"), "<LicenseData><ContinueWithFree>true</ContinueWithFree></LicenseData>");
            return home;
        }

        private WebClient Service()
        {
            return new WebClient { Proxy = new WebProxy("127.0.0.1", m_moto.ProxyPort) };
        }

        private string Create(string cname)
        {
            string origin = "<Origin><Id>o1</Id><DomainName>bucket-" + m_unique + ".s3.amazonaws.com</DomainName><S3OriginConfig><OriginAccessIdentity></OriginAccessIdentity></S3OriginConfig></Origin>";
            string config = "<DistributionConfig xmlns='http://cloudfront.amazonaws.com/doc/2020-05-31/'><CallerReference>" + Guid.NewGuid() + "</CallerReference>" +
                "<Aliases><Quantity>1</Quantity><Items><CNAME>" + cname + "</CNAME></Items></Aliases><Origins><Quantity>1</Quantity><Items>" + origin + "</Items></Origins>" +
                "<DefaultCacheBehavior><TargetOriginId>o1</TargetOriginId><ViewerProtocolPolicy>allow-all</ViewerProtocolPolicy><MinTTL>0</MinTTL></DefaultCacheBehavior>" +
                "<Comment>" + m_unique + "</Comment><Enabled>true</Enabled></DistributionConfig>";
            return Regex.Match(Service().UploadString(Api, "POST", config), "<Id>([^<]+)</Id>").Groups[1].Value;
        }

        private static void CreateThroughWizard()
        {
            var lines = new List<string>();
            WithManager(manager =>
            {
                List<string> before = Listed(manager).Select(view => view.GetDistributionID()).ToList();
                OnDialog(wizard =>
                {
                    Click(wizard, "btnNext");
                    ((RadioButton)Find(wizard, "_streamingRB")).Checked = true;
                    Click(wizard, "btnNext");
                    OnDialog(dialog =>
                    {
                        Find(dialog, "cmbBucket").Text = (string)Arg(0);
                        Click(dialog, "btnOK");
                    });
                    Click(wizard, "btnAdd");
                    Find(wizard, "txtCnames").Text = (string)Arg(1);
                    Click(wizard, "btnNext");
                    Click(wizard, "btnNext");
                    OnDialog(dialog =>
                    {
                        Find(dialog, "txtPathPattern").Text = "images/*";
                        Click(dialog, "btnOK");
                    });
                    Click(wizard, "btnAdd");
                    Click(wizard, "btnNext");
                    Click(wizard, "btnNext");
                    Find(wizard, "txtComment").Text = "made by the wizard";
                    Click(wizard, "btnNext");
                    Click(wizard, "btnNext");
                });
                Button(manager, "createDistributionButton");
                WaitForCommands();
                Button(manager, "refreshButton");
                string id = Listed(manager).First(view => !before.Contains(view.GetDistributionID())).GetDistributionID();
                lines.Add(id);
                Select(manager, id);
                lines.Add(Find(manager, "m_txtComment").Text);
            });
            Result(lines);
        }

        private static void PassOriginsEmpty()
        {
            var lines = new List<string>();
            WithManager(manager =>
            {
                OnDialog(wizard =>
                {
                    Click(wizard, "btnNext");
                    ((RadioButton)Find(wizard, "_streamingRB")).Checked = true;
                    Click(wizard, "btnNext");
                    lines.Add(Find(wizard, "titleLabel").Text);
                    lines.Add(Find(wizard, "btnNext").Enabled.ToString());
                    Click(wizard, "btnNext");
                    lines.Add(Find(wizard, "titleLabel").Text);
                    wizard.Close();
                });
                Button(manager, "createDistributionButton");
            });
            Result(lines);
        }

        private static void EditThenDelete()
        {
            string id = (string)Arg(0);
            var lines = new List<string>();
            WithManager(manager =>
            {
                Select(manager, id);
                OnDialog(wizard =>
                {
                    Find(wizard, "txtCnames").Text = (string)Arg(1);
                    for (int step = 0; step < 4; step++)
                    {
                        Click(wizard, "btnNext");
                    }
                    ((CheckBox)Find(wizard, "cbxEnable")).Checked = false;
                    Click(wizard, "btnNext");
                    Click(wizard, "btnNext");
                });
                Button(manager, "editDistributionButton");
                WaitForCommands();
                Button(manager, "refreshButton");
                Select(manager, id);
                lines.Add(Find(manager, "m_txtEnabled").Text);
                lines.Add(Find(manager, "m_txtCname").Text);
                OnDialog(box => { OnDialog(error => { lines.Add(error.Text); error.Close(); }); ((Button)All(box).OfType<Button>().First(button => button.Text.Replace("&", string.Empty) == "Yes")).PerformClick(); });
                Button(manager, "deleteDistributionButton");
                WaitForCommands();
            });
            Result(lines);
        }

        private static void AskForInvalidation()
        {
            var lines = new List<string>();
            WithManager(manager =>
            {
                Select(manager, (string)Arg(0));
                lines.Add(((ToolStrip)Find(manager, "toolStrip")).Items["accountsComboBox"].Text);
                OnDialog(dialog => { lines.Add(dialog.GetType().Name); dialog.Close(); });
                Button(manager, "verifyDistributionButton");
                OnDialog(dialog => { lines.Add(dialog.GetType().Name); dialog.Close(); });
                Button(manager, "distributionLoggingButton");
            });
            Result(lines);
        }

        private static void WithManager(Action<Form> action)
        {
            OptionsFactory.Factory.ApplyOptions();
            using (var form = new ExplorerForm())
            {
                form.Show();
                ((AccountComboBox)Find(form, "accountComboBox")).SelectedAccount = OptionsFactory.Factory.Instances.Find(cloud => cloud.ToString() == "moto");
                OnDialog(manager =>
                {
                    action(manager);
                    manager.Close();
                });
                form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(menu => menu.DropDownItems.Cast<ToolStripItem>()).First(item => item.Name == "cloudFrontMenuItem").PerformClick();
            }
        }

        private static List<CloudFrontViewImpl> Listed(Form manager)
        {
            var grid = (DataGridView)Find(manager, "distributionsGridView");
            return grid.DataSource == null ? new List<CloudFrontViewImpl>() : ((System.Collections.IList)grid.DataSource).Cast<CloudFrontViewImpl>().ToList();
        }

        private static void WaitForCommands()
        {
            for (int i = 0; i < 100; i++)
            {
                List<CommandQueue> queues = CommandManager.Instance.GetQueues();
                if (queues.All(queue => queue.GetItems().Count > 0 && queue.GetItems().All(item => item.Status == CommandQueue.QueueItemStatus.Success || item.Status == CommandQueue.QueueItemStatus.Fail)))
                    return;

                Thread.Sleep(200);
            }
            throw new TimeoutException("the CloudFront commands did not finish");
        }

        private static void Button(Form manager, string name)
        {
            ((ToolStrip)Find(manager, "toolStrip")).Items[name].PerformClick();
        }

        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(control => new[] { control }.Concat(All(control)));
        }

        private static void Select(Form manager, string id)
        {
            var grid = (DataGridView)Find(manager, "distributionsGridView");
            grid.CurrentCell = grid.Rows[Listed(manager).FindIndex(view => view.GetDistributionID() == id)].Cells[0];
        }

        private static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true)[0];
        }

        private static void Click(Form dialog, string button)
        {
            ((Button)Find(dialog, button)).PerformClick();
        }

        private static void OnDialog(Action<Form> action)
        {
            var shown = Application.OpenForms.Cast<Form>().ToList();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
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
