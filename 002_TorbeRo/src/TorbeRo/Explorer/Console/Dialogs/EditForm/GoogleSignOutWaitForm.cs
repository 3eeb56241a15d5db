/*
 * Shows a wait dialog while a caller-supplied sign-out action runs. The constructor stores the
 * action, and the overridden DoWork handler invokes it.
 */
using System;
using System.ComponentModel;
using TorbeRo.Explorer.Console.Properties;
using System.Windows.Forms;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class GoogleSignOutWaitForm : WaitFormBase
    {
        private Action operation = null;

        private IContainer components = null;
        public GoogleSignOutWaitForm(Action signOutOperation)
        {
            InitializeComponent();
            operation = signOutOperation;
        }

        /// <summary>
        /// The signature matches a BackgroundWorker DoWork handler. Exceptions from the action
        /// aren't caught here, and a null action fails only when this runs.
        /// </summary>
        public override void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            operation();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GoogleSignOutWaitForm));
            ((ISupportInitialize)picWaitIcon).BeginInit();
            SuspendLayout();
            resources.ApplyResources(lblMessage, "lblMessage");
            picWaitIcon.Image = Resources.process4;
            resources.ApplyResources(picWaitIcon, "picWaitIcon");
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "GoogleSignOutWaitForm";
            ((ISupportInitialize)picWaitIcon).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
