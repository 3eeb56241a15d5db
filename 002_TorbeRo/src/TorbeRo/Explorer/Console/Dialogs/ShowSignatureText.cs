using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class ShowSignatureText : BaseDialog
    {
        private IContainer components = null;
        private TextBox txtSignature;

        public ShowSignatureText()
        {
            InitializeComponent();
        }

        public string SignatureText
        {
            get { return txtSignature.Text; }
            set { txtSignature.Text = (value ?? string.Empty).Replace("\r\n", "\n").Replace("\n", System.Environment.NewLine); }
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            Close();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowSignatureText));
            this.txtSignature = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtSignature
            // 
            resources.ApplyResources(this.txtSignature, "txtSignature");
            this.txtSignature.Multiline = true;
            this.txtSignature.Name = "txtSignature";
            this.txtSignature.ReadOnly = true;
            // 
            // ShowSignatureText
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnOK;
            this.Controls.Add(this.txtSignature);
            this.Name = "ShowSignatureText";
            this.Controls.SetChildIndex(this.txtSignature, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
