using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.S3Client.ImportExport;
using TorbeRo.S3Client.ImportExport.Data;
using TorbeRo.Tests;
using Xunit;

namespace TorbeRo.Explorer.Tests
{
    /// <summary>The AWS Import/Export jobs of Tools > Import/Export, run as the program runs them, against the Import/Export stand-in (the GeneralOptions endpoint setting) and moto's S3.</summary>
    [Collection("program runs")]
    public class ImportExportTests : ProgramFolderTests, IClassFixture<Moto>, IClassFixture<ImportExportServer>, IClassFixture<CupsServer>
    {
        private readonly Moto m_moto;
        private readonly ImportExportServer m_service;
        private readonly string m_bucket = "device-" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public ImportExportTests(Moto moto, ImportExportServer service, CupsServer printers)
        {
            m_moto = moto;
            m_service = service;
            new WebClient().UploadString(m_moto.Endpoint + "/" + m_bucket, "PUT", string.Empty);
        }

        [Fact]
        public void WizardCreatesImportJobForPickedBucket()
        {
            string[] lines = Run(Home(), CreateImportJob, m_bucket);

            string id = lines[0].Split(' ')[2];
            Assert.Equal("Import job " + id + " has been created.", lines[0]);
            Assert.Equal(id + "|Import|Pending", lines[1]);
            string label = new WebClient().DownloadString(m_service.Endpoint + "shipping-label/" + id);
            Assert.Contains("Device ID: DEV-" + m_bucket, label);
            Assert.Contains("street1: 1 Main St", label);
        }

        [Fact]
        public void WizardCreatesExportJobThatIsThenCanceled()
        {
            string[] lines = Run(Home(), CreateExportJobAndCancelIt, m_bucket);

            string id = lines[0].Split(' ')[2];
            Assert.Equal("Export job " + id + " has been created.", lines[0]);
            Assert.Equal(new[] { id + "|Export|Pending", id + "|Export|Canceled" }, lines.Skip(1));
        }

        [Fact]
        public void WizardRefusesManifestWithoutDeviceId()
        {
            Assert.Equal(new[] { "False", "True" }, Run(Home(), LeaveDeviceIdEmpty, m_bucket));
        }

        [Fact]
        public void WizardUpdatesPendingJob()
        {
            string[] lines = Run(Home(), UpdatePendingJob, m_bucket);

            Assert.Equal(new[] { "moto", "Job '" + lines[0] + "' has been updated successfully", "True" }, lines.Skip(1));
        }

        [Fact]
        public void UpdateJobChoosesS3AccountWhenGlacierAccountHasItsKey()
        {
            string[] lines = Run(Home("<Settings xsi:type='AmazonGlacierSettings'><Name>vaults</Name><AWSKey>AKIAMOTO</AWSKey><AWSSecret>" + Settings.Encrypt("secret") + "</AWSSecret></Settings>"), UpdatePendingJob, m_bucket);

            Assert.Equal(new[] { "moto", "Job '" + lines[0] + "' has been updated successfully", "True" }, lines.Skip(1));
        }

        [Fact]
        public void PackingSlipPreviewDrawsTheJobOnTheSlip()
        {
            string[] lines = Run(Home(), PreviewPackingSlip, m_bucket);

            Assert.Equal(new[] { "DEV-" + m_bucket, "printed on the slip", "PrintPreviewDialog", "True" }, lines.Skip(1));
        }

        private string Home(string accounts = "")
        {
            string home = NewProgramFolder(SettingsFile("7.8.0.0",
                "<Settings xsi:type='S3Settings'><Name>moto</Name><AWSKey>AKIAMOTO</AWSKey><AWSSecret>" + Settings.Encrypt("secret") + "</AWSSecret><ServicePoint>" + m_moto.Endpoint + "</ServicePoint></Settings>" + accounts +
                "</SettingsCollection><GeneralOptions><ImportExportEndpoint>" + m_service.Endpoint + "</ImportExportEndpoint></GeneralOptions><SettingsCollection>"));
            System.IO.File.WriteAllText(System.IO.Path.Combine(home, "TorbeRo", "TordaFen Explorer", "license.xml"), "<LicenseData><ContinueWithFree>true</ContinueWithFree></LicenseData>");
            return home;
        }

