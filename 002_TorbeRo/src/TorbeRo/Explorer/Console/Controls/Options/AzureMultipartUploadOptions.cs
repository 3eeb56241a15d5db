/*
 * Lets the user set the Azure upload chunk size in whole megabytes and turn parallel upload on or
 * off. PreInit loads the shared AzureOptions instance into the controls, and Apply writes them
 * back, converting between bytes and megabytes. Three handlers guard the chunk-size box. KeyDown
 * checks clipboard pastes and sets a flag that the following KeyPress reads to swallow the key.
 * KeyPress lets through digits and editing keys. TextChanged restores the last accepted text
 * whenever the box holds anything but a positive integer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using TorbeRo.Shared.Controls;

namespace TorbeRo.Explorer.Console.Controls.Options
{
    [Obfuscation]
    public class AzureMultipartUploadOptions : BaseOptions
    {
        /// <summary>
        /// Set by KeyDown when a paste contains a non-digit and read by the KeyPress for the same
        /// key; every KeyDown resets it.
        /// </summary>
        private bool m_invalidSymbol = false;
        private readonly List<char> m_allowedCharacters = new List<char> { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
        /// <summary>
        /// Last text that passed every TextChanged check; it starts empty.
        /// </summary>
        private string m_prevPeakText = string.Empty;

        public AzureMultipartUploadOptions()
        {
            InitializeComponent();
            numChunkSize.TextChanged += numChunkSize_TextChanged;
        }

        public override bool IsInit => true;
        public override bool IsChanged => true;

        public override void PreInit()
        {
            // Converts bytes to whole megabytes by integer division, then clamps to the control's
            // range so assigning Value cannot throw; e.g. 8388608 bytes gives 8, and 0 bytes
            // becomes Minimum 1.
            var value = AzureClient.Options.AzureOptions.Instance.ChunkSize / 1024 / 1024;
            value = Math.Max((long)numChunkSize.Minimum, value);
            value = Math.Min((long)numChunkSize.Maximum, value);
            numChunkSize.Value = value;
            cbxParallelUpload.Checked = AzureClient.Options.AzureOptions.Instance.UseParallelUpload;
            // Without a full license the checkbox is disabled, so Apply stores false regardless of
            // its check state.
            if (!AddonCatalog.IsFullLicense()) cbxParallelUpload.Enabled = false;
        }

        public override bool Apply()
        {
            AzureClient.Options.AzureOptions.Instance.ChunkSize = (long)numChunkSize.Value * 1024 * 1024;
            AzureClient.Options.AzureOptions.Instance.UseParallelUpload = cbxParallelUpload.Enabled && cbxParallelUpload.Checked;
            return true;
        }

        /// <summary>
        /// Checks run in order: a non-digit, a parse failure (empty text or a value too large for
        /// Int32), then zero. Any failure writes back m_prevPeakText; e.g. "12" is kept, while
        /// "12a" or "0" returns to "12".
        /// </summary>
        private void numChunkSize_TextChanged(object sender, EventArgs e)
        {
            foreach (var symbol in numChunkSize.Text.ToCharArray())
            {
                if (!m_allowedCharacters.Contains(symbol))
                {
                    numChunkSize.Text = m_prevPeakText;
                    return;
                }
            }

            int newValue = -1;
            if (!Int32.TryParse(numChunkSize.Text, out newValue))
            {
                numChunkSize.Text = m_prevPeakText;
                return;
            }

            if (newValue <= 0)
            {
                numChunkSize.Text = m_prevPeakText;
                return;
            }


            m_prevPeakText = numChunkSize.Text;
        }

        private void numChunkSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyDown runs before KeyPress for the same key, so a paste rejected there is also
            // cancelled here.
            if (m_invalidSymbol)
            {
                e.Handled = true;
                return;
            }
            // backspace - allow
            if (e.KeyChar == (char)Keys.Back) return;
            // decimal point
            if (e.KeyChar == '.') return;

            //copy
            if (e.KeyChar == '\u0003') return;
            // paste - allow
            if (e.KeyChar == '\u0016') return;

            //cut
            if (e.KeyChar == '\u0018') return;

            foreach (var symbol in m_allowedCharacters)
            {
                if (e.KeyChar == symbol) return;
            }
            
            e.Handled = true;
        }

        private void numChunkSize_KeyDown(object sender, KeyEventArgs e)
        {
            m_invalidSymbol = false;
            // Covers both paste shortcuts; every clipboard character must be a digit, and an empty
            // clipboard passes.
            if ((e.KeyCode == Keys.V && e.Control) || (e.KeyCode == Keys.Insert && e.Shift))
            {
                foreach (var symbol in Clipboard.GetText().ToCharArray())
                {
                    if (!m_allowedCharacters.Contains(symbol))
                    {
                        m_invalidSymbol = true;
                        e.Handled = true;
                        return;
                    }
                }
            }
        }

        private IContainer components = null;
        private FlowLayoutPanel flowLayoutPanel;
        private NoteControl noteControl;
        private Label lblChunkSize;
        private NumericUpDown numChunkSize;
        private Label lblMb;
        private Label lblChunkSizeDescription;
        private CheckBox cbxParallelUpload;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AzureMultipartUploadOptions));
            this.flowLayoutPanel = new FlowLayoutPanel();
            this.noteControl = new NoteControl();
            this.lblChunkSize = new Label();
            this.numChunkSize = new NumericUpDown();
            this.lblMb = new Label();
            this.lblChunkSizeDescription = new Label();
            this.cbxParallelUpload = new CheckBox();
            ((ISupportInitialize)this.iconPicture).BeginInit();
            this.flowLayoutPanel.SuspendLayout();
            ((ISupportInitialize)this.numChunkSize).BeginInit();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            resources.ApplyResources(this.titleLabel, "lblDescription");
            // 
            // flowLayoutPanel
            // 
            resources.ApplyResources(this.flowLayoutPanel, "flowLayoutPanel");
            this.flowLayoutPanel.Controls.Add(this.noteControl);
            this.flowLayoutPanel.Controls.Add(this.lblChunkSize);
            this.flowLayoutPanel.Controls.Add(this.numChunkSize);
            this.flowLayoutPanel.Controls.Add(this.lblMb);
            this.flowLayoutPanel.Controls.Add(this.lblChunkSizeDescription);
            this.flowLayoutPanel.Controls.Add(this.cbxParallelUpload);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            // 
            // noteControl
            // 
            resources.ApplyResources(this.noteControl, "noteControl");
            this.noteControl.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel.SetFlowBreak(this.noteControl, true);
            this.noteControl.Name = "noteControl";
            this.noteControl.TabStop = false;
            // 
            // lblChunkSize
            // 
            resources.ApplyResources(this.lblChunkSize, "lblChunkSize");
            this.lblChunkSize.Name = "lblChunkSize";
            // 
            // numChunkSize
            // 
            resources.ApplyResources(this.numChunkSize, "numChunkSize");
            this.numChunkSize.Minimum = 1;
            this.numChunkSize.Name = "numChunkSize";
            this.numChunkSize.Value = 4;
            this.numChunkSize.KeyDown += new KeyEventHandler(this.numChunkSize_KeyDown);
            this.numChunkSize.KeyPress += new KeyPressEventHandler(this.numChunkSize_KeyPress);
            // 
            // lblMb
            // 
            resources.ApplyResources(this.lblMb, "lblMb");
            this.flowLayoutPanel.SetFlowBreak(this.lblMb, true);
            this.lblMb.Name = "lblMb";
            // 
            // lblChunkSizeDescription
            // 
            resources.ApplyResources(this.lblChunkSizeDescription, "lblChunkSizeDescription");
            this.flowLayoutPanel.SetFlowBreak(this.lblChunkSizeDescription, true);
            this.lblChunkSizeDescription.Name = "lblChunkSizeDescription";
            // 
            // cbxParallelUpload
            // 
            resources.ApplyResources(this.cbxParallelUpload, "cbxParallelUpload");
            this.flowLayoutPanel.SetFlowBreak(this.cbxParallelUpload, true);
            this.cbxParallelUpload.Name = "cbxParallelUpload";
            this.cbxParallelUpload.UseVisualStyleBackColor = true;
            // 
            // AzureMultipartUploadOptions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel);
            this.Name = "AzureMultipartUploadOptions";
            this.Controls.SetChildIndex(this.flowLayoutPanel, 0);
            this.Controls.SetChildIndex(this.iconPicture, 0);
            this.Controls.SetChildIndex(this.descriptionLabel, 0);
            this.Controls.SetChildIndex(this.titleLabel, 0);
            ((ISupportInitialize)this.iconPicture).EndInit();
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            ((ISupportInitialize)this.numChunkSize).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
