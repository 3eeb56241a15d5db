using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.IAM
{
    public class CreateGroup : BaseDialog
    {
        private IContainer components;
        protected PictureBox IconPicture;
        protected Label TitleLabel;
        protected Label DescriptionLabel;
        protected Label NameLabel;
        protected TextBox NameTextBox;
        protected Label NameHintLabel;
        protected Label HintLabel;

        public CreateGroup()
        {
            InitializeComponent();
            NameTextBox_TextChanged(this, EventArgs.Empty);
        }

        public string GetName()
        {
            return NameTextBox.Text.Trim();
        }

        public void SetHeaderText(string text)
        {
            TitleLabel.Text = text;
        }

        public void SetDescription(string text)
        {
            DescriptionLabel.Text = text;
        }

        private void NameTextBox_TextChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = GetName().Length > 0;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateGroup));
            this.IconPicture = new System.Windows.Forms.PictureBox();
            this.TitleLabel = new System.Windows.Forms.Label();
            this.DescriptionLabel = new System.Windows.Forms.Label();
            this.NameLabel = new System.Windows.Forms.Label();
            this.NameTextBox = new System.Windows.Forms.TextBox();
            this.NameHintLabel = new System.Windows.Forms.Label();
            this.HintLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.IconPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // IconPicture
            // 
            resources.ApplyResources(this.IconPicture, "IconPicture");
            this.IconPicture.Image = global::TorbeRo.Explorer.Console.Properties.Resources.options;
            this.IconPicture.Name = "IconPicture";
            this.IconPicture.TabStop = false;
            // 
            // TitleLabel
            // 
            resources.ApplyResources(this.TitleLabel, "TitleLabel");
            this.TitleLabel.Name = "TitleLabel";
            // 
            // DescriptionLabel
            // 
            resources.ApplyResources(this.DescriptionLabel, "DescriptionLabel");
            this.DescriptionLabel.Name = "DescriptionLabel";
            // 
            // NameLabel
            // 
            resources.ApplyResources(this.NameLabel, "NameLabel");
            this.NameLabel.Name = "NameLabel";
            // 
            // NameTextBox
            // 
            resources.ApplyResources(this.NameTextBox, "NameTextBox");
            this.NameTextBox.Name = "NameTextBox";
            this.NameTextBox.TextChanged += new System.EventHandler(this.NameTextBox_TextChanged);
            // 
            // NameHintLabel
            // 
            resources.ApplyResources(this.NameHintLabel, "NameHintLabel");
            this.NameHintLabel.Name = "NameHintLabel";
            // 
            // HintLabel
            // 
            resources.ApplyResources(this.HintLabel, "HintLabel");
            this.HintLabel.Name = "HintLabel";
            // 
            // CreateGroup
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.IconPicture);
            this.Controls.Add(this.TitleLabel);
            this.Controls.Add(this.DescriptionLabel);
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.NameTextBox);
            this.Controls.Add(this.NameHintLabel);
            this.Controls.Add(this.HintLabel);
            this.Name = "CreateGroup";
            ((System.ComponentModel.ISupportInitialize)(this.IconPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
