/*
 * Final wizard page that reports the outcome of either creating or updating a job. SetCreatedJob
 * shows the job id, copy button and signature-file link, and words the description by job type.
 * SetUpdatedJob hides those controls and shows an update message instead. Both show the warning
 * prompt only when the result carries a warning. Clicking the copy button raises an event whose
 * handlers are added and removed through AddFinished and RemoveFinished, and the documentation
 * link opens whatever target SetLinkTarget stored.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using TorbeRo.S3Client.ImportExport.Data;
using TorbeRo.S3Client.ImportExport;
using TorbeRo.Explorer.Console.Dialogs;

namespace TorbeRo.Explorer.Console.Wizard.Steps
{
    public partial class NewFinish : Wizard.Base.WizardStep
    {
        private CreateJobResult createJobResult;
        private UpdateJobResult updateJobResult;

        /// <summary>
        /// Kept private so outside code can only subscribe and unsubscribe through the methods
        /// below, not raise it.
        /// </summary>
        private event EventHandler CopyToClipBoardClicked;

        public void AddFinished(EventHandler handler)
        {
            CopyToClipBoardClicked += handler;
        }

        public void RemoveFinished(EventHandler handler)
        {
            CopyToClipBoardClicked -= handler;
        }

        public void SetResultText(string value)
        {
            resultTextBox.Text = value;
        }

        public string GetResultText()
        {
            return resultTextBox.Text;
        }

        private string documentationURI;

        private string documentationMessage = string.Empty;

        public CreateJobResult GetCreatedJob()
        {
            return createJobResult;
        }

        public void SetCreatedJob(CreateJobResult value)
        {
            // A null result leaves the page and the stored job unchanged.
            if (value is null)
                return;

            actionButton.Visible = true;
            resultTextBox.Visible = true;
            lblCongratulations.Visible = true;
            lblJobId.Visible = true;
            lblSignatureFile.Visible = true;
            lnklblSignatureFile.Visible = true;

            createJobResult = value;

            Description = createJobResult.JobType == JobType.Export ?
                string.Format(Console.Properties.Resources.strExportJobHasBeenCreated, createJobResult.JobId) :
                string.Format(Console.Properties.Resources.strImportJobHasBeenCreated, createJobResult.JobId);

            // Without a warning the link takes a fixed spot at (28, 95); with one it goes 5 pixels
            // under the prompt, so a prompt bottom of 140 puts the link at y 145.
            if (string.IsNullOrEmpty(value.WarningMessage))
            {
                ucWarningPrompt1.Visible = false;
                lnkDocumentationURI.Location = new System.Drawing.Point(28, 95);
            }
            else
            {
                ucWarningPrompt1.Visible = true;
                ucWarningPrompt1.WarningText = value.WarningMessage;
                lnkDocumentationURI.Location = new System.Drawing.Point(28, ucWarningPrompt1.Bottom + 5);
            }
        }

        public string GetLinkTarget()
        {
            return documentationURI;
        }

        public void SetLinkTarget(string value)
        {
            documentationURI = value;
            // A null or empty target hides the link, so it cannot be clicked with nothing to open.
            lnkDocumentationURI.Visible = !string.IsNullOrEmpty(value);
        }

        public NewFinish()
        {
            InitializeComponent();
        }

        private void lnklblSignatureFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var dialogPreviewSignature = new ShowSignatureText();
            // Before a job has been created, the dialog opens without signature text.
            if (createJobResult != null)
            {
                dialogPreviewSignature.SignatureText = createJobResult.SignatureFileContents;
            }

            // Shown modeless with this page as owner, so it does not block the wizard.
            dialogPreviewSignature.Show(this);
        }

        public UpdateJobResult GetUpdatedJob()
        {
            return updateJobResult;
        }

        public void SetUpdatedJob(UpdateJobResult value)
        {
            actionButton.Visible = false;
            resultTextBox.Visible = false;
            lblCongratulations.Visible = false;
            lblJobId.Visible = false;
            lblSignatureFile.Visible = false;
            lnklblSignatureFile.Visible = false;

            updateJobResult = value;

            Description = Properties.Resources.strUpdateJobProcessCompleted;
            lblInfo.Text = string.Format(TorbeRo.Explorer.Console.Properties.Resources.strJobSuccessfullyUpdated, value.JobId);

            if (string.IsNullOrEmpty(updateJobResult.WarningMessage))
            {
                ucWarningPrompt1.Visible = false;
            }
            else
            {
                // Placed at (28, 55), into the area left free by the controls hidden above.
                ucWarningPrompt1.Location = new System.Drawing.Point(28, 55);
                ucWarningPrompt1.Visible = true;
                ucWarningPrompt1.WarningText = updateJobResult.WarningMessage;
            }
        }

        private void btnCopyToClipboard_Click(object sender, EventArgs e)
        {
            // Forwards the button as sender, so handlers see the button rather than this page.
            CopyToClipBoardClicked.Invoke(sender, e);
        }

        private void lnkDocumentationURI_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!string.IsNullOrEmpty(GetLinkTarget()))
            {
                Process.Start(GetLinkTarget());
            }
        }

        public void SetNotes(string value)
        {
            // Null is stored as an empty string.
            this.documentationMessage = value ?? string.Empty;
        }
    }
}
