using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Properties;

namespace TorbeRo.Explorer.Console.Wizard.Base
{
    public class ProgressStep : WizardStep
    {
        private IContainer components;
        private Label lblProgress;
        private ListView lvOperations;
        private ColumnHeader chOperation;
        private ColumnHeader chStatus;

        public enum OperationState
        {
            Waiting,
            Executing,
            Done,
            Warning,
            Error
        }

        public class ProgressOperation
        {
            public string id;
            public object tag;
            public OperationState status;
            public Exception op_status;
            public readonly ListViewItem Value = new ListViewItem(new[] { string.Empty, string.Empty });

            public void Update()
            {
                Value.SubItems[1].Text = status == OperationState.Executing ? Resources.strInProgress.Replace("<b>", string.Empty).Replace("</b>", string.Empty)
                    : status == OperationState.Done ? Resources.strDone
                    : op_status != null ? op_status.Message
                    : string.Empty;
                Value.ForeColor = status == OperationState.Error ? Color.Red : status == OperationState.Warning ? Color.DarkOrange : SystemColors.WindowText;
            }
        }

        public ProgressStep()
        {
            InitializeComponent();
        }

        public bool NeedRun { get; set; }

        public string RunProgressText
        {
            set { lblProgress.Text = value; }
        }

        public void ShowActions(List<ProgressOperation> actions)
        {
            lvOperations.Items.Clear();
            foreach (ProgressOperation action in actions)
            {
                lvOperations.Items.Add(action.Value);
                action.Update();
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressStep));
            this.lblProgress = new System.Windows.Forms.Label();
            this.lvOperations = new System.Windows.Forms.ListView();
            this.chOperation = new System.Windows.Forms.ColumnHeader();
            this.chStatus = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lblProgress
            // 
            resources.ApplyResources(this.lblProgress, "lblProgress");
            this.lblProgress.Name = "lblProgress";
            // 
            // lvOperations
            // 
            resources.ApplyResources(this.lvOperations, "lvOperations");
            this.lvOperations.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.chOperation, this.chStatus });
            this.lvOperations.FullRowSelect = true;
            this.lvOperations.Name = "lvOperations";
            this.lvOperations.UseCompatibleStateImageBehavior = false;
            this.lvOperations.View = System.Windows.Forms.View.Details;
            resources.ApplyResources(this.chOperation, "chOperation");
            resources.ApplyResources(this.chStatus, "chStatus");
            // 
            // ProgressStep
            // 
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.lvOperations);
            resources.ApplyResources(this, "$this");
            this.Name = "ProgressStep";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
