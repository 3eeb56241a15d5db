using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Properties;

namespace TorbeRo.Explorer.Console.Controls.Options
{
    public class TTLOptions : UserControl
    {
        private IContainer components;
        private Label lblMinTTL;
        private NumericUpDown numMinTTL;
        private Label lblSeconds;

        public event EventHandler Changed;

        public TTLOptions()
        {
            InitializeComponent();
        }

        [DefaultValue(0L)]
        public long MinTTL
        {
            get { return (long)numMinTTL.Value; }
            set { numMinTTL.Value = value; }
        }

        [Browsable(false)]
        public string Description
        {
            get { return string.Format(Resources.strMinTTLSummary, MinTTL); }
        }

        public static string TTLToString(CacheBehavior2 behavior)
        {
            return behavior == null ? string.Empty : string.Format(Resources.strMinTTLSummary, behavior.MinTTL);
        }

        private void numMinTTL_ValueChanged(object sender, EventArgs e)
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TTLOptions));
            this.lblMinTTL = new System.Windows.Forms.Label();
            this.numMinTTL = new System.Windows.Forms.NumericUpDown();
            this.lblSeconds = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numMinTTL)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMinTTL
            // 
            resources.ApplyResources(this.lblMinTTL, "lblMinTTL");
            this.lblMinTTL.Name = "lblMinTTL";
            // 
            // numMinTTL
            // 
            resources.ApplyResources(this.numMinTTL, "numMinTTL");
            this.numMinTTL.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.numMinTTL.Name = "numMinTTL";
            this.numMinTTL.ValueChanged += new System.EventHandler(this.numMinTTL_ValueChanged);
            // 
            // lblSeconds
            // 
            resources.ApplyResources(this.lblSeconds, "lblSeconds");
            this.lblSeconds.Name = "lblSeconds";
            // 
            // TTLOptions
            // 
            this.Controls.Add(this.lblSeconds);
            this.Controls.Add(this.numMinTTL);
            this.Controls.Add(this.lblMinTTL);
            resources.ApplyResources(this, "$this");
            this.Name = "TTLOptions";
            ((System.ComponentModel.ISupportInitialize)(this.numMinTTL)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
