namespace TorbeRo.Shared.Dialogs
{
    partial class InteractiveAuthenticationForm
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
            this.SuspendLayout();
            // 
            // InteractiveAuthenticationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(795, 562);
            this.Name = "InteractiveAuthenticationForm";
            this.Text = "InteractiveAuthenticationForm";
            this.Load += new System.EventHandler(this.ExplorerForm_Load);
            this.VisibleChanged += new System.EventHandler(this.InteractiveAuthenticationForm_VisibleChanged);
            this.ResumeLayout(false);
        }
    }
}
