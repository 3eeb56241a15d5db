using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.S3Client.Data;

namespace TorbeRo.Explorer.Console.Controls.Options
{
    public class BucketVersioningOptions : BaseOptions
    {
        private IContainer components;
        private CheckBox chkVersioning;
        private Label lblDescription;

        private S3Bucket m_bucket;
        private BucketVersioningInfo m_versioning;

        public BucketVersioningOptions()
        {
            InitializeComponent();
        }

        public void InitControls(CloudItem item)
        {
            m_bucket = S3Bucket.FromItem(item);
        }

        public override void InitDoWork(object sender, DoWorkEventArgs e)
        {
            m_versioning = m_bucket.GetVersioning(null);
        }

        public override void InitCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Enabled = false;
                MessageBox.Show(this, Resources.strUnableReadVersioningOptions + Environment.NewLine + e.Error.Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            chkVersioning.Checked = m_versioning.Enabled;
            SetInitialized(true);
        }

        private void OnCheckedChanged(object sender, EventArgs e)
        {
            if (isInitialized)
                SetChanged(chkVersioning.Checked != m_versioning.Enabled);
        }

        public override bool Apply()
        {
            try
            {
                m_bucket.SetVersioning(chkVersioning.Checked, null);
                m_versioning.Enabled = chkVersioning.Checked;
                m_versioning.Suspended = !chkVersioning.Checked;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, Resources.strUnableSaveVersioningOptions + Environment.NewLine + ex.Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BucketVersioningOptions));
            this.chkVersioning = new CheckBox();
            this.lblDescription = new Label();
            this.SuspendLayout();
            // 
            // chkVersioning
            // 
            resources.ApplyResources(this.chkVersioning, "chkVersioning");
            this.chkVersioning.Name = "chkVersioning";
            this.chkVersioning.UseVisualStyleBackColor = true;
            this.chkVersioning.CheckedChanged += new EventHandler(this.OnCheckedChanged);
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // BucketVersioningOptions
            // 
            this.Controls.Add(this.chkVersioning);
            this.Controls.Add(this.lblDescription);
            resources.ApplyResources(this, "$this");
            this.Name = "BucketVersioningOptions";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
