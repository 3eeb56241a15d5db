/*
 * Shows a bold label followed by note text. The note text is padded with spaces as wide as the
 * label, so it begins past the label, and the control's height follows the flow panel that holds
 * the text. Setting either text re-runs the padding, and the Height and Size setters never go
 * below the panel's height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace TorbeRo.Shared.Controls
{
    [Obfuscation]
    public partial class NoteControl : UserControl
    {
        /// <summary>
        /// Unpadded note text; only AlignNoteText copies it, with padding, into the visible label.
        /// </summary>
        private string m_text = string.Empty;

        public NoteControl()
        {
            InitializeComponent();

            TabStop = false;
        }

        /// <summary>
        /// Gets or sets the bolded label text.
        /// </summary>
        /// <value>The bolded label text.</value>
        public string BoldLabelText
        {
            set
            {
                // skip empty text setting, layout doesn't work properly in that case
                if (string.IsNullOrEmpty(value))
                    return;

                // set new Label
                lblNote.Text = value;

                // recalc description
                AlignNoteText();
            }
        }

        [Localizable(true), DefaultValue("")]
        public string NoteText
        {
            get
            {
                return m_text;
            }
            set
            {
                m_text = value;
                AlignNoteText();
            }
        }

        /// <summary>
        /// Builds the padding by adding one space at a time until its measured width reaches
        /// lblNote's width, then adds two more.
        /// </summary>
        private void AlignNoteText()
        {
            var str = "    ";
            // Starting at 0 makes the loop run whenever lblNote has positive width; at width 0
            // only the initial four spaces are used.
            var wt = 0;
            //now measure it
            while (wt < lblNote.Width)
            {
                str = str + " ";
                // Measures with a trailing dot and subtracts the dot's own width, leaving the
                // width of the spaces alone.
                wt = TextRenderer.MeasureText(str + ".", lblNoteText.Font).Width - TextRenderer.MeasureText(".", lblNoteText.Font).Width;
            }

            //lets add space to look better
            str = str + "  ";
            lblNoteText.Text = str + m_text;
            // Writes base.Height directly, skipping the minimum in this class's setter. So the
            // control can shrink: with a 60 high control and a 40 high panel, it becomes 40.
            base.Height = flowLayoutPanel.Height;
        }

        /// <summary>
        /// Hides the base property, so the minimum applies only when called through a NoteControl
        /// reference.
        /// </summary>
        public new int Height
        {
            get
            {
                return base.Height;
            }
            set
            {
                // Example: asking for 20 while the panel is 35 high gives 35.
                base.Height = Math.Max(value, flowLayoutPanel.Height);
            }
        }

        public new Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                base.Size = new Size(value.Width, Math.Max(value.Height, flowLayoutPanel.Height));
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Lays the panel out again after each resize.
            flowLayoutPanel.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
