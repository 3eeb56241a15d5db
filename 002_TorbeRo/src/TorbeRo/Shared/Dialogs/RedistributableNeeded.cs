using System.Windows.Forms;

namespace TorbeRo.Shared.Dialogs
{
    public class RedistributableNeeded : BaseDialog
    {
        private Label lblMessage;

        public RedistributableNeeded(RedistributableNeededException exception)
        {
            InitializeComponent();
            lblMessage.Text = exception.Message;
        }

        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(360, 60);
            // 
            // RedistributableNeeded
            // 
            this.Controls.Add(this.lblMessage);
            this.Name = "RedistributableNeeded";
            this.ResumeLayout(false);
        }
    }
}
