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

        public Exception Error { get; private set; }

        public virtual void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Error = e.Error;
            DialogResult = DialogResult.OK;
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
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.picWaitIcon = new System.Windows.Forms.PictureBox();
            this.lblMessage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picWaitIcon)).BeginInit();
            this.SuspendLayout();
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            this.picWaitIcon.Location = new System.Drawing.Point(12, 10);
            this.picWaitIcon.Name = "picWaitIcon";
            this.picWaitIcon.Size = new System.Drawing.Size(16, 16);
            this.picWaitIcon.TabStop = false;
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(34, 12);
            this.lblMessage.Name = "lblMessage";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(259, 37);
            this.ControlBox = false;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.picWaitIcon);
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
