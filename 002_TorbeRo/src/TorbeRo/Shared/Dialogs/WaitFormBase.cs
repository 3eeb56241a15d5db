namespace TorbeRo.Shared.Dialogs
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class WaitFormBase : Form
    {
        private IContainer components = null;
        protected BackgroundWorker backgroundWorker;
        protected PictureBox picWaitIcon;
        protected Label lblMessage;

        public WaitFormBase()
        {
            InitializeComponent();
        }

        public virtual void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                ErrorForm.ShowError(this, e.Error.Message, e.Error);
            }
            Close();
        }

        private void WaitFormBase_Shown(object sender, EventArgs e)
        {
            backgroundWorker.RunWorkerAsync();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaitFormBase));
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.picWaitIcon = new System.Windows.Forms.PictureBox();
            this.lblMessage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picWaitIcon)).BeginInit();
            this.SuspendLayout();
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            this.picWaitIcon.Image = UiStrings.Resources_WaitImage;
            resources.ApplyResources(this.picWaitIcon, "picWaitIcon");
            this.picWaitIcon.Name = "picWaitIcon";
            this.picWaitIcon.TabStop = false;
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.Name = "lblMessage";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picWaitIcon);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaitFormBase";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Shown += new System.EventHandler(this.WaitFormBase_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.picWaitIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
