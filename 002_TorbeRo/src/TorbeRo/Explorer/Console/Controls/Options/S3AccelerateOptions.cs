using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.Console.Properties;

namespace TorbeRo.Explorer.Console.Controls.Options
{
    public class S3AccelerateOptions : BaseOptions
    {
        private IContainer components;
        private CheckBox chkAccelerate;
        private Label lblDescription;

        private S3Bucket m_bucket;
        private bool m_enabled;

        public S3AccelerateOptions()
        {
            InitializeComponent();
            lblDescription.Text = Resources.strS3AccelerateDescription;
        }

        public void InitControls(CloudItem item)
        {
            m_bucket = S3Bucket.FromItem(item);
        }

        public override void InitDoWork(object sender, DoWorkEventArgs e)
        {
            m_enabled = m_bucket.GetAccelerate();
        }

        public override void InitCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Enabled = false;
                MessageBox.Show(this, e.Error.Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            chkAccelerate.Checked = m_enabled;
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
                m_bucket.SetAccelerate(chkAccelerate.Checked);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(S3AccelerateOptions));
            this.chkAccelerate = new CheckBox();
            this.lblDescription = new Label();
            this.SuspendLayout();
            // 
            // chkAccelerate
            // 
            resources.ApplyResources(this.chkAccelerate, "chkAccelerate");
            this.chkAccelerate.Name = "chkAccelerate";
            this.chkAccelerate.UseVisualStyleBackColor = true;
            this.chkAccelerate.CheckedChanged += new EventHandler(this.OnCheckedChanged);
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // S3AccelerateOptions
            // 
            this.Controls.Add(this.chkAccelerate);
            this.Controls.Add(this.lblDescription);
            resources.ApplyResources(this, "$this");
            this.Name = "S3AccelerateOptions";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
