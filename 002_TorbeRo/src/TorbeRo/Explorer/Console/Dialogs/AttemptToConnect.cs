/*
 * Modal progress window that runs a caller-supplied connection attempt on a BackgroundWorker and
 * then reports success or failure in place. The caller sets DoWorkHandler and Argument before
 * showing it. Load starts the worker with a two-element array holding Argument and the
 * AssessmentJob, and the handler's e.Result decides the outcome. Closing the form cancels both the
 * job and the worker.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Explorer.Console.Options;
using Localization;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class AttemptToConnect : Form
    {
        private Button btnClose;
        private BackgroundWorker m_bwConnection;
        private IContainer components;
        private Label label1;
        private ProgressBar progressBar1;
        private PictureBox pbError;
        private IConnectionTask instance = new AssessmentJob();

        public AttemptToConnect()
        {
            InitializeComponent();
            Icon=OptionsFactory.ProductIcon;
            Text = OptionsFactory.ProductName;
        }

        public event DoWorkEventHandler DoWorkHandler;

        public object Argument { get; set; }

        private void AttemptToConnect_Load(object sender, EventArgs e)
        {
            // Without a handler no worker is created, so the marquee keeps running until the user
            // closes the form.
            if (DoWorkHandler != null)
            {
                m_bwConnection = new BackgroundWorker();
                m_bwConnection.DoWork += DoWorkHandler;
                m_bwConnection.WorkerSupportsCancellation = true;
                m_bwConnection.RunWorkerCompleted += m_bwConnection_RunWorkerCompleted;
                m_bwConnection.RunWorkerAsync(new object[] { Argument, instance });
            }
        }

        private void m_bwConnection_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A run that the handler marked as cancelled changes nothing on screen.
            if (e.Cancelled) return;

            btnClose.Text = Resources.strClose;
            progressBar1.Visible = false;
            label1.Location = new System.Drawing.Point(55, 9);
            label1.Size = new System.Drawing.Size(280, 35);

            pbError.Visible = true;
            // Any Exception placed in e.Result is shown as a failure with its message. Any other
            // result, including null, counts as success and swaps the error picture for the
            // success one.
            if (e.Result is Exception)
            {
                label1.Text = string.Format(Resources.strConnectionFailed, (e.Result as Exception).Message);
            }
            else
            {
                pbError.Image = Resources.success;
                label1.Text = Resources.strConnectionSuccess;
            }
        }

        void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        void AttemptToConnect_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (instance!=null)
            {
                ((ConnectionCanceller)instance).Cancel();
            }

            // The worker exists only once Load has started it.
            if (m_bwConnection != null)
            {
                m_bwConnection.CancelAsync();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttemptToConnect));
            this.btnClose = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.pbError = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbError)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, StringTable.GetString434());
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = StringTable.GetString434();
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, StringTable.CachedString9());
            this.label1.Name = StringTable.CachedString9();
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, StringTable.ProgressBarKey());
            this.progressBar1.Name = StringTable.ProgressBarKey();
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // pbError
            // 
            this.pbError.Image = global::TorbeRo.Explorer.Console.Properties.Resources.error;
            resources.ApplyResources(this.pbError, StringTable.ErrorPictureKey());
            this.pbError.Name = StringTable.ErrorPictureKey();
            this.pbError.TabStop = false;
            // 
            // AttemptToConnect
            // 
            resources.ApplyResources(this, StringTable.CachedString7());
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pbError);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.AttemptToConnectName();
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AttemptToConnect_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AttemptToConnect_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pbError)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
