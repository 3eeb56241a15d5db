namespace TorbeRo.Explorer.Console.Dialogs
{
    public class NewOpenStackContainer : NewFolder
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        public NewOpenStackContainer()
		{
			InitializeComponent();
		}

	    protected override void txtName_TextChanged(object sender, System.EventArgs e)
        {
            this.OkButton.Enabled = !string.IsNullOrEmpty( this.NameTextBox.Text.Trim() ) && ! NameTextBox.Text.Contains(Localization.StringTable.GetString429());
        }

	    /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}

			base.Dispose( disposing );
		}

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewOpenStackContainer));
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.FolderNameLabel, "lblDescription");
            // 
            // txtName
            // 
            resources.ApplyResources(this.NameTextBox, "txtName");
            // 
            // NewOpenStackContainer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "NewOpenStackContainer";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
