/*
 * A modal dialog that reports an error, or the final outcome of an operation, with a message, an
 * icon, an optional details box and Close/Abort buttons. The static ShowError and
 * ShowApplicationError pick an owner window and pass it to InnerShowError, which chooses what to
 * show based on the exception type. Callers that build the form themselves fill it through
 * SetException, or switch it from progress to a final state with SetResult. The Details button
 * either opens a separate exception viewer for a stored exception or expands the inline details
 * box, and each button maps to its own DialogResult.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TorbeRo.Shared.Controls;


namespace TorbeRo.Shared.Dialogs
{
    [System.Reflection.Obfuscation]
    public class ErrorForm : Form
    {
        /// <summary>
        /// Set through IsApplicationException; btnClose_Click reads it to choose between Ignore and
        /// OK.
        /// </summary>
        private bool m_isApplicationException;
        /// <summary>
        /// True while the inline details box is expanded; only btnDetails_Click flips it.
        /// </summary>
        private bool m_isOpenDetails;
        /// <summary>
        /// Set only by SetException(string, Exception); when it is non-null, Details opens the
        /// advanced exception dialog instead of expanding inline.
        /// </summary>
        private Exception m_exception;

        private IContainer components;
        private Label lblMessage;
        private Button btnDetails;
        private Button btnClose;
        private Button btnAbort;
        private ImageList imageList;
        private TextBoxReadOnly txtDetails;
        private PictureBox pictureBox;
        private ProgressBar progressBar;

        public bool ShowProgressBar
        {
            set { progressBar.Visible = value; }
        }

        [DefaultValue(true)]
        public bool ShowDetailsButton
        {
            set { btnDetails.Visible = value; }
        }

        public bool ShowCloseButton
        {
            set { btnClose.Visible = value; }
        }

        public bool ShowAbortButton
        {
            set { btnAbort.Visible = value; }
        }

        public string AbortButtonText
        {
            set { btnAbort.Text = value; }
        }

        public string CloseButtonText
        {
            set { btnClose.Text = value; }
        }

        /// <summary>
        /// Setting this also shows or hides the abort button and relabels the close button Continue
        /// or Close, so true turns the form into a continue/abort choice.
        /// </summary>
        public bool IsApplicationException
        {
            get { return m_isApplicationException; }
            set
            {
                m_isApplicationException = value;
                btnAbort.Visible = value;
                btnClose.Text = value ? UiStrings.Resources_Continue : UiStrings.Resources_Close;
            }
        }

        public string MessageText
        {
            set { lblMessage.Text = value; }
        }

        public Image Picture
        {
            set { pictureBox.Image = value; }
        }

        /// <summary>
        /// The link text that SetException appends to the details box; a non-empty AppContext value
        /// replaces the default at construction.
        /// </summary>
        public string ViewDiagnosticLinkText
        {
            private get { return m_viewDiagnosticLinkText; }
            set { m_viewDiagnosticLinkText = value; }
        }

        /// <summary>
        /// Defaults that SetResult reads; SetDefaultErorText and SetSuccessMessage must be called
        /// before SetResult to take effect.
        /// </summary>
        private string m_defaultErrorText = UiStrings.Resources_TransferFailed;
        private string m_successMessage = UiStrings.Resources_TransferCompleted;
        private string m_viewDiagnosticLinkText = UiStrings.Resources_ViewLogFileLinkText;
        private static readonly string strDetailsOpen = UiStrings.Resources_DetailsOpen;
        private static readonly string strDetailsClose = UiStrings.Resources_DetailsClose;

        public ErrorForm()
        {
            // The designer controls must exist before MyInitializeComponent subscribes to
            // txtDetails.LinkClicked.
            InitializeComponent();
            MyInitializeComponent();
        }

        /// <summary>
        /// Each call replaces the label and the details text; two newlines leave a blank line
        /// before the appended diagnostic link.
        /// </summary>
        public void SetException(string description, string details)
        {
            lblMessage.Text = description;
            txtDetails.Text = details + Environment.NewLine + Environment.NewLine;
            txtDetails.AppendLink(ViewDiagnosticLinkText);
        }

        public void SetException(string description, Exception exc)
        {
            // Store the exception first, so Details later opens the full exception viewer; only
            // the message goes into the details box.
            m_exception = exc;
            SetException(description, exc.Message);
        }

        public void SetException(Exception exc)
        {
            // Uses the message as the description and the stack trace as the details; m_exception
            // is not set, so Details expands inline.
            SetException(exc.Message, exc.StackTrace);
        }

        public void SetDefaultErorText(string text)
        {
            m_defaultErrorText = text;
        }

        public void SetSuccessMessage(string text)
        {
            m_successMessage = text;
        }

        public void CenterAbortButton()
        {
            // Centers horizontally on the form width and keeps the vertical position; for example
            // Width 400 and button width 100 give X = 150.
            btnAbort.Location = new Point((this.Width - btnAbort.Width)/2, btnAbort.Location.Y);
        }

        /// <summary>
        /// The active form becomes the owner only if it is visible, not disposed or disposing, and
        /// has a handle; otherwise the dialog opens without an owner.
        /// </summary>
        public static DialogResult ShowApplicationError(Exception exc)
        {
            Form activeForm = AppContext.GetActiveForm(); 
            if (activeForm == null || activeForm.Visible == false ||
                activeForm.IsDisposed || activeForm.Disposing || activeForm.IsHandleCreated == false)
            {
                return InnerShowError(null, exc.Message, exc);
            }
            else
            {
                return InnerShowError(activeForm, exc.Message, exc);
            }
        }

        public static DialogResult ShowError(IWin32Window parent, string description, Exception exc)
        {
            DialogResult res; 
            Wait();
            // A Control owned by another thread gets the dialog through Invoke, which blocks until
            // it closes; the lambda writes the captured res that is then returned.
            if (parent is Control && ((Control) parent).InvokeRequired)
            {
                res = DialogResult.None;
                ((Control) parent).Invoke(new MethodInvoker(() => { res = InnerShowError(parent, description, exc); }));
                 return res;
            }
            else
            {
                return InnerShowError(parent, description, exc);
            }
        }

        /// <summary>
        /// Three outcomes: a dedicated dialog for a missing redistributable, DialogResult.None with
        /// no UI for cancellation, and otherwise a plain ErrorForm.
        /// </summary>
        private static DialogResult InnerShowError(IWin32Window parent, string description, Exception exc)
        {
            DialogResult res;

            if (exc is RedistributableNeededException)
            {
                using (RedistributableNeeded form = new RedistributableNeeded(exc as RedistributableNeededException))
                {
                    res = form.ShowDialog(parent);
                }
            }
            else if (exc is OperationCanceledException)
            {
                return DialogResult.None;
            }
            else
            {
                // IsApplicationException false hides the abort button, so Close returns OK.
                ErrorForm frm = new ErrorForm {IsApplicationException = false};
                frm.SetException(description, exc);
                res = frm.ShowDialog(parent);
            }
            return res;
        }

        private static void Wait()
        {}


        /// <summary>
        /// Hides the progress bar and labels the close button OK, then branches on result: an
        /// Exception, an ErrorObject, or anything else including null, which counts as success.
        /// </summary>
        public void SetResult(object result)
        {
            progressBar.Visible = false;
            btnClose.Text = UiStrings.Resources_OK;

            if (result is Exception)
            {
                SetException(m_defaultErrorText, ((Exception) result).Message);
                pictureBox.Image = UiStrings.Resources_MiniError;
                btnDetails.Visible = true;
            }
            else if (result is ErrorObject)
            {
                ErrorObject eo = (ErrorObject) result;
                lblMessage.Text = eo.Message;
                switch (eo.Status)
                {
                    // Hand has the same value as Error and Stop, so all three give the error icon;
                    // Exclamation equals Warning, and every other status, None included, falls to
                    // the completed icon.
                    case MessageBoxIcon.Hand:
                        pictureBox.Image = UiStrings.Resources_MiniError;
                        break;
                    case MessageBoxIcon.Exclamation:
                        pictureBox.Image = UiStrings.Resources_MiniWarning;
                        break;
                    default:
                        pictureBox.Image = UiStrings.Resources_MiniComplete;
                        break;
                }
            }
            else
            {
                lblMessage.Text = m_successMessage;
                pictureBox.Image = UiStrings.Resources_MiniComplete;
            }
        }

        private void MyInitializeComponent()
        {
            Text = AppContext.FormTitle;
            Icon = AppContext.Icon;

            if (!string.IsNullOrEmpty(AppContext.ViewDiagnosticLinkText))
                ViewDiagnosticLinkText = AppContext.ViewDiagnosticLinkText;

            txtDetails.LinkClicked += txtDetails_LinkClicked;
        }


        /// <summary>
        /// A stored exception opens the advanced viewer and nothing else changes; otherwise the
        /// form toggles between a collapsed and an expanded height.
        /// </summary>
        private void btnDetails_Click(object sender, EventArgs e)
        {
            if (m_exception != null)
            {
                using (var details = new TorbeRo.Explorer.Console.Dialogs.AdvancedExceptionDetails(m_exception))
                {
                    details.ShowDialog(this);
                }
                return;
            }

            Graphics g = CreateGraphics();
            // Scales pixel sizes to the screen DPI; at 144 DPI scale is 1.5, so the expanded
            // height of 300 becomes 450.
            float scale = g.DpiY/96;
            // The height is chosen from the state before toggling: open shrinks to 132, closed
            // grows to 300, both scaled.
            Height = m_isOpenDetails ? (int) (132*scale) : (int) (300*scale);
            
            // Stretches the details box to the new client bottom, leaving an 11-pixel scaled
            // margin.
            txtDetails.Height = ClientSize.Height - txtDetails.Top - (int)(11 * scale);

            m_isOpenDetails = !m_isOpenDetails;
            txtDetails.Visible = m_isOpenDetails;
            btnDetails.Text = m_isOpenDetails ? strDetailsClose : strDetailsOpen;
            // The same Graphics is used for the repaint, so it is disposed only afterwards.
            OnPaint(new PaintEventArgs(g, ClientRectangle));
            g.Dispose();
            
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Abort;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // An application exception labels this button Continue and reports Ignore; otherwise
            // it reports OK.
            if (m_isApplicationException)
            {
                DialogResult = DialogResult.Ignore;
            }
            else
            {
                DialogResult = DialogResult.OK;   
            }
        }

        void txtDetails_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            AppContext.ShowDiagnosticAndClose(this);
            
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
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ErrorForm));
            lblMessage = new Label();
            btnClose = new Button();
            btnDetails = new Button();
            imageList = new ImageList(components);
            btnAbort = new Button();
            txtDetails = new TextBoxReadOnly();
            pictureBox = new PictureBox();
            progressBar = new ProgressBar();
            ((ISupportInitialize) pictureBox).BeginInit();
            SuspendLayout();
            // lblMessage
            resources.ApplyResources(lblMessage, "lblMessage");
            lblMessage.Name = "lblMessage";
            // btnClose
            resources.ApplyResources(btnClose, "btnClose");
            btnClose.BackColor = SystemColors.Control;
            btnClose.Name = "btnClose";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;
            // btnDetails
            resources.ApplyResources(btnDetails, "btnDetails");
            btnDetails.Name = "btnDetails";
            btnDetails.UseVisualStyleBackColor = true;
            btnDetails.Click += btnDetails_Click;
            // imageList
            imageList.ImageStream = (ImageListStreamer) resources.GetObject("imageList.ImageStream");
            imageList.TransparentColor = Color.Transparent;
            imageList.Images.SetKeyName(0, "go.png");
            imageList.Images.SetKeyName(1, "progress.ico");
            imageList.Images.SetKeyName(2, "completed.ico");
            imageList.Images.SetKeyName(3, "error.png");
            // btnAbort
            resources.ApplyResources(btnAbort, "btnAbort");
            btnAbort.BackColor = SystemColors.Control;
            btnAbort.Name = "btnAbort";
            btnAbort.UseVisualStyleBackColor = true;
            btnAbort.Click += btnAbort_Click;
            // txtDetails
            resources.ApplyResources(txtDetails, "txtDetails");
            txtDetails.Name = "txtDetails";
            // pictureBox
            pictureBox.Image = UiStrings.Resources_MiniError;
            resources.ApplyResources(pictureBox, "pictureBox");
            pictureBox.Name = "pictureBox";
            pictureBox.TabStop = false;
            // progressBar
            resources.ApplyResources(progressBar, "progressBar");
            progressBar.Name = "progressBar";
            progressBar.Style = ProgressBarStyle.Marquee;
            // ErrorForm
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            Controls.Add(progressBar);
            Controls.Add(pictureBox);
            Controls.Add(txtDetails);
            Controls.Add(btnAbort);
            Controls.Add(btnDetails);
            Controls.Add(btnClose);
            Controls.Add(lblMessage);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ErrorForm";
            ShowInTaskbar = false;
            ((ISupportInitialize) pictureBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }

    /// <summary>
    /// Carries a message and an icon kind into SetResult for outcomes that are not exceptions.
    /// </summary>
    public class ErrorObject
    {   
        public ErrorObject(string message, MessageBoxIcon status)
        {
            Message = message;
            Status = status;
        }

        public MessageBoxIcon Status { get; set; }
        public string Message { get; set; }
    }
}
