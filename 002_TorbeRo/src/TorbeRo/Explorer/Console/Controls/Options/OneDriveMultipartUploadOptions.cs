/*
 * Lets the user set the OneDrive resumable upload chunk size in whole megabytes and offers a link
 * to a purchase page. PreInit reads the size from the shared OneDriveOptions instance, and Apply
 * writes it back in bytes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Shared.Controls;

namespace TorbeRo.Explorer.Console.Controls.Options
{
    public class OneDriveMultipartUploadOptions : BaseOptions
    {
        public OneDriveMultipartUploadOptions()
        {
            InitializeComponent();

            // The note is shown at runtime, and the title is set from the resources, replacing the
            // designer's text.
            noteControl.Visible = true;
            titleLabel.Text = Properties.Resources.strResumableOneDriveUploadOptions;
        }

        public override bool IsInit => true;
        public override bool IsChanged => true;

        public override void PreInit()
        {
            // Converts bytes to whole megabytes, clamped to the designer range of 1 to 60; e.g.
            // 104857600 bytes is 100 and becomes 60.
            var value = AzureClient.Options.OneDriveOptions.Instance.ChunkSize / 1024 / 1024;
            value = Math.Max((long)numChunkSize.Minimum, value);
            value = Math.Min((long)numChunkSize.Maximum, value);
            numChunkSize.Value = value;
        }

        public override bool Apply()
        {
            // Stores the value back in bytes, so 10 becomes 10485760.
            AzureClient.Options.OneDriveOptions.Instance.ChunkSize = (long)numChunkSize.Value * 1024 * 1024;
            return true;
        }

        private void linkLabelBuy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // If the page cannot be opened, the error is logged with the URL and not rethrown, so
            // the options page stays usable.
            try
            {
                Process.Start(OptionsFactory.BuyPage);
            }
            catch (Exception ex)
            {
                ErrorLogger.Error(string.Format("Opening buy page url {0} error: {1}", OptionsFactory.BuyPage, ex.Message), ex);
            }
        }

        private IContainer components = null;
        private Label lblChunkSize;
        private NumericUpDown numChunkSize;
        private Label lblMb;
        private LinkLabel linkLabelBuy;
        private Label lblChunkSizeDescription;
        private FlowLayoutPanel flowLayoutPanel;
        private NoteControl noteControl;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OneDriveMultipartUploadOptions));
            this.lblChunkSize = new Label();
            this.numChunkSize = new NumericUpDown();
            this.lblMb = new Label();
            this.linkLabelBuy = new LinkLabel();
            this.lblChunkSizeDescription = new Label();
            this.flowLayoutPanel = new FlowLayoutPanel();
            this.noteControl = new NoteControl();
            ((ISupportInitialize)this.iconPicture).BeginInit();
            ((ISupportInitialize)this.numChunkSize).BeginInit();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            resources.ApplyResources(this.titleLabel, "lblDescription");
            // 
            // descriptionLabel
            // 
            resources.ApplyResources(this.descriptionLabel, this.descriptionLabel.Name);
            // 
            // lblChunkSize
            // 
            resources.ApplyResources(this.lblChunkSize, "lblChunkSize");
            this.lblChunkSize.Name = "lblChunkSize";
            // 
            // numChunkSize
            // 
            resources.ApplyResources(this.numChunkSize, "numChunkSize");
            this.numChunkSize.Maximum = 60;
            this.numChunkSize.Minimum = 1;
            this.numChunkSize.Name = "numChunkSize";
            this.numChunkSize.Value = 10;
            // 
            // lblMb
            // 
            resources.ApplyResources(this.lblMb, "lblMb");
            this.lblMb.Name = "lblMb";
            // 
            // linkLabelBuy
            // 
            resources.ApplyResources(this.linkLabelBuy, "linkLabelBuy");
            this.linkLabelBuy.Name = "linkLabelBuy";
            this.linkLabelBuy.TabStop = true;
            this.linkLabelBuy.UseCompatibleTextRendering = true;
            this.linkLabelBuy.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelBuy_LinkClicked);
            // 
            // lblChunkSizeDescription
            // 
            resources.ApplyResources(this.lblChunkSizeDescription, "lblChunkSizeDescription");
            this.lblChunkSizeDescription.Name = "lblChunkSizeDescription";
            // 
            // flowLayoutPanel
            // 
            resources.ApplyResources(this.flowLayoutPanel, "flowLayoutPanel");
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            // 
            // noteControl
            // 
            resources.ApplyResources(this.noteControl, "noteControl");
            this.noteControl.BackColor = System.Drawing.Color.Transparent;
            this.noteControl.BoldLabelText = Localization.StringTable.NoteBoldText();
            this.noteControl.Name = "noteControl";
            this.noteControl.TabStop = false;
            // 
            // OneDriveMultipartUploadOptions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblChunkSize);
            this.Controls.Add(this.numChunkSize);
            this.Controls.Add(this.linkLabelBuy);
            this.Controls.Add(this.lblMb);
            this.Controls.Add(this.lblChunkSizeDescription);
            this.Controls.Add(this.noteControl);
            this.Name = "OneDriveMultipartUploadOptions";
            this.Controls.SetChildIndex(this.noteControl, 0);
            this.Controls.SetChildIndex(this.iconPicture, 0);
            this.Controls.SetChildIndex(this.descriptionLabel, 0);
            this.Controls.SetChildIndex(this.lblChunkSizeDescription, 0);
            this.Controls.SetChildIndex(this.titleLabel, 0);
            this.Controls.SetChildIndex(this.lblMb, 0);
            this.Controls.SetChildIndex(this.linkLabelBuy, 0);
            this.Controls.SetChildIndex(this.numChunkSize, 0);
            this.Controls.SetChildIndex(this.lblChunkSize, 0);
            ((ISupportInitialize)this.iconPicture).EndInit();
            ((ISupportInitialize)this.numChunkSize).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
