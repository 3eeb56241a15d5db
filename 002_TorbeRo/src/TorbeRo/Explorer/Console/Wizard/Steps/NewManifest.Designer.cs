namespace TorbeRo.Explorer.Console.Wizard.Steps
{
    partial class NewManifest
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewManifest));
            this.ManifestLbl = new System.Windows.Forms.Label();
            this.ManifestFileBox = new System.Windows.Forms.TextBox();
            this.BrowseButton = new System.Windows.Forms.Button();
            this.LoginLbl = new System.Windows.Forms.Label();
            this.AccountSelector = new TorbeRo.Explorer.Console.Controls.AccountComboBox();
            this.TopLbl = new System.Windows.Forms.Label();
            this.FileLabel = new System.Windows.Forms.Label();
            this.BrowseLabel = new System.Windows.Forms.Label();
            this.BucketLabel = new System.Windows.Forms.Label();
            this.BucketPathSelector = new TorbeRo.Explorer.Console.Controls.SelectBucketAndPath();
            this.PathLabel = new System.Windows.Forms.Label();
            this.PathTextBox = new System.Windows.Forms.TextBox();
            this.TargetLabel = new System.Windows.Forms.Label();
            this.TargetPathLabel = new System.Windows.Forms.Label();
            this.TargetPathSelector = new TorbeRo.Explorer.Console.Controls.SelectBucketAndPath();
            this.UseCustomPathCheckBox = new System.Windows.Forms.CheckBox();
            this.CustomPathLabel = new System.Windows.Forms.Label();
            this.PasswordLabel = new System.Windows.Forms.Label();
            this.PasswordBox = new System.Windows.Forms.TextBox();
            this.ShowPasswordCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // ManifestLbl
            // 
            resources.ApplyResources(this.ManifestLbl, "ManifestLbl");
            this.ManifestLbl.BackColor = System.Drawing.Color.Transparent;
            this.ManifestLbl.Name = "ManifestLbl";
            // 
            // ManifestFileBox
            // 
            resources.ApplyResources(this.ManifestFileBox, "mManifestTextBox");
            this.ManifestFileBox.Name = "mManifestTextBox";
            // 
            // BrowseButton
            // 
            resources.ApplyResources(this.BrowseButton, "mManifestButton");
            this.BrowseButton.Name = "mManifestButton";
            this.BrowseButton.UseVisualStyleBackColor = true;
            this.BrowseButton.Click += new System.EventHandler(this.SelectManifestButton_click);
            // 
            // LoginLbl
            // 
            resources.ApplyResources(this.LoginLbl, "LoginLbl");
            this.LoginLbl.Name = "LoginLbl";
            // 
            // AccountSelector
            // 
            resources.ApplyResources(this.AccountSelector, "mAccountComboBox");
            this.AccountSelector.Name = "mAccountComboBox";
            this.AccountSelector.AddSelectionChanged(new System.EventHandler(this.OnAccountChanged));
            // 
            // TopLbl
            // 
            this.TopLbl.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.TopLbl, "TopLbl");
            this.TopLbl.Name = "TopLbl";
            // 
            // FileLabel
            // 
            this.FileLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.FileLabel, "SourceLbl");
            this.FileLabel.Name = "SourceLbl";
            // 
            // BrowseLabel
            // 
            resources.ApplyResources(this.BrowseLabel, "StatusLbl");
            this.BrowseLabel.Name = "StatusLbl";
            // 
            // BucketLabel
            // 
            resources.ApplyResources(this.BucketLabel, global::Localization.StringTable.GetString443());
            this.BucketLabel.Name = global::Localization.StringTable.GetString443();
            // 
            // BucketPathSelector
            // 
            this.BucketPathSelector.AllowEmptyInput = false;
            this.BucketPathSelector.BucketPathString = string.Empty;
            resources.ApplyResources(this.BucketPathSelector, "mLogSelectBucketPath");
            this.BucketPathSelector.SetOptions(null);
            this.BucketPathSelector.Name = "mLogSelectBucketPath";
            this.BucketPathSelector.AddSelectionChanged(new System.EventHandler(this.OnSelectedBucketChanged));
            // 
            // PathLabel
            // 
            this.PathLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.PathLabel, "LogCommentLb");
            this.PathLabel.Name = "LogCommentLb";
            // 
            // PathTextBox
            // 
            resources.ApplyResources(this.PathTextBox, "mCommentTextBox");
            this.PathTextBox.Name = "mCommentTextBox";
            this.PathTextBox.TextChanged += new System.EventHandler(this.OnIsValidChanged);
            // 
            // TargetLabel
            // 
            resources.ApplyResources(this.TargetLabel, "ErrLogLbl");
            this.TargetLabel.BackColor = System.Drawing.Color.Transparent;
            this.TargetLabel.Name = "ErrLogLbl";
            // 
            // TargetPathLabel
            // 
            resources.ApplyResources(this.TargetPathLabel, "ErrLogCommentLbl");
            this.TargetPathLabel.Name = "ErrLogCommentLbl";
            // 
            // TargetPathSelector
            // 
            this.TargetPathSelector.AllowEmptyInput = false;
            this.TargetPathSelector.BucketPathString = string.Empty;
            resources.ApplyResources(this.TargetPathSelector, "mLogPathSelectBucketPath");
            this.TargetPathSelector.SetOptions(null);
            this.TargetPathSelector.Name = "mLogPathSelectBucketPath";
            this.TargetPathSelector.AddSelectionChanged(new System.EventHandler(this.OnSelectedLogPathBucketPathChanged));
            // 
            // UseCustomPathCheckBox
            // 
            resources.ApplyResources(this.UseCustomPathCheckBox, "SeparateLogCheckBox");
            this.UseCustomPathCheckBox.Name = "SeparateLogCheckBox";
            this.UseCustomPathCheckBox.UseVisualStyleBackColor = true;
            this.UseCustomPathCheckBox.CheckedChanged += new System.EventHandler(this.UseCustomPathCheckBox_CheckedChanged);
            // 
            // CustomPathLabel
            // 
            resources.ApplyResources(this.CustomPathLabel, "RetPrefixLabel");
            this.CustomPathLabel.Name = "RetPrefixLabel";
            // 
            // PasswordLabel
            // 
            resources.ApplyResources(this.PasswordLabel, global::Localization.StringTable.GetString532());
            this.PasswordLabel.BackColor = System.Drawing.Color.Transparent;
            this.PasswordLabel.Name = global::Localization.StringTable.GetString532();
            // 
            // PasswordBox
            // 
            resources.ApplyResources(this.PasswordBox, "RetPrefixTextBox");
            this.PasswordBox.Name = "RetPrefixTextBox";
            this.PasswordBox.UseSystemPasswordChar = true;
            this.PasswordBox.TextChanged += new System.EventHandler(this.PasswordBox_TextChanged);
            // 
            // ShowPasswordCheckBox
            // 
            resources.ApplyResources(this.ShowPasswordCheckBox, "ShowRetPrefixPasswordBox");
            this.ShowPasswordCheckBox.Name = "ShowRetPrefixPasswordBox";
            this.ShowPasswordCheckBox.UseVisualStyleBackColor = true;
            this.ShowPasswordCheckBox.CheckedChanged += new System.EventHandler(this.ShowPasswordCheckBox_CheckedChanged);
            // 
            // NewManifest
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ShowPasswordCheckBox);
            this.Controls.Add(this.PasswordBox);
            this.Controls.Add(this.PasswordLabel);
            this.Controls.Add(this.CustomPathLabel);
            this.Controls.Add(this.UseCustomPathCheckBox);
            this.Controls.Add(this.TargetPathSelector);
            this.Controls.Add(this.PathLabel);
            this.Controls.Add(this.PathTextBox);
            this.Controls.Add(this.TargetLabel);
            this.Controls.Add(this.TargetPathLabel);
            this.Controls.Add(this.BucketLabel);
            this.Controls.Add(this.BucketPathSelector);
            this.Controls.Add(this.FileLabel);
            this.Controls.Add(this.BrowseLabel);
            this.Controls.Add(this.LoginLbl);
            this.Controls.Add(this.AccountSelector);
            this.Controls.Add(this.TopLbl);
            this.Controls.Add(this.BrowseButton);
            this.Controls.Add(this.ManifestFileBox);
            this.Controls.Add(this.ManifestLbl);
            this.Name = "NewManifest";
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label ManifestLbl;
        private System.Windows.Forms.Label LoginLbl;
        protected Controls.AccountComboBox AccountSelector;
        private System.Windows.Forms.Label TopLbl;
        protected System.Windows.Forms.TextBox ManifestFileBox;
        protected System.Windows.Forms.Button BrowseButton;
        protected System.Windows.Forms.Label FileLabel;
        protected System.Windows.Forms.Label BrowseLabel;
        protected System.Windows.Forms.Label BucketLabel;
        protected Controls.SelectBucketAndPath BucketPathSelector;
        protected System.Windows.Forms.TextBox PathTextBox;
        protected System.Windows.Forms.Label PathLabel;
        protected Controls.SelectBucketAndPath TargetPathSelector;
        protected System.Windows.Forms.CheckBox UseCustomPathCheckBox;
        protected System.Windows.Forms.Label TargetLabel;
        protected System.Windows.Forms.Label TargetPathLabel;
        protected System.Windows.Forms.Label CustomPathLabel;
        protected System.Windows.Forms.Label PasswordLabel;
        protected System.Windows.Forms.TextBox PasswordBox;
        protected System.Windows.Forms.CheckBox ShowPasswordCheckBox;
    }
}
