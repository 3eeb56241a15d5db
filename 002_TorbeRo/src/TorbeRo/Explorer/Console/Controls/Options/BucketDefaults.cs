using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.S3Client.Data;

namespace TorbeRo.Explorer.Console.Controls.Options
{
    public class BucketDefaults : BaseOptions
    {
        private IContainer components;
        private Label lblNotEnabled;
        private CheckBox chkDefaultRetention;
        private RadioButton rbGovernance;
        private RadioButton rbCompliance;
        private Label lblDays;
        private NumericUpDown numDays;

        private S3Bucket m_bucket;
        private BucketObjectLockInfo m_objectLock;

        public BucketDefaults()
        {
            InitializeComponent();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CloudItem SelectedItem
        {
            set { m_bucket = S3Bucket.FromItem(value); }
        }

        public override void InitDoWork(object sender, DoWorkEventArgs e)
        {
            m_objectLock = m_bucket.GetObjectLock();
        }

        public override void InitCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Enabled = false;
                MessageBox.Show(this, e.Error.Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            lblNotEnabled.Visible = !m_objectLock.Enabled;
            chkDefaultRetention.Enabled = m_objectLock.Enabled;
            chkDefaultRetention.Checked = m_objectLock.Mode != null;
            rbCompliance.Checked = m_objectLock.Mode == FileLockMode.Compliance;
            if (m_objectLock.Days > 0)
                numDays.Value = Math.Min(m_objectLock.Days, numDays.Maximum);
            UpdateControls();
            SetInitialized(true);
        }

        private void UpdateControls()
        {
            rbGovernance.Enabled = rbCompliance.Enabled = numDays.Enabled = chkDefaultRetention.Enabled && chkDefaultRetention.Checked;
        }

        private void OnSettingsChanged(object sender, EventArgs e)
        {
            UpdateControls();
            if (isInitialized)
                SetChanged(true);
        }

        public override bool Apply()
        {
            try
            {
                m_bucket.SetObjectLock(new BucketObjectLockInfo
                {
                    Enabled = true,
                    Mode = !chkDefaultRetention.Checked ? (FileLockMode?)null : rbCompliance.Checked ? FileLockMode.Compliance : FileLockMode.Governance,
                    Days = (int)numDays.Value
                });
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, Resources.strUnableSaveBucketDefaults + Environment.NewLine + ex.Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BucketDefaults));
            this.lblNotEnabled = new Label();
            this.chkDefaultRetention = new CheckBox();
            this.rbGovernance = new RadioButton();
            this.rbCompliance = new RadioButton();
            this.lblDays = new Label();
            this.numDays = new NumericUpDown();
            ((ISupportInitialize)(this.numDays)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNotEnabled
            // 
            resources.ApplyResources(this.lblNotEnabled, "lblNotEnabled");
            this.lblNotEnabled.Name = "lblNotEnabled";
            // 
            // chkDefaultRetention
            // 
            resources.ApplyResources(this.chkDefaultRetention, "chkDefaultRetention");
            this.chkDefaultRetention.Name = "chkDefaultRetention";
            this.chkDefaultRetention.UseVisualStyleBackColor = true;
            this.chkDefaultRetention.CheckedChanged += new EventHandler(this.OnSettingsChanged);
            // 
            // rbGovernance
            // 
            resources.ApplyResources(this.rbGovernance, "rbGovernance");
            this.rbGovernance.Checked = true;
            this.rbGovernance.Name = "rbGovernance";
            this.rbGovernance.TabStop = true;
            this.rbGovernance.UseVisualStyleBackColor = true;
            this.rbGovernance.CheckedChanged += new EventHandler(this.OnSettingsChanged);
            // 
            // rbCompliance
            // 
            resources.ApplyResources(this.rbCompliance, "rbCompliance");
            this.rbCompliance.Name = "rbCompliance";
            this.rbCompliance.UseVisualStyleBackColor = true;
            // 
            // lblDays
            // 
            resources.ApplyResources(this.lblDays, "lblDays");
            this.lblDays.Name = "lblDays";
            // 
            // numDays
            // 
            resources.ApplyResources(this.numDays, "numDays");
            this.numDays.Maximum = new decimal(new int[] { 36500, 0, 0, 0 });
            this.numDays.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numDays.Name = "numDays";
            this.numDays.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.numDays.ValueChanged += new EventHandler(this.OnSettingsChanged);
            // 
            // BucketDefaults
            // 
            this.Controls.Add(this.lblNotEnabled);
            this.Controls.Add(this.chkDefaultRetention);
            this.Controls.Add(this.rbGovernance);
            this.Controls.Add(this.rbCompliance);
            this.Controls.Add(this.lblDays);
            this.Controls.Add(this.numDays);
            resources.ApplyResources(this, "$this");
            this.Name = "BucketDefaults";
            ((ISupportInitialize)(this.numDays)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
