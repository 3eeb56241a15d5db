namespace TorbeRo.Shared.Dialogs
{
    partial class CancelableWaitForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CancelableWaitForm));
            this.btnCancel = new System.Windows.Forms.Button();
            this.picWaitIcon = new System.Windows.Forms.PictureBox();
            this.lblMessage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picWaitIcon)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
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
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CancelableWaitForm";
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.CancelableWaitForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.picWaitIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnCancel;
        protected System.Windows.Forms.PictureBox picWaitIcon;
        protected System.Windows.Forms.Label lblMessage;
    }
}
