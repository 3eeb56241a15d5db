using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace TorbeRo.Explorer.Console.Controls
{
    public class DistributionLogging : UserControl
    {
        private const string BucketSuffix = ".s3.amazonaws.com";

        private FolderItem m_rootFolder;
        private string m_defaultBucket;
        private IContainer components;
        private CheckBox chkEnabled;
        private Label lblBucket;
        private ComboBox cmbBucket;
        private Label lblPrefix;
        private TextBox txtPrefix;

        public event EventHandler Checked;

        public DistributionLogging()
        {
            InitializeComponent();
            UpdateEnabled();
        }

        [DefaultValue(false)]
        public bool LoggingEnabled
        {
            get { return chkEnabled.Checked; }
            set { chkEnabled.Checked = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string LogBucket
        {
            get { return LoggingEnabled && cmbBucket.Text.Length > 0 ? cmbBucket.Text + BucketSuffix : null; }
            set { cmbBucket.Text = string.IsNullOrEmpty(value) ? string.Empty : value.EndsWith(BucketSuffix) ? value.Substring(0, value.Length - BucketSuffix.Length) : value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string LogPrefix
        {
            get { return txtPrefix.Text.Trim(); }
            set { txtPrefix.Text = value ?? string.Empty; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FolderItem RootFolder
        {
            set { m_rootFolder = value; }
        }

        [DefaultValue(null)]
        public string DefaultBucket
        {
            get { return m_defaultBucket; }
            set { m_defaultBucket = value; }
        }

        [Browsable(false)]
        public bool IsValid
        {
            get { return !LoggingEnabled || cmbBucket.Text.Length > 0; }
        }

        public void Clear()
        {
            cmbBucket.Items.Clear();
            LogBucket = null;
            LogPrefix = null;
            LoggingEnabled = false;
        }

        public void LoadBuckets()
        {
            cmbBucket.Items.AddRange(m_rootFolder.GetFolders().Select(bucket => (object)bucket.GetName()).ToArray());
            if (!string.IsNullOrEmpty(m_defaultBucket))
            {
                cmbBucket.Text = m_defaultBucket;
            }
        }

        private void UpdateEnabled()
        {
            cmbBucket.Enabled = txtPrefix.Enabled = chkEnabled.Checked;
        }

        private void OnChecked(object sender, EventArgs e)
        {
            UpdateEnabled();
            if (Checked != null)
            {
                Checked(this, EventArgs.Empty);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DistributionLogging));
            this.chkEnabled = new System.Windows.Forms.CheckBox();
            this.lblBucket = new System.Windows.Forms.Label();
            this.cmbBucket = new System.Windows.Forms.ComboBox();
            this.lblPrefix = new System.Windows.Forms.Label();
            this.txtPrefix = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // chkEnabled
            // 
            resources.ApplyResources(this.chkEnabled, "chkEnabled");
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.UseVisualStyleBackColor = true;
            this.chkEnabled.CheckedChanged += new System.EventHandler(this.OnChecked);
            // 
            // lblBucket
            // 
            resources.ApplyResources(this.lblBucket, "lblBucket");
            this.lblBucket.Name = "lblBucket";
            // 
            // cmbBucket
            // 
            resources.ApplyResources(this.cmbBucket, "cmbBucket");
            this.cmbBucket.Name = "cmbBucket";
            this.cmbBucket.TextChanged += new System.EventHandler(this.OnChecked);
            // 
            // lblPrefix
            // 
            resources.ApplyResources(this.lblPrefix, "lblPrefix");
            this.lblPrefix.Name = "lblPrefix";
            // 
            // txtPrefix
            // 
            resources.ApplyResources(this.txtPrefix, "txtPrefix");
            this.txtPrefix.Name = "txtPrefix";
            // 
            // DistributionLogging
            // 
            this.Controls.Add(this.txtPrefix);
            this.Controls.Add(this.lblPrefix);
            this.Controls.Add(this.cmbBucket);
            this.Controls.Add(this.lblBucket);
            this.Controls.Add(this.chkEnabled);
            resources.ApplyResources(this, "$this");
            this.Name = "DistributionLogging";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
