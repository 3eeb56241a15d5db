using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.S3Client.Glacier.Jobs.Retrieving;

namespace TorbeRo.Explorer.Console.Controls.Options
{
    public class GlacierSmartRestore : UserControl
    {
        private string m_prevRateText = "0";
        private long m_storedSize = -1;

        public GlacierSmartRestore()
        {
            InitializeComponent();
        }

        public Glacier Account { get; set; }

        public bool Loaded { get; set; }

        public bool Changed { get; private set; }

        public void SetStrategy(GlacierRetrievalStrategy strategy)
        {
            rbFreeTier.Checked = strategy == GlacierRetrievalStrategy.Free5XGBSampleFirst;
            rbMaxRate.Checked = strategy == GlacierRetrievalStrategy.Paid500GBSampleFirst;
            rbNoLimit.Checked = strategy == GlacierRetrievalStrategy.MaxTorrent;
        }

        public void SetMegabytesPerHour(double megabytesPerHour)
        {
            tbRate.Text = megabytesPerHour.ToString(CultureInfo.CurrentCulture);
        }

        public GlacierRetrievalStrategy GetStrategy()
        {
            if (rbFreeTier.Checked)
                return GlacierRetrievalStrategy.Free5XGBSampleFirst;
            if (rbMaxRate.Checked)
                return GlacierRetrievalStrategy.Paid500GBSampleFirst;
            return GlacierRetrievalStrategy.MaxTorrent;
        }

        public double GetMegabytesPerHour()
        {
            return double.Parse(m_prevRateText, CultureInfo.CurrentCulture);
        }

        private void OnPolicyChanged(object sender, EventArgs e)
        {
            double rate;
            if (!double.TryParse(tbRate.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out rate) || rate < 0)
            {
                tbRate.Text = m_prevRateText;
                tbRate.SelectionStart = tbRate.Text.Length;
                return;
            }

            m_prevRateText = tbRate.Text;
            tbRate.Enabled = rbMaxRate.Checked;

            if (rbFreeTier.Checked && Account != null)
            {
                if (m_storedSize < 0)
                    m_storedSize = Account.GetRoot().GetCloudItems().OfType<IVault>().Sum(vault => vault.GetVaultSize());
                lblEstimate.Text = string.Format(Resources.strGlacierFreeTierEstimate, SizeFormatter.Format(m_storedSize / 20 / 30, 0, 2), SizeFormatter.Format(m_storedSize, 0, 2));
            }
            else if (rbMaxRate.Checked)
                lblEstimate.Text = string.Format(Resources.strGlacierRateEstimate, SizeFormatter.Format((long)(rate * 1024 * 1024 * 24), 0, 2));
            else
                lblEstimate.Text = rbNoLimit.Checked ? Resources.strGlacierNoLimitEstimate : string.Empty;

            if (Loaded)
                Changed = true;
        }

        private IContainer components = null;
        private RadioButton rbFreeTier;
        private RadioButton rbMaxRate;
        private TextBox tbRate;
        private Label lblRateUnit;
        private RadioButton rbNoLimit;
        private Label lblEstimate;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GlacierSmartRestore));
            this.rbFreeTier = new RadioButton();
            this.rbMaxRate = new RadioButton();
            this.tbRate = new TextBox();
            this.lblRateUnit = new Label();
            this.rbNoLimit = new RadioButton();
            this.lblEstimate = new Label();
            this.SuspendLayout();
            // 
            // rbFreeTier
            // 
            resources.ApplyResources(this.rbFreeTier, "rbFreeTier");
            this.rbFreeTier.Name = "rbFreeTier";
            this.rbFreeTier.CheckedChanged += new EventHandler(this.OnPolicyChanged);
            // 
            // rbMaxRate
            // 
            resources.ApplyResources(this.rbMaxRate, "rbMaxRate");
            this.rbMaxRate.Name = "rbMaxRate";
            this.rbMaxRate.CheckedChanged += new EventHandler(this.OnPolicyChanged);
            // 
            // tbRate
            // 
            resources.ApplyResources(this.tbRate, "tbRate");
            this.tbRate.Name = "tbRate";
            this.tbRate.TextChanged += new EventHandler(this.OnPolicyChanged);
            // 
            // lblRateUnit
            // 
            resources.ApplyResources(this.lblRateUnit, "lblRateUnit");
            this.lblRateUnit.Name = "lblRateUnit";
            // 
            // rbNoLimit
            // 
            resources.ApplyResources(this.rbNoLimit, "rbNoLimit");
            this.rbNoLimit.Name = "rbNoLimit";
            this.rbNoLimit.CheckedChanged += new EventHandler(this.OnPolicyChanged);
            // 
            // lblEstimate
            // 
            resources.ApplyResources(this.lblEstimate, "lblEstimate");
            this.lblEstimate.Name = "lblEstimate";
            // 
            // GlacierSmartRestore
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.rbFreeTier);
            this.Controls.Add(this.rbMaxRate);
            this.Controls.Add(this.tbRate);
            this.Controls.Add(this.lblRateUnit);
            this.Controls.Add(this.rbNoLimit);
            this.Controls.Add(this.lblEstimate);
            this.Name = "GlacierSmartRestore";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
