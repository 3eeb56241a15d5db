using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TorbeRo.Shared.Dialogs
{
    public class Diagnostic : Form
    {
        private IContainer components;
        private Label lblDescription;
        private TextBox textDescription;
        private Label lblUserName;
        protected TextBox textUserName;
        private Label lblUserEmail;
        protected TextBox textUserEmail;
        protected CheckBox chkIncludeEventLogs;
        private LinkLabel lnkLoggingOptions;
        protected Button btnSend;
        protected Button btnClose;

        protected bool showRequestCounters;
        protected string strThankYouForFeedback;
        private string m_baseName;
        private readonly string m_textFormat;

        public Diagnostic()
        {
            InitializeComponent();
            m_textFormat = Text;
        }

        public string BaseName
        {
            get { return m_baseName; }
            set
            {
                m_baseName = value;
                Text = string.Format(m_textFormat, value);
            }
        }

        public bool ShowLinkToLog
        {
            get { return lnkLoggingOptions.Visible; }
            set { lnkLoggingOptions.Visible = value; }
        }

        protected virtual void FillUserNameEmail()
        {
        }

        protected virtual void CallReportIssueService()
        {
        }

        protected virtual void lnkLoggingOptions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        protected string GetProblemDescription()
        {
            return textDescription.Text.Trim();
        }

        protected void LockControls(bool locked)
        {
            textDescription.Enabled = textUserName.Enabled = textUserEmail.Enabled = chkIncludeEventLogs.Enabled = btnSend.Enabled = !locked;
        }

        protected void submitCompleted(Exception error)
        {
            LockControls(false);
            if (error != null)
            {
                ErrorForm.ShowError(this, error.Message, error);
                return;
            }

            MessageBox.Show(this, strThankYouForFeedback, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }

        private void Diagnostic_Load(object sender, EventArgs e)
        {
            FillUserNameEmail();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (GetProblemDescription().Length == 0)
            {
                MessageBox.Show(this, UiStrings.Resources_DescribeProblem, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!ConfigContentProcessor.ValidateEmail(textUserEmail.Text.Trim()))
            {
                MessageBox.Show(this, string.Format(UiStrings.Resources_EMailAddressInvalid, textUserEmail.Text.Trim()), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                CallReportIssueService();
            }
            catch (Exception ex)
            {
                LockControls(false);
                ErrorForm.ShowError(this, ex.Message, ex);
            }
        }

        private void lnkLoggingOptions_Clicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            lnkLoggingOptions_LinkClicked(sender, e);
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Diagnostic));
            lblDescription = new Label();
            textDescription = new TextBox();
            lblUserName = new Label();
            textUserName = new TextBox();
            lblUserEmail = new Label();
            textUserEmail = new TextBox();
            chkIncludeEventLogs = new CheckBox();
            lnkLoggingOptions = new LinkLabel();
            btnSend = new Button();
            btnClose = new Button();
            SuspendLayout();
            // lblDescription
            resources.ApplyResources(lblDescription, "lblDescription");
            lblDescription.Name = "lblDescription";
            // textDescription
            resources.ApplyResources(textDescription, "textDescription");
            textDescription.Name = "textDescription";
            // lblUserName
            resources.ApplyResources(lblUserName, "lblUserName");
            lblUserName.Name = "lblUserName";
            // textUserName
            resources.ApplyResources(textUserName, "textUserName");
            textUserName.Name = "textUserName";
            // lblUserEmail
            resources.ApplyResources(lblUserEmail, "lblUserEmail");
            lblUserEmail.Name = "lblUserEmail";
            // textUserEmail
            resources.ApplyResources(textUserEmail, "textUserEmail");
            textUserEmail.Name = "textUserEmail";
            // chkIncludeEventLogs
            resources.ApplyResources(chkIncludeEventLogs, "chkIncludeEventLogs");
            chkIncludeEventLogs.Name = "chkIncludeEventLogs";
            chkIncludeEventLogs.UseVisualStyleBackColor = true;
            // lnkLoggingOptions
            resources.ApplyResources(lnkLoggingOptions, "lnkLoggingOptions");
            lnkLoggingOptions.Name = "lnkLoggingOptions";
            lnkLoggingOptions.TabStop = true;
            lnkLoggingOptions.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkLoggingOptions_Clicked);
            // btnSend
            resources.ApplyResources(btnSend, "btnSend");
            btnSend.Name = "btnSend";
            btnSend.UseVisualStyleBackColor = true;
            btnSend.Click += new EventHandler(btnSend_Click);
            // btnClose
            resources.ApplyResources(btnClose, "btnClose");
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Name = "btnClose";
            btnClose.UseVisualStyleBackColor = true;
            // Diagnostic
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            Controls.Add(lblDescription);
            Controls.Add(textDescription);
            Controls.Add(lblUserName);
            Controls.Add(textUserName);
            Controls.Add(lblUserEmail);
            Controls.Add(textUserEmail);
            Controls.Add(chkIncludeEventLogs);
            Controls.Add(lnkLoggingOptions);
            Controls.Add(btnSend);
            Controls.Add(btnClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Diagnostic";
            ShowInTaskbar = false;
            Load += new EventHandler(Diagnostic_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