        private static void CreateImportJob()
        {
            var lines = new List<string>();
            WithJobs(jobs =>
            {
                OnDialog(wizard =>
                {
                    Click(wizard, "btnNext");
                    OnDialog(buckets => When(() => ((ListView)Find(buckets, "lvBuckets")).Items.Cast<ListViewItem>().Any(item => item.Text == (string)Arg(0)), () =>
                    {
                        var list = (ListView)Find(buckets, "lvBuckets");
                        list.SelectedItems.Clear();
                        list.Items.Cast<ListViewItem>().First(item => item.Text == (string)Arg(0)).Selected = true;
                        Click(buckets, "btnOK");
                    }));
                    When(() => Find(wizard, "mLogSelectBucketPath").Controls["txtPath"].Text == (string)Arg(0), () =>
                    {
                        FillManifest(wizard, null);
                        lines.Add(Find(wizard, "descriptionLabel").Text);
                        CloseWithoutSignature(wizard);
                    });
                    Click(Find(wizard, "mLogSelectBucketPath"), "btnBrowse");
                });
                Button(jobs, "newImportJobButton");
                lines.AddRange(Listed(jobs, lines[0].Split(' ')[2]));
            });
            Result(lines);
        }

        private static void CreateExportJobAndCancelIt()
        {
            var lines = new List<string>();
            WithJobs(jobs =>
            {
                OnDialog(wizard =>
                {
                    Click(wizard, "btnNext");
                    Find(wizard, "mLogSelectBucketPath").Controls["txtPath"].Text = (string)Arg(0);
                    Find(wizard, "RetPrefixTextBox").Text = "device password";
                    FillManifest(wizard, null);
                    lines.Add(Find(wizard, "descriptionLabel").Text);
                    CloseWithoutSignature(wizard);
                });
                Button(jobs, "newExportJobButton");
                string id = lines[0].Split(' ')[2];
                lines.AddRange(Listed(jobs, id));
                ((ListView)Find(jobs, "lvJobs")).Items.Cast<ListViewItem>().First(item => item.Text == id).Selected = true;
                OnDialog(box => ClickText(box, "Yes"));
                Button(jobs, "cancelJobButton");
                lines.AddRange(Listed(jobs, id));
            });
            Result(lines);
        }

        private static void LeaveDeviceIdEmpty()
        {
            var lines = new List<string>();
            WithJobs(jobs =>
            {
                OnDialog(wizard =>
                {
                    Click(wizard, "btnNext");
                    Find(wizard, "mLogSelectBucketPath").Controls["txtPath"].Text = (string)Arg(0);
                    FillManifest(wizard, lines);
                    wizard.Close();
                });
                Button(jobs, "newImportJobButton");
            });
            Result(lines);
        }

        private static void UpdatePendingJob()
        {
            var client = new ImportExportClient(Account());
            string id = client.CreateJob(JobType.Import, Manifest("to update"), false, null).JobId;
            var lines = new List<string> { id };
            WithJobs(jobs =>
            {
                ((ListView)Find(jobs, "lvJobs")).Items.Cast<ListViewItem>().First(item => item.Text == id).Selected = true;
                OnDialog(wizard =>
                {
                    Click(wizard, "btnNext");
                    lines.Add(((AccountComboBox)Find(wizard, "mAccountComboBox")).SelectedAccount?.ToString());
                    for (int step = 1; step < 3; step++)
                    {
                        Click(wizard, "btnNext");
                    }
                    Find(wizard, "txtCity").Text = "Portland";
                    Click(wizard, "btnNext");
                    lines.Add(Find(wizard, "label8").Text);
                    wizard.Close();
                });
                Button(jobs, "updateJobButton");
            });
            lines.Add(client.GetStatus(id, null).CurrentManifest.Contains("city: Portland").ToString());
            Result(lines);
        }

        private static void PreviewPackingSlip()
        {
            CreateJobResult job = new ImportExportClient(Account()).CreateJob(JobType.Import, Manifest("printed on the slip"), false, null);
            var lines = new List<string> { job.JobId };
            WithJobs(jobs =>
            {
                ((ListView)Find(jobs, "lvJobs")).Items.Cast<ListViewItem>().First(item => item.Text == job.JobId).Selected = true;
                OnDialog(slip =>
                {
                    lines.Add(Find(slip, "valComp").Text);
                    lines.Add(Find(slip, "lblNotes").Text);
                    OnDialog(preview =>
                    {
                        lines.Add(preview.GetType().Name);
                        Bitmap drawn = Page(((PrintPreviewDialog)preview).Document);
                        Find(slip, "valOrderNo").Text = string.Empty;
                        Bitmap withoutJobId = Page(((PrintPreviewDialog)preview).Document);
                        lines.Add((Find(slip, "valOrderNo").Text.Length == 0 && Dark(drawn) > Dark(withoutJobId)).ToString());
                        preview.Close();
                        slip.Close();
                    });
                    ((ToolStrip)Find(slip, "toolStrip")).Items["previewButton"].PerformClick();
                });
                Button(jobs, "packingSlipButton");
            });
            Result(lines);
        }

