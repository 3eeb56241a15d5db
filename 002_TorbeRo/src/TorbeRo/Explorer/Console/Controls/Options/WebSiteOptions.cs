using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.S3Client.Data;

namespace TorbeRo.Explorer.Console.Controls.Options
{
    public class WebSiteOptions : BaseOptions
    {
        private IContainer components;
        private CheckBox chkWebsite;
        private Label lblIndexDocument;
        private TextBox txtIndexDocument;
        private Label lblErrorDocument;
        private TextBox txtErrorDocument;
        private Label lblNote;

        private S3Bucket m_bucket;
        private BucketWebsiteInfo m_website;

        public WebSiteOptions()
        {
            InitializeComponent();
            lblErrorDocument.Text = Resources.strWebsiteError + ":";
            lblNote.Text = Resources.strWebsiteSuffixNote;
        }

        public void InitControls(CloudItem item)
        {
            m_bucket = S3Bucket.FromItem(item);
        }

        public override void InitDoWork(object sender, DoWorkEventArgs e)
        {
            m_website = m_bucket.GetWebsite();
        }

        public override void InitCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Enabled = false;
                MessageBox.Show(this, e.Error.Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            chkWebsite.Checked = m_website != null;
            if (m_website != null)
                txtIndexDocument.Text = m_website.IndexDocument;
            txtErrorDocument.Text = m_website == null ? string.Empty : m_website.ErrorDocument;
            UpdateControls();
            SetInitialized(true);
        }

        private void UpdateControls()
        {
            txtIndexDocument.Enabled = txtErrorDocument.Enabled = chkWebsite.Checked;
        }

        private void OnSettingsChanged(object sender, EventArgs e)
        {
            UpdateControls();
            if (isInitialized)
                SetChanged(true);
        }

        public override bool TryGetError(out string errorMessage)
        {
            errorMessage = chkWebsite.Checked && txtIndexDocument.Text.Trim().Length == 0 ? Resources.strEmpty : string.Empty;
            return errorMessage.Length == 0;
        }

        public override bool Apply()
        {
            try
            {
                m_bucket.SetWebsite(chkWebsite.Checked ? new BucketWebsiteInfo { IndexDocument = txtIndexDocument.Text.Trim(), ErrorDocument = txtErrorDocument.Text.Trim() } : null);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Resources.strCommandPutWebsite, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WebSiteOptions));
            this.chkWebsite = new CheckBox();
            this.lblIndexDocument = new Label();
            this.txtIndexDocument = new TextBox();
            this.lblErrorDocument = new Label();
            this.txtErrorDocument = new TextBox();
            this.lblNote = new Label();
            this.SuspendLayout();
            // 
            // chkWebsite
            // 
            resources.ApplyResources(this.chkWebsite, "chkWebsite");
            this.chkWebsite.Name = "chkWebsite";
            this.chkWebsite.UseVisualStyleBackColor = true;
            this.chkWebsite.CheckedChanged += new EventHandler(this.OnSettingsChanged);
            // 
            // lblIndexDocument
            // 
            resources.ApplyResources(this.lblIndexDocument, "lblIndexDocument");
            this.lblIndexDocument.Name = "lblIndexDocument";
            // 
            // txtIndexDocument
            // 
            resources.ApplyResources(this.txtIndexDocument, "txtIndexDocument");
            this.txtIndexDocument.Name = "txtIndexDocument";
            this.txtIndexDocument.TextChanged += new EventHandler(this.OnSettingsChanged);
            // 
            // lblErrorDocument
            // 
            resources.ApplyResources(this.lblErrorDocument, "lblErrorDocument");
            this.lblErrorDocument.Name = "lblErrorDocument";
            // 
            // txtErrorDocument
            // 
            resources.ApplyResources(this.txtErrorDocument, "txtErrorDocument");
            this.txtErrorDocument.Name = "txtErrorDocument";
            this.txtErrorDocument.TextChanged += new EventHandler(this.OnSettingsChanged);
            // 
            // lblNote
            // 
            resources.ApplyResources(this.lblNote, "lblNote");
            this.lblNote.Name = "lblNote";
            // 
            // WebSiteOptions
            // 
            this.Controls.Add(this.chkWebsite);
            this.Controls.Add(this.lblIndexDocument);
            this.Controls.Add(this.txtIndexDocument);
            this.Controls.Add(this.lblErrorDocument);
            this.Controls.Add(this.txtErrorDocument);
            this.Controls.Add(this.lblNote);
            resources.ApplyResources(this, "$this");
            this.Name = "WebSiteOptions";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
