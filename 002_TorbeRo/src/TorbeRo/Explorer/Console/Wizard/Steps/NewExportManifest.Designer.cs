namespace TorbeRo.Explorer.Console.Wizard.Steps
{
    partial class NewExportManifest
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewExportManifest));
            this.cbxCarrier = new System.Windows.Forms.ComboBox();
            this.lblCarrier = new System.Windows.Forms.Label();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.lblStep4 = new System.Windows.Forms.Label();
            this.lblStep5 = new System.Windows.Forms.Label();
            this.lblStep6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // AccountSelector
            // 
            resources.ApplyResources(this.AccountSelector, Localization.StringTable.GetString523());
            // 
            // ManifestFileBox
            // 
            resources.ApplyResources(this.ManifestFileBox, Localization.StringTable.GetString524());
            // 
            // BrowseButton
            // 
            resources.ApplyResources(this.BrowseButton, Localization.StringTable.GetString513());
            // 
            // FileLabel
            // 
            resources.ApplyResources(this.FileLabel, Localization.StringTable.GetString445());
            // 
            // BrowseLabel
            // 
            resources.ApplyResources(this.BrowseLabel, Localization.StringTable.GetString439());
            // 
            // BucketLabel
            // 
            resources.ApplyResources(this.BucketLabel, Localization.StringTable.GetString443());
            // 
            // BucketPathSelector
            // 
            resources.ApplyResources(this.BucketPathSelector, Localization.StringTable.GetString525());
            // 
            // PathTextBox
            // 
            resources.ApplyResources(this.PathTextBox, Localization.StringTable.GetString526());
            // 
            // PathLabel
            // 
            resources.ApplyResources(this.PathLabel, Localization.StringTable.GetString488());
            // 
            // TargetPathSelector
            // 
            resources.ApplyResources(this.TargetPathSelector, Localization.StringTable.GetString527());
            // 
            // UseCustomPathCheckBox
            // 
            this.UseCustomPathCheckBox.Checked = true;
            this.UseCustomPathCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.UseCustomPathCheckBox, Localization.StringTable.GetString528());
            // 
            // TargetLabel
            // 
            resources.ApplyResources(this.TargetLabel, Localization.StringTable.GetString529());
            // 
            // TargetPathLabel
            // 
            resources.ApplyResources(this.TargetPathLabel, Localization.StringTable.GetString530());
            // 
            // CustomPathLabel
            // 
            resources.ApplyResources(this.CustomPathLabel, Localization.StringTable.GetString531());
            // 
            // PasswordLabel
            // 
            resources.ApplyResources(this.PasswordLabel, Localization.StringTable.GetString532());
            // 
            // PasswordBox
            // 
            resources.ApplyResources(this.PasswordBox, Localization.StringTable.GetString533());
            // 
            // ShowPasswordCheckBox
            // 
            resources.ApplyResources(this.ShowPasswordCheckBox, Localization.StringTable.GetString534());
            // 
            // cbxCarrier
            // 
            this.cbxCarrier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCarrier.FormattingEnabled = true;
            this.cbxCarrier.Items.AddRange(new object[] {
            resources.GetString(Localization.StringTable.GetString535()),
            resources.GetString(Localization.StringTable.GetString536()),
            resources.GetString(Localization.StringTable.GetString537()),
            resources.GetString(Localization.StringTable.GetString538())});
            resources.ApplyResources(this.cbxCarrier, Localization.StringTable.GetString539());
            this.cbxCarrier.Name = Localization.StringTable.GetString539();
            this.cbxCarrier.SelectedIndexChanged += new System.EventHandler(this.cbxCarrier_SelectedIndexChanged);
            // 
            // lblCarrier
            // 
            resources.ApplyResources(this.lblCarrier, Localization.StringTable.GetString440());
            this.lblCarrier.BackColor = System.Drawing.Color.Transparent;
            this.lblCarrier.Name = Localization.StringTable.GetString440();
            // 
            // lblStep2
            // 
            resources.ApplyResources(this.lblStep2, Localization.StringTable.GetString498());
            this.lblStep2.Name = Localization.StringTable.GetString498();
            // 
            // lblStep3
            // 
            resources.ApplyResources(this.lblStep3, Localization.StringTable.GetString499());
            this.lblStep3.Name = Localization.StringTable.GetString499();
            // 
            // lblStep4
            // 
            resources.ApplyResources(this.lblStep4, Localization.StringTable.GetString540());
            this.lblStep4.Name = Localization.StringTable.GetString540();
            // 
            // lblStep5
            // 
            resources.ApplyResources(this.lblStep5, Localization.StringTable.GetString541());
            this.lblStep5.Name = Localization.StringTable.GetString541();
            // 
            // lblStep6
            // 
            resources.ApplyResources(this.lblStep6, Localization.StringTable.GetString542());
            this.lblStep6.Name = Localization.StringTable.GetString542();
            // 
            // NewExportManifest
            // 
            resources.ApplyResources(this, Localization.StringTable.CachedString7());
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblStep6);
            this.Controls.Add(this.lblStep5);
            this.Controls.Add(this.lblStep4);
            this.Controls.Add(this.lblStep3);
            this.Controls.Add(this.cbxCarrier);
            this.Controls.Add(this.lblCarrier);
            this.Controls.Add(this.lblStep2);
            this.Name = Localization.StringTable.GetString543();
            this.Load += new System.EventHandler(this.NewExportManifest_Load);
            this.Controls.SetChildIndex(this.ShowPasswordCheckBox, 0);
            this.Controls.SetChildIndex(this.PasswordLabel, 0);
            this.Controls.SetChildIndex(this.PasswordBox, 0);
            this.Controls.SetChildIndex(this.TargetPathLabel, 0);
            this.Controls.SetChildIndex(this.TargetLabel, 0);
            this.Controls.SetChildIndex(this.UseCustomPathCheckBox, 0);
            this.Controls.SetChildIndex(this.PathLabel, 0);
            this.Controls.SetChildIndex(this.BucketLabel, 0);
            this.Controls.SetChildIndex(this.BucketPathSelector, 0);
            this.Controls.SetChildIndex(this.FileLabel, 0);
            this.Controls.SetChildIndex(this.BrowseLabel, 0);
            this.Controls.SetChildIndex(this.AccountSelector, 0);
            this.Controls.SetChildIndex(this.ManifestFileBox, 0);
            this.Controls.SetChildIndex(this.lblStep2, 0);
            this.Controls.SetChildIndex(this.BrowseButton, 0);
            this.Controls.SetChildIndex(this.cbxCarrier, 0);
            this.Controls.SetChildIndex(this.PathTextBox, 0);
            this.Controls.SetChildIndex(this.TargetPathSelector, 0);
            this.Controls.SetChildIndex(this.lblStep3, 0);
            this.Controls.SetChildIndex(this.CustomPathLabel, 0);
            this.Controls.SetChildIndex(this.lblStep4, 0);
            this.Controls.SetChildIndex(this.lblStep5, 0);
            this.Controls.SetChildIndex(this.lblStep6, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cbxCarrier;
        private System.Windows.Forms.Label lblCarrier;
        private System.Windows.Forms.Label lblStep2;
        private System.Windows.Forms.Label lblStep3;
        private System.Windows.Forms.Label lblStep4;
        private System.Windows.Forms.Label lblStep5;
        private System.Windows.Forms.Label lblStep6;
    }
}
