using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.Console.Properties;

namespace TorbeRo.Explorer.Console.Controls.Options
{
    public class RequesterPayOptions : BaseOptions
    {
        private IContainer components;
        private CheckBox chkRequesterPays;
        private Label lblDescription;

        private S3Bucket m_bucket;
        private bool m_enabled;

        public RequesterPayOptions()
        {
            InitializeComponent();
        }

        public void InitControls(CloudItem item)
        {
            m_bucket = S3Bucket.FromItem(item);
        }

        public override void InitDoWork(object sender, DoWorkEventArgs e)
        {
            m_enabled = m_bucket.GetRequesterPays();
        }

        public override void InitCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Enabled = false;
                MessageBox.Show(this, e.Error.Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            chkRequesterPays.Checked = m_enabled;
            SetInitialized(true);
        }

        private void OnCheckedChanged(object sender, EventArgs e)
        {
            if (isInitialized)
                SetChanged(true);
        }

        public override bool Apply()
        {
            try
            {
                m_bucket.SetRequesterPays(chkRequesterPays.Checked);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, Resources.strUnableToSaveRequesterPay + Environment.NewLine + ex.Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RequesterPayOptions));
            this.chkRequesterPays = new CheckBox();
            this.lblDescription = new Label();
            this.SuspendLayout();
            // 
            // chkRequesterPays
            // 
            resources.ApplyResources(this.chkRequesterPays, "chkRequesterPays");
            this.chkRequesterPays.Name = "chkRequesterPays";
            this.chkRequesterPays.UseVisualStyleBackColor = true;
            this.chkRequesterPays.CheckedChanged += new EventHandler(this.OnCheckedChanged);
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // RequesterPayOptions
            // 
            this.Controls.Add(this.chkRequesterPays);
            this.Controls.Add(this.lblDescription);
            resources.ApplyResources(this, "$this");
            this.Name = "RequesterPayOptions";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
