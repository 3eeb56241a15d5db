/*
 * Shows a wait form while a given action runs on the base class's background worker, and keeps the
 * form open until that work ends. The constructor stores the action and the cancel token that the
 * Cancel button signals.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class RestoringCommandQueueWaitForm : WaitFormBase
    {
        private ActionCallback action;
        private CancelToken progressCallback;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button cancelButton;

        public RestoringCommandQueueWaitForm(ActionCallback action, CancelToken progressCallback)
        {
            InitializeComponent();
            this.action = action;
            this.progressCallback = progressCallback;
        }

        /// <summary>
        /// Runs the stored action on the worker's thread, not the UI thread.
        /// </summary>
        public override void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            action();
        }

        void Form_Closing(object sender, FormClosingEventArgs e)
        {
            // Any close attempt is refused while the worker is busy, so the form cannot close
            // before the action returns.
            if (backgroundWorker.IsBusy)
                e.Cancel = true;
        }

        void CancelButton_Click(object sender, EventArgs e)
        {
            // Only signals the token; the form stays open until the action stops and the worker
            // finishes. With a null token the button does nothing.
            if (null != progressCallback) progressCallback.Cancel();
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
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picWaitIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Size = new System.Drawing.Size(203, 13);
            this.lblMessage.Text = "Sending command queue";
            // 
            // picWaitIcon
            // 
            this.picWaitIcon.Image = global::TorbeRo.Explorer.Console.Properties.Resources.process4;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cancelButton.Location = new System.Drawing.Point(83, 2);
            this.cancelButton.Name = "CancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Visible = false;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // wfBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(259, 37);
            this.Controls.Add(this.cancelButton);
            this.Name = "RestoringCommandQueueWaitForm";
            this.Text = "Restoring";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Closing);
            this.Controls.SetChildIndex(this.cancelButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picWaitIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