        private static S3Storage Account()
        {
            OptionsFactory.Factory.ApplyOptions();
            return (S3Storage)OptionsFactory.Factory.Instances.Find(cloud => cloud.ToString() == "moto");
        }

        private static string Manifest(string comment)
        {
            return "manifestVersion: 2.0\naccessKeyId: AKIAMOTO\ndeviceId: DEV-" + Arg(0) + "\ncomment: " + comment + "\nnotificationEmail: owner@example.com\nbucket: " + Arg(0) +
                "\nreturnAddress:\n    name: Jane Roe\n    street1: 1 Main St\n    city: Seattle\n    country: USA\n    phoneNumber: 555-0100\n";
        }

        private static void FillManifest(Form wizard, List<string> refusal)
        {
            Find(wizard, "mCommentTextBox").Text = "job of " + Arg(0);
            Click(wizard, "btnNext");
            Find(wizard, "txtEmail").Text = "owner@example.com";
            Click(wizard, "btnNext");
            foreach (KeyValuePair<string, string> field in new Dictionary<string, string>
            {
                { "txtName", "Jane Roe" }, { "txtLine1", "1 Main St" }, { "txtCity", "Seattle" }, { "txtZipCode", "98101" }, { "txtCountry", "USA" }, { "txtPhone", "555-0100" }
            })
            {
                Find(wizard, field.Key).Text = field.Value;
            }
            if (refusal != null)
            {
                refusal.Add(Find(wizard, "btnNext").Enabled.ToString());
            }
            Find(wizard, "txtDeviceId").Text = "DEV-" + Arg(0);
            refusal?.Add(Find(wizard, "btnNext").Enabled.ToString());
            if (refusal == null)
            {
                Click(wizard, "btnNext");
            }
        }

        private static void CloseWithoutSignature(Form wizard)
        {
            OnDialog(box => ClickText(box, "No"));
            Click(wizard, "btnCancel");
        }

        private static void WithJobs(Action<Form> action)
        {
            OptionsFactory.Factory.ApplyOptions();
            using (var form = new ExplorerForm())
            {
                form.Show();
                ((AccountComboBox)Find(form, "accountComboBox")).SelectedAccount = OptionsFactory.Factory.Instances.Find(cloud => cloud.ToString() == "moto");
                OnDialog(jobs =>
                {
                    action(jobs);
                    jobs.Close();
                });
                form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(menu => menu.DropDownItems.Cast<ToolStripItem>()).First(item => item.Name == "importExportMenuItem").PerformClick();
            }
        }

        private static IEnumerable<string> Listed(Form jobs, string id)
        {
            return ((ListView)Find(jobs, "lvJobs")).Items.Cast<ListViewItem>().Where(item => item.Text == id)
                .Select(item => item.Text + "|" + item.SubItems[1].Text + "|" + item.SubItems[2].Text).ToList();
        }

        private static Bitmap Page(PrintDocument document)
        {
            var controller = new PreviewPrintController();
            document.PrintController = controller;
            document.Print();
            return new Bitmap(controller.GetPreviewPageInfo()[0].Image);
        }

        private static int Dark(Bitmap page)
        {
            int count = 0;
            for (int y = 0; y < page.Height; y += 2)
            {
                for (int x = 0; x < page.Width; x += 2)
                {
                    if (page.GetPixel(x, y).GetBrightness() < 0.5f)
                        count++;
                }
            }
            return count;
        }

        private static void Button(Form jobs, string name)
        {
            ((ToolStrip)Find(jobs, "toolStrip")).Items[name].PerformClick();
        }

        private static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true)[0];
        }

        private static void Click(Control parent, string button)
        {
            ((Button)Find(parent, button)).PerformClick();
        }

        private static void ClickText(Form box, string text)
        {
            box.Controls.Cast<Control>().OfType<Button>().First(button => button.Text.Replace("&", string.Empty) == text).PerformClick();
        }

        private static void OnDialog(Action<Form> action)
        {
            var shown = Application.OpenForms.Cast<Form>().ToList();
            When(() => Application.OpenForms.Cast<Form>().Any(form => !shown.Contains(form) && form.Visible), () => action(Application.OpenForms.Cast<Form>().First(form => !shown.Contains(form) && form.Visible)));
        }

        private static void When(Func<bool> condition, Action action)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                if (!condition())
                    return;

                timer.Stop();
                action();
            };
            timer.Start();
        }
    }
}
