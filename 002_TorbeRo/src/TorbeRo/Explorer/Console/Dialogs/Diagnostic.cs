/*
 * Console-specific diagnostics dialog built on the shared Diagnostic form. It fills user details
 * from license data and sends feedback through DefaultFeedbackService. ShowReportDialog either
 * writes a report file straight into the log folder for two editions or opens the dialog. Sending
 * first saves a changed name or email to the license, then locks the controls and starts an
 * asynchronous send. Its SendCompleted event restores the button and hands the error to
 * submitCompleted, and closing cancels a send still running.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using TorbeRo.Base;
using TorbeRo.Base.Options;
using TorbeRo.Client;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;
using Localization;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class Diagnostic : TorbeRo.Shared.Dialogs.Diagnostic
    {
        private IContainer components;
        /// <summary>
        /// One service per dialog instance, so SendCompleted and Cancel act on the same send.
        /// </summary>
        private readonly DefaultFeedbackService m_cmdSend = new DefaultFeedbackService();

        public Diagnostic()
        {
            InitializeComponent();

            // A failure reading the option is ignored and showRequestCounters keeps whatever value
            // it already had.
            try
            {
                showRequestCounters = AdvancedOptions.Instance.ShowRequestCountersInDiagnostic;
            }
            catch (Exception){
            }

            this.Icon = Options.OptionsFactory.ProductIcon;
            strThankYouForFeedback = Resources.strThankYouForFeedback;

            m_cmdSend.SendCompleted += m_cmdSend_SendCompleted;

            btnClose.Click += new EventHandler(btnClose_Click);
            BaseName = StringTable.DiagnosticBaseName();
        }

        public static void ShowReport(IWin32Window parent)
        {
            ShowReportDialog(parent, true);
        }

        public static void ShowReportDialog(IWin32Window parent, bool showLink)
        {
            // These editions skip the dialog. Trace logging is switched on, a report is saved in
            // the log file's folder and that folder is opened.
            if (EditionFeatures.IsEditionA() || EditionFeatures.IsEditionB())
            {

                Cursor.Current = Cursors.WaitCursor;
                DefaultFeedbackService cmd = new DefaultFeedbackService();
                LogService.SetLoggingLevel(LoggingLevel.Trace);

                string dir = Path.GetDirectoryName(OptionsFactory.Factory.Serializer.LoggingOptions.LogPath);
                // The file name combines the lower-cased CustomCode with the current time in
                // DiagnosticDateFormat, so runs at different times get different names.
                string diag = string.Format(StringTable.DiagnosticFileFormat(),
                    TorbeRo.Explorer.Product.Resources.CustomCode.ToLower(), System.DateTime.Now.ToString(StringTable.DiagnosticDateFormat()));

                cmd.SaveReport(Path.Combine(dir, diag), false, null);

                DisplayTextFormatter.OpenUrl(dir, true);

                Cursor.Current = Cursors.Default;
                return;
            }

            var form = new TorbeRo.Explorer.Console.Dialogs.Diagnostic { ShowLinkToLog = showLink };
            form.ShowDialog(parent);
        }

        protected override void FillUserNameEmail()
        {
            textUserName.Text = LicenseData.Instance.UserName;
            textUserEmail.Text = LicenseData.Instance.UserEmail;
        }

        protected override void CallReportIssueService()
        {
            try
            {

                bool licenseChanged = false;

                // The comparison ignores case, so a change in case alone is not saved.
                if (String.Compare(LicenseData.Instance.UserName, textUserName.Text, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    LicenseData.Instance.UserName = textUserName.Text;
                    licenseChanged = true;
                }

                // Store builds never write the email back.
                if (!FieldLockPolicy<LicenseType>.IsStoreVersion())
                {
                    if (String.Compare(LicenseData.Instance.UserEmail, textUserEmail.Text, StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        LicenseData.Instance.UserEmail = textUserEmail.Text;
                        licenseChanged = true;
                    }
                }
                // The license is saved at most once, and only if a field changed. A failure is
                // logged and rethrown before any send starts.
                if (licenseChanged)
                {
                    LicenseData.Instance.Save();
                }
            }
            catch
            {
                ErrorLogger.Warn(StringTable.UserInfoSaveFailed());
                throw;
            }

            // The controls stay locked and the button shows the sending state until SendCompleted
            // restores the button.
            LockControls(true);
            btnSend.Image = Resources.process4;
            btnSend.Text = Resources.strSending;
            try
            {
                // Name and email are trimmed here, but they were saved to the license untrimmed
                // above.
                FeedbackService.FeedbackRequest parameters = new FeedbackService.FeedbackRequest
                {
                    Active = true,
                    Name = textUserName.Text.Trim(),
                    Email = textUserEmail.Text.Trim(),
                    Message = GetProblemDescription(),
                    AttachEventLog = chkIncludeEventLogs.Checked,
                    RemoteDiag = false
                };
                m_cmdSend.ExecutePreparedAsync(parameters);
            }
            catch (Exception e)
            {
                ErrorLogger.Warn(StringTable.FeedbackSendFailed(), e);
                throw;
            }
        }

        private void m_cmdSend_SendCompleted(object sender, FeedbackService.FeedbackSentEventArgs e)
        {
            btnSend.Image = null;
            btnSend.Text = Resources.strSendToSupport;
            // e.Error is passed on whether or not it is null, so the base form decides how to
            // report the result.
            submitCompleted(e.Error);
        }

        protected override void lnkLoggingOptions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
			Options.Options options = new Console.Options.Options ();
			options.SelectedTab (Console.Options.Options.OptionsTabs.Diagnostic);
			options.ShowDialog (this);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cancelling the shared service stops a send still in progress when the user closes
            // the dialog.
            this.m_cmdSend.Cancel();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Diagnostic));
            this.SuspendLayout();
            // 
            // Diagnostic 
            // 
            this.Name = StringTable.DiagnosticName();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
