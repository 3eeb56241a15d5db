namespace TorbeRo.Explorer.Console.Controls.Options
{
    partial class AzureMetricsOptions
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AzureMetricsOptions));
            this.chkAzureUsage = new System.Windows.Forms.CheckBox();
            this.chkUsageByBuckets = new System.Windows.Forms.CheckBox();
            this.ndnRetention = new System.Windows.Forms.NumericUpDown();
            this.chkDays = new System.Windows.Forms.CheckBox();
            this.lblDataRetention = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.iconPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ndnRetention)).BeginInit();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            resources.ApplyResources(this.titleLabel, "lblWarning");
            // 
            // descriptionLabel
            // 
            resources.ApplyResources(this.descriptionLabel, "label1");
            // 
            // chkAzureUsage
            // 
            resources.ApplyResources(this.chkAzureUsage, "chkAzureUsage");
            this.chkAzureUsage.Name = "chkAzureUsage";
            this.chkAzureUsage.UseVisualStyleBackColor = true;
            this.chkAzureUsage.CheckedChanged += new System.EventHandler(this.ServiceHierarchyCheckedChanged);
            // 
            // chkUsageByBuckets
            // 
            resources.ApplyResources(this.chkUsageByBuckets, "chkUsageByBuckets");
            this.chkUsageByBuckets.Name = "chkUsageByBuckets";
            this.chkUsageByBuckets.UseVisualStyleBackColor = true;
            this.chkUsageByBuckets.CheckedChanged += new System.EventHandler(this.Edited);
            // 
            // ndnRetention
            // 
            resources.ApplyResources(this.ndnRetention, "ndnRetention");
            this.ndnRetention.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.ndnRetention.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ndnRetention.Name = "ndnRetention";
            this.ndnRetention.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.ndnRetention.ValueChanged += new System.EventHandler(this.Edited);
            // 
            // chkDays
            // 
            resources.ApplyResources(this.chkDays, "chkDays");
            this.chkDays.Name = "chkDays";
            this.chkDays.UseVisualStyleBackColor = true;
            this.chkDays.CheckedChanged += new System.EventHandler(this.chkDays_CheckedChanged);
            // 
            // lblDataRetention
            // 
            resources.ApplyResources(this.lblDataRetention, "lblDataRetention");
            this.lblDataRetention.Name = "lblDataRetention";
            // 
            // AzureMetricsOptions
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.lblDataRetention);
            this.Controls.Add(this.chkDays);
            this.Controls.Add(this.ndnRetention);
            this.Controls.Add(this.chkUsageByBuckets);
            this.Controls.Add(this.chkAzureUsage);
            resources.ApplyResources(this, "$this");
            this.Name = "AzureMetricsOptions";
            this.Controls.SetChildIndex(this.chkAzureUsage, 0);
            this.Controls.SetChildIndex(this.iconPicture, 0);
            this.Controls.SetChildIndex(this.descriptionLabel, 0);
            this.Controls.SetChildIndex(this.titleLabel, 0);
            this.Controls.SetChildIndex(this.chkUsageByBuckets, 0);
            this.Controls.SetChildIndex(this.ndnRetention, 0);
            this.Controls.SetChildIndex(this.chkDays, 0);
            this.Controls.SetChildIndex(this.lblDataRetention, 0);
            ((System.ComponentModel.ISupportInitialize)(this.iconPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ndnRetention)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox chkAzureUsage;
        private System.Windows.Forms.CheckBox chkUsageByBuckets;
        private System.Windows.Forms.NumericUpDown ndnRetention;
        private System.Windows.Forms.CheckBox chkDays;
        private System.Windows.Forms.Label lblDataRetention;
    }
}
