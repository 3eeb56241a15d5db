using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.S3Client.ImportExport.Data;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class ImportExportJobs : Form
    {
        private CloudFrontClient m_account;
        private IContainer components = null;
        private ToolStrip toolStrip;
        private ToolStripButton newImportJobButton;
        private ToolStripButton newExportJobButton;
        private ToolStripButton updateJobButton;
        private ToolStripButton cancelJobButton;
        private ToolStripButton packingSlipButton;
        private ToolStripButton refreshButton;
        private ListView lvJobs;
        private ColumnHeader clmJobId;
        private ColumnHeader clmJobType;
        private ColumnHeader clmStatus;
        private ColumnHeader clmCreated;
        private ColumnHeader clmMessage;

        public ImportExportJobs()
        {
            InitializeComponent();
        }

        public CloudFrontClient Account
        {
            get { return m_account; }
            set
            {
                m_account = value;
                RefreshJobs();
            }
        }

        private GetStatusResult SelectedJob
        {
            get { return lvJobs.SelectedItems.Count == 1 ? (GetStatusResult)lvJobs.SelectedItems[0].Tag : null; }
        }

        private void RefreshJobs()
        {
            lvJobs.Items.Clear();
            try
            {
                var client = new ImportExportClient(m_account);
                foreach (GetStatusResult job in client.GetJobIds(null).ToList().Select(id => client.GetStatus(id, null)))
                {
                    lvJobs.Items.Add(new ListViewItem(new[] { job.JobId, job.JobType.ToString(), job.ProgressCode, job.CreationDate.ToLocalTime().ToString(), job.ProgressMessage }) { Tag = job });
                }
            }
            catch (Exception ex)
            {
                ErrorForm.ShowError(this, Resources.strErrorIsOccurred, ex);
            }
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            updateJobButton.Enabled = cancelJobButton.Enabled = packingSlipButton.Enabled = SelectedJob != null;
        }

        private void ShowWizard(bool isExport, string jobId)
        {
            new ImportExportWizard(isExport, jobId, m_account.GetSettings(), m_account).ShowDialog(this);
            RefreshJobs();
        }

        private void newImportJobButton_Click(object sender, EventArgs e)
        {
            ShowWizard(false, null);
        }

        private void newExportJobButton_Click(object sender, EventArgs e)
        {
            ShowWizard(true, null);
        }

        private void updateJobButton_Click(object sender, EventArgs e)
        {
            ShowWizard(SelectedJob.JobType == JobType.Export, SelectedJob.JobId);
        }

        private void cancelJobButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, string.Format(Resources.strCancelImportExportJob, SelectedJob.JobId), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                new ImportExportClient(m_account).CancelJob(SelectedJob.JobId, null);
            }
            catch (Exception ex)
            {
                ErrorForm.ShowError(this, Resources.strErrorIsOccurred, ex);
            }
            RefreshJobs();
        }

        private void packingSlipButton_Click(object sender, EventArgs e)
        {
            var manifest = new AdvancedOptions2();
            manifest.InitSettingsFromManifest(new List<string>(SelectedJob.CurrentManifest.Split('\n')));
            using (var dialog = new PrintPackingSlip())
            {
                dialog.SetLeftFooter(SelectedJob.JobId);
                dialog.SetRightFooter(manifest.DeviceId);
                dialog.SetNotes(manifest.GetOldManifest());
                dialog.ShowDialog(this);
            }
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            RefreshJobs();
        }

        private void lvJobs_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportExportJobs));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.newImportJobButton = new System.Windows.Forms.ToolStripButton();
            this.newExportJobButton = new System.Windows.Forms.ToolStripButton();
            this.updateJobButton = new System.Windows.Forms.ToolStripButton();
            this.cancelJobButton = new System.Windows.Forms.ToolStripButton();
            this.packingSlipButton = new System.Windows.Forms.ToolStripButton();
            this.refreshButton = new System.Windows.Forms.ToolStripButton();
            this.lvJobs = new System.Windows.Forms.ListView();
            this.clmJobId = new System.Windows.Forms.ColumnHeader();
            this.clmJobType = new System.Windows.Forms.ColumnHeader();
            this.clmStatus = new System.Windows.Forms.ColumnHeader();
            this.clmCreated = new System.Windows.Forms.ColumnHeader();
            this.clmMessage = new System.Windows.Forms.ColumnHeader();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newImportJobButton,
            this.newExportJobButton,
            this.updateJobButton,
            this.cancelJobButton,
            this.packingSlipButton,
            this.refreshButton});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            // 
            // newImportJobButton
            // 
            this.newImportJobButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.newImportJobButton.Name = "newImportJobButton";
            resources.ApplyResources(this.newImportJobButton, "newImportJobButton");
            this.newImportJobButton.Click += new System.EventHandler(this.newImportJobButton_Click);
            // 
            // newExportJobButton
            // 
            this.newExportJobButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.newExportJobButton.Name = "newExportJobButton";
            resources.ApplyResources(this.newExportJobButton, "newExportJobButton");
            this.newExportJobButton.Click += new System.EventHandler(this.newExportJobButton_Click);
            // 
            // updateJobButton
            // 
            this.updateJobButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.updateJobButton.Name = "updateJobButton";
            resources.ApplyResources(this.updateJobButton, "updateJobButton");
            this.updateJobButton.Click += new System.EventHandler(this.updateJobButton_Click);
            // 
            // cancelJobButton
            // 
            this.cancelJobButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.cancelJobButton.Name = "cancelJobButton";
            resources.ApplyResources(this.cancelJobButton, "cancelJobButton");
            this.cancelJobButton.Click += new System.EventHandler(this.cancelJobButton_Click);
            // 
            // packingSlipButton
            // 
            this.packingSlipButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.packingSlipButton.Name = "packingSlipButton";
            resources.ApplyResources(this.packingSlipButton, "packingSlipButton");
            this.packingSlipButton.Click += new System.EventHandler(this.packingSlipButton_Click);
            // 
            // refreshButton
            // 
            this.refreshButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.refreshButton.Name = "refreshButton";
            resources.ApplyResources(this.refreshButton, "refreshButton");
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // lvJobs
            // 
            this.lvJobs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmJobId,
            this.clmJobType,
            this.clmStatus,
            this.clmCreated,
            this.clmMessage});
            resources.ApplyResources(this.lvJobs, "lvJobs");
            this.lvJobs.FullRowSelect = true;
            this.lvJobs.HideSelection = false;
            this.lvJobs.MultiSelect = false;
            this.lvJobs.Name = "lvJobs";
            this.lvJobs.UseCompatibleStateImageBehavior = false;
            this.lvJobs.View = System.Windows.Forms.View.Details;
            this.lvJobs.SelectedIndexChanged += new System.EventHandler(this.lvJobs_SelectedIndexChanged);
            // 
            // clmJobId
            // 
            resources.ApplyResources(this.clmJobId, "clmJobId");
            // 
            // clmJobType
            // 
            resources.ApplyResources(this.clmJobType, "clmJobType");
            // 
            // clmStatus
            // 
            resources.ApplyResources(this.clmStatus, "clmStatus");
            // 
            // clmCreated
            // 
            resources.ApplyResources(this.clmCreated, "clmCreated");
            // 
            // clmMessage
            // 
            resources.ApplyResources(this.clmMessage, "clmMessage");
            // 
            // ImportExportJobs
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvJobs);
            this.Controls.Add(this.toolStrip);
            this.MinimizeBox = false;
            this.Name = "ImportExportJobs";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
