using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.S3Client.Data;

namespace TorbeRo.Explorer.Console.Controls.Options
{
    public class LoggingOptions : BaseOptions
    {
        private IContainer components;
        private CheckBox chkEnableLogging;
        private Label lblTargetBucket;
        private ComboBox cmbTargetBucket;
        private Label lblTargetPrefix;
        private TextBox txtTargetPrefix;
        private Label lblNote;

        private S3Bucket m_bucket;
        private BucketLoggingInfo m_logging;
        private string[] m_buckets;

        public LoggingOptions()
        {
            InitializeComponent();
            lblNote.Text = Resources.strLoggingNote;
        }

        public void InitControls(CloudItem item)
        {
            m_bucket = S3Bucket.FromItem(item);
        }

        public override void InitDoWork(object sender, DoWorkEventArgs e)
        {
            m_buckets = m_bucket.Parent.GetFolders().Select(bucket => bucket.GetName()).ToArray();
            m_logging = m_bucket.GetLogging();
        }

        public override void InitCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Enabled = false;
                MessageBox.Show(this, e.Error.Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            cmbTargetBucket.Items.AddRange(m_buckets);
            chkEnableLogging.Checked = m_logging != null;
            cmbTargetBucket.Text = m_logging == null ? m_bucket.GetName() : m_logging.TargetBucket;
            txtTargetPrefix.Text = m_logging == null ? string.Empty : m_logging.TargetPrefix;
            UpdateControls();
            SetInitialized(true);
        }

        private void UpdateControls()
        {
            cmbTargetBucket.Enabled = txtTargetPrefix.Enabled = chkEnableLogging.Checked;
        }

        private void OnSettingsChanged(object sender, EventArgs e)
        {
            UpdateControls();
            if (isInitialized)
                SetChanged(true);
        }

        public override bool TryGetError(out string errorMessage)
        {
            errorMessage = chkEnableLogging.Checked && cmbTargetBucket.Text.Trim().Length == 0 ? Resources.strEmptyLogTo : string.Empty;
            return errorMessage.Length == 0;
        }

        public override bool Apply()
        {
            try
            {
                m_bucket.SetLogging(chkEnableLogging.Checked ? new BucketLoggingInfo { TargetBucket = cmbTargetBucket.Text.Trim(), TargetPrefix = txtTargetPrefix.Text } : null);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, Resources.strUnableToSaveLogging + Environment.NewLine + ex.Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LoggingOptions));
            this.chkEnableLogging = new CheckBox();
            this.lblTargetBucket = new Label();
            this.cmbTargetBucket = new ComboBox();
            this.lblTargetPrefix = new Label();
            this.txtTargetPrefix = new TextBox();
            this.lblNote = new Label();
            this.SuspendLayout();
            // 
            // chkEnableLogging
            // 
            resources.ApplyResources(this.chkEnableLogging, "chkEnableLogging");
            this.chkEnableLogging.Name = "chkEnableLogging";
            this.chkEnableLogging.UseVisualStyleBackColor = true;
            this.chkEnableLogging.CheckedChanged += new EventHandler(this.OnSettingsChanged);
            // 
            // lblTargetBucket
            // 
            resources.ApplyResources(this.lblTargetBucket, "lblTargetBucket");
            this.lblTargetBucket.Name = "lblTargetBucket";
            // 
            // cmbTargetBucket
            // 
            resources.ApplyResources(this.cmbTargetBucket, "cmbTargetBucket");
            this.cmbTargetBucket.Name = "cmbTargetBucket";
            this.cmbTargetBucket.TextChanged += new EventHandler(this.OnSettingsChanged);
            // 
            // lblTargetPrefix
            // 
            resources.ApplyResources(this.lblTargetPrefix, "lblTargetPrefix");
            this.lblTargetPrefix.Name = "lblTargetPrefix";
            // 
            // txtTargetPrefix
            // 
            resources.ApplyResources(this.txtTargetPrefix, "txtTargetPrefix");
            this.txtTargetPrefix.Name = "txtTargetPrefix";
            this.txtTargetPrefix.TextChanged += new EventHandler(this.OnSettingsChanged);
            // 
            // lblNote
            // 
            resources.ApplyResources(this.lblNote, "lblNote");
            this.lblNote.Name = "lblNote";
            // 
            // LoggingOptions
            // 
            this.Controls.Add(this.chkEnableLogging);
            this.Controls.Add(this.lblTargetBucket);
            this.Controls.Add(this.cmbTargetBucket);
            this.Controls.Add(this.lblTargetPrefix);
            this.Controls.Add(this.txtTargetPrefix);
            this.Controls.Add(this.lblNote);
            resources.ApplyResources(this, "$this");
            this.Name = "LoggingOptions";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
