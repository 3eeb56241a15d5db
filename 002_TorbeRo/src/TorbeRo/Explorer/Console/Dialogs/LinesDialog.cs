using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class LinesDialog : BaseDialogImage
    {
        private IContainer components;
        protected TextBox txtLines;

        public LinesDialog()
        {
            InitializeComponent();
        }

        public string DescriptionText
        {
            get { return titleLabel.Text; }
            set { titleLabel.Text = value; }
        }

        public string[] Lines
        {
            get { return txtLines.Lines.Select(line => line.Trim()).Where(line => line.Length > 0).ToArray(); }
            set { txtLines.Lines = value; }
        }

        public void SetImage(Image image)
        {
            optionsIcon.Image = image;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinesDialog));
            this.txtLines = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtLines
            // 
            resources.ApplyResources(this.txtLines, "txtLines");
            this.txtLines.Multiline = true;
            this.txtLines.Name = "txtLines";
            // 
            // LinesDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.txtLines);
            this.Name = "LinesDialog";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
