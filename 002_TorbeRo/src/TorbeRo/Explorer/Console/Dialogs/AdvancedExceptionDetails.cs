/*
 * A dialog that shows a detailed text report for an exception and can save that report compressed.
 * When the form loads, a BackgroundWorker builds the report off the UI thread: the exception
 * chain, operating system and computer details read through WMI, and process details. When the
 * worker completes, the text goes into a read-only text box unless the run was cancelled. Closing
 * the form requests cancellation. Saving writes the text through GZip and then as Base64 to a file
 * the user picks.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Management;
using System.Reflection;
using System.Windows.Forms;

using TorbeRo.Explorer.Console.Options;
using TorbeRo.Base.Exceptions;
using TorbeRo.Shared.Controls;
using Localization;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class AdvancedExceptionDetails : Form
    {
        private Exception exception;
        private BackgroundWorker worker;
        private IContainer components;
        private TextBoxReadOnly detailsTextBox;
        private Label separatorLabel;
        private Button okButton;
        private Button saveButton;
        private SaveFileDialog saveFileDialog;

        public AdvancedExceptionDetails(Exception exception)
        {
            this.InitializeComponent();
            this.Icon = OptionsFactory.ProductIcon;
            this.exception = exception;
        }

        /// <summary>
        /// The worker is created only when the form loads, and it receives the exception as its
        /// argument, so the background code does not read the form's fields.
        /// </summary>
        private void AdvancedExceptionDetails_Load(object sender, EventArgs e)
        {
            this.worker = new BackgroundWorker();
            this.worker.WorkerSupportsCancellation = true;
            this.worker.DoWork += new DoWorkEventHandler(AdvancedExceptionDetails.Worker_DoWork);
            this.worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);
            this.worker.RunWorkerAsync(this.exception);
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On a cancelled run, reading e.Result would throw InvalidOperationException, so the
            // handler must return before touching it.
            if (e.Cancelled)
            {
                return;
            }
            if (e.Result is string)
            {
                this.detailsTextBox.Text = (string)e.Result;
            }
        }

        /// <summary>
        /// Static, so it cannot touch controls from the worker thread. It walks from the outer
        /// exception down through InnerException. The flag puts a separator before every block
        /// except the first, so an exception with one inner exception gives two blocks and one
        /// separator.
        /// </summary>
        private static void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            var backgroundWorker = (BackgroundWorker)sender;
            var info = (Exception)e.Argument;
            var builder = new System.Text.StringBuilder();
            var flag = true;
            while (info != null)
            {
                if (!flag)
                {
                    builder.Append(StringTable.InnerExceptionSeparator() + Environment.NewLine);
                }
                else
                {
                    flag = false;
                }
                builder.Append(StringTable.ExceptionTypeHeader() + Environment.NewLine + Environment.NewLine);
                builder.Append(info.Message + Environment.NewLine);
                builder.Append(Environment.NewLine + StringTable.StackTraceHeader() + Environment.NewLine + Environment.NewLine);
                builder.Append(info.StackTrace + Environment.NewLine);
                // Exceptions of this type add a further section with text taken from
                // GetInnerExceptionText.
                if (info is ContentPreviewException)
                {
                    builder.Append(Environment.NewLine + StringTable.PreviewStackTraceHeader() + Environment.NewLine + Environment.NewLine);
                    builder.Append(((ContentPreviewException)info).GetInnerExceptionText());
                }
                info = info.InnerException;
            }

            builder.Append(Environment.NewLine + StringTable.CommonInformationHeader() + Environment.NewLine + Environment.NewLine);
            // Each WMI query sits inside an empty catch, so a failing query only leaves its lines
            // out of the report. Each returned object is disposed after it is read.
            try
            {
                using (var searcher = new ManagementObjectSearcher(StringTable.OperatingSystemQuery()))
                using (var collection = searcher.Get())
                {
                    foreach (ManagementObject managementObject in collection)
                    {
                        using (managementObject)
                        {
                            builder.Append(managementObject[StringTable.CaptionProperty()] + StringTable.CachedString47() + managementObject[StringTable.VersionProperty()] + Environment.NewLine);
                        }
                    }
                }
            }
            catch
            {
            }

            try
            {
                using (var searcher2 = new ManagementObjectSearcher(StringTable.ComputerSystemQuery()))
                using (var collection2 = searcher2.Get())
                {
                    foreach (ManagementObject obj3 in collection2)
                    {
                        using (obj3)
                        {
                            builder.Append(obj3[StringTable.ComputerVersionProperty()] + Environment.NewLine);
                        }
                    }
                }
            }
            catch
            {
            }

            builder.Append(Environment.NewLine + StringTable.ApplicationInformationHeader() + Environment.NewLine + Environment.NewLine);
            builder.Append(Assembly.GetExecutingAssembly().GetName() + Environment.NewLine);
            var currentProcess = System.Diagnostics.Process.GetCurrentProcess();
            builder.Append(string.Format(StringTable.ThreadCountFormat(), currentProcess.Threads.Count) + Environment.NewLine);
            builder.Append(string.Format(StringTable.HandleCountFormat(), currentProcess.HandleCount) + Environment.NewLine);
            // The result is stored before the cancellation check, and cancellation is checked only
            // once here at the end. The whole report is therefore always built, even after
            // CancelAsync.
            e.Result = builder.ToString();
            if (backgroundWorker.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        private void AdvancedExceptionDetails_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only requests cancellation. The worker sees it when it finishes, and the completed
            // handler then leaves the text box alone.
            if ((this.worker != null) && this.worker.IsBusy)
            {
                this.worker.CancelAsync();
            }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            this.saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // Suggests a timestamped file name in the user's Personal folder.
            this.saveFileDialog.FileName = string.Format(StringTable.SaveFileNameFormat(), DateTime.Now.ToString(StringTable.TimestampFormat()));
            if (this.saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    using (var writer = new StreamWriter(this.saveFileDialog.FileName))
                    {
                        // The file receives the compressed Base64 text, not the readable text.
                        writer.Write(this.CompressText(this.detailsTextBox.Text));
                    }
                    return;
                }
                catch (Exception exception)
                {
                    // Any write error is reported in a message box instead of being thrown. The
                    // finally block resets the cursor whether the write succeeds or fails.
                    MessageBox.Show(this, exception.Message, OptionsFactory.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// The GZipStream is opened with leaveOpen set to true, so closing it flushes the
        /// compressed data while the MemoryStream stays usable. The stream is then rewound and read
        /// in full before Base64 encoding.
        /// </summary>
        private string CompressText(string text)
        {
            var buffer = GetBytes(text);
            var stream = new MemoryStream();
            var stream2 = new GZipStream(stream, CompressionMode.Compress, true);
            stream2.Write(buffer, 0, buffer.Length);
            stream2.Close();
            var reader = new BinaryReader(stream);
            stream.Position = 0L;
            var str = ToBase64(reader.ReadBytes((int)stream.Length));
            reader.Close();
            stream.Close();
            return str;
        }

        /// <summary>
        /// BinaryWriter.Write(string) writes a 7-bit-encoded length prefix before the UTF-8 bytes.
        /// For example, "abc" becomes 0x03 followed by the three letter bytes, so the compressed
        /// data carries that prefix too.
        /// </summary>
        private static byte[] GetBytes(string text)
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            writer.Write(text);
            var reader = new BinaryReader(stream);
            stream.Position = 0L;
            var buffer = reader.ReadBytes((int)stream.Length);
            reader.Close();
            writer.Close();
            stream.Close();
            return buffer;
        }

        private static string ToBase64(byte[] data)
        {
            return Convert.ToBase64String(data);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout comes from the form's resources, keyed by each control's name. The Load and
        /// FormClosing handlers that start and cancel the worker are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(AdvancedExceptionDetails));
            this.separatorLabel = new Label();
            this.okButton = new Button();
            this.saveButton = new Button();
            this.saveFileDialog = new SaveFileDialog();
            this.detailsTextBox = new TextBoxReadOnly();
            this.SuspendLayout();
            resources.ApplyResources(this.separatorLabel, StringTable.CachedString128());
            this.separatorLabel.BorderStyle = BorderStyle.Fixed3D;
            this.separatorLabel.Name = StringTable.CachedString128();
            resources.ApplyResources(this.okButton, StringTable.OkButtonName());
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Name = StringTable.OkButtonName();
            this.okButton.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.saveButton, StringTable.SaveButtonName());
            this.saveButton.Name = StringTable.SaveButtonName();
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new EventHandler(this.SaveButton_Click);
            resources.ApplyResources(this.saveFileDialog, StringTable.CachedString6());
            resources.ApplyResources(this.detailsTextBox, StringTable.DetailsTextBoxName());
            this.detailsTextBox.Name = StringTable.DetailsTextBoxName();
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, StringTable.CachedString7());
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.separatorLabel);
            this.Controls.Add(this.detailsTextBox);
            this.MinimizeBox = false;
            this.Name = StringTable.AdvancedExceptionDetailsFormName();
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.AdvancedExceptionDetails_Load);
            this.FormClosing += new FormClosingEventHandler(this.AdvancedExceptionDetails_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
