using System.Windows.Forms;
using TorbeRo.Client.IO;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class S3EditFormAdvanced : BaseDialog
    {
        private TextBox txtPrimaryRegion;
        private TextBox txtSessionToken;

        public S3EditFormAdvanced()
        {
            InitializeComponent();
        }

        public string PrimaryRegion
        {
            get { return txtPrimaryRegion.Text; }
            set { txtPrimaryRegion.Text = value; }
        }

        public string SessionToken
        {
            get { return txtSessionToken.Text; }
            set { txtSessionToken.Text = value; }
        }

        public void IniWith(Cloud account)
        {
            Text = account.GetSettings().Name;
        }

        private void InitializeComponent()
        {
            this.txtPrimaryRegion = new System.Windows.Forms.TextBox();
            this.txtSessionToken = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtPrimaryRegion
            // 
            this.txtPrimaryRegion.Location = new System.Drawing.Point(12, 12);
            this.txtPrimaryRegion.Name = "txtPrimaryRegion";
            this.txtPrimaryRegion.Size = new System.Drawing.Size(300, 20);
            // 
            // txtSessionToken
            // 
            this.txtSessionToken.Location = new System.Drawing.Point(12, 40);
            this.txtSessionToken.Name = "txtSessionToken";
            this.txtSessionToken.Size = new System.Drawing.Size(300, 20);
            // 
            // S3EditFormAdvanced
            // 
            this.Controls.Add(this.txtSessionToken);
            this.Controls.Add(this.txtPrimaryRegion);
            this.Name = "S3EditFormAdvanced";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
