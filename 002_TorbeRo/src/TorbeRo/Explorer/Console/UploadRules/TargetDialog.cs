using System;
using System.ComponentModel;
using TorbeRo.Client.Options.UploadRules;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.UploadRules
{
    /// <summary>
    /// Select the buckets of an upload rule
    /// </summary>
    public class TargetDialog : BaseDialog
    {
        private IContainer components;
        private TargetControl tcTarget;

        public TargetDialog()
        {
            InitializeComponent();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BucketFilter BucketFilter
        {
            get { return tcTarget.BucketFilter; }
            set { tcTarget.BucketFilter = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CloudAccount CloudAccountForRule
        {
            set { tcTarget.Account = value; }
        }

        private void tcTarget_ChangedEvent(object sender, EventArgs e)
        {
            btnOK.Enabled = tcTarget.HasRules;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TargetDialog));
            this.tcTarget = new TorbeRo.Explorer.Console.UploadRules.TargetControl();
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
            // tcTarget
            // 
            resources.ApplyResources(this.tcTarget, "tcTarget");
            this.tcTarget.ButtonVisible = true;
            this.tcTarget.Name = "tcTarget";
            this.tcTarget.ChangedEvent += new System.EventHandler(this.tcTarget_ChangedEvent);
            // 
            // TargetDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tcTarget);
            this.Name = "TargetDialog";
            this.Controls.SetChildIndex(this.tcTarget, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
