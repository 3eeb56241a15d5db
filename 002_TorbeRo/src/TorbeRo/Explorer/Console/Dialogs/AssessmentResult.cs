using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class AssessmentResult : BaseDialog
    {
        private IContainer components = null;
        private Label lblResult;
        private Label lblCount;
        private Label lblCancelled;

        public AssessmentResult()
        {
            InitializeComponent();
        }

        public void SetResult(int count, bool cancelled)
        {
            if (count == 0)
                lblResult.Text = Resources.strNoSecurityConcernsHaveBeenDetected;

            lblCount.Text = count.ToString();
            lblCount.Visible = count > 0;
            lblCancelled.Visible = cancelled;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssessmentResult));
            this.lblResult = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblCancelled = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            // 
            // bottomLine
            // 
            resources.ApplyResources(this.bottomLine, "bottomLine");
            // 
            // lblResult
            // 
            resources.ApplyResources(this.lblResult, "lblResult");
            this.lblResult.Name = "lblResult";
            // 
            // lblCount
            // 
            resources.ApplyResources(this.lblCount, "lblCount");
            this.lblCount.Name = "lblCount";
            // 
            // lblCancelled
            // 
            resources.ApplyResources(this.lblCancelled, "lblCancelled");
            this.lblCancelled.Name = "lblCancelled";
            // 
            // AssessmentResult
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnOK;
            this.Controls.Add(this.lblCancelled);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.lblResult);
            this.Name = "AssessmentResult";
            this.Controls.SetChildIndex(this.lblResult, 0);
            this.Controls.SetChildIndex(this.lblCount, 0);
            this.Controls.SetChildIndex(this.lblCancelled, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
