using System.Windows.Forms;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class SpecifyMFA : BaseDialog
    {
        private TextBox txtInput;

        public SpecifyMFA()
        {
            InitializeComponent();
        }

        public string InputText
        {
            get { return txtInput.Text; }
            set { txtInput.Text = value; }
        }

        private void InitializeComponent()
        {
            this.txtInput = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtInput
            // 
            this.txtInput.Location = new System.Drawing.Point(12, 12);
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new System.Drawing.Size(300, 20);
            // 
            // SpecifyMFA
            // 
            this.Controls.Add(this.txtInput);
            this.Name = "SpecifyMFA";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
