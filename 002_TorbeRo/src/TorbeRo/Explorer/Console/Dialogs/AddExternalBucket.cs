using System;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class AddExternalBucket : Form
    {
        private bool m_requesterPays;
        protected Label bucketLabel;
        protected TextBox bucketTextBox;
        protected Button okButton;
        protected Button cancelButton;

        public AddExternalBucket()
        {
            InitializeComponent();
            Icon = OptionsFactory.ProductIcon;
        }

        public string BucketName
        {
            get { return bucketTextBox.Text.Trim(); }
        }

        public bool RequesterPays
        {
            get { return m_requesterPays; }
        }

        protected void ApplyOption(bool requesterPays)
        {
            m_requesterPays = requesterPays;
        }

        private void bucketTextBox_TextChanged(object sender, EventArgs e)
        {
            okButton.Enabled = BucketName.Length > 0;
        }

        private void InitializeComponent()
        {
            this.bucketLabel = new System.Windows.Forms.Label();
            this.bucketTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bucketLabel
            // 
            this.bucketLabel.AutoSize = true;
            this.bucketLabel.Location = new System.Drawing.Point(12, 15);
            this.bucketLabel.Name = "bucketLabel";
            this.bucketLabel.Text = Resources.strBucketName;
            // 
            // bucketTextBox
            // 
            this.bucketTextBox.Location = new System.Drawing.Point(108, 12);
            this.bucketTextBox.Name = "bucketTextBox";
            this.bucketTextBox.Size = new System.Drawing.Size(264, 23);
            this.bucketTextBox.TextChanged += new System.EventHandler(this.bucketTextBox_TextChanged);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Enabled = false;
            this.okButton.Location = new System.Drawing.Point(206, 50);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(80, 25);
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(292, 50);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 25);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // AddExternalBucket
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(384, 87);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.bucketTextBox);
            this.Controls.Add(this.bucketLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddExternalBucket";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
