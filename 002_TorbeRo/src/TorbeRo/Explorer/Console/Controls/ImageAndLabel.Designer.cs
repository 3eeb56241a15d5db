using System.Windows.Forms;

namespace TorbeRo.Explorer.Console.Controls
{
    partial class ImageAndLabel
    {
        private System.ComponentModel.IContainer components = null;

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
            captionLabel = new Label();
            iconBox = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)iconBox).BeginInit();
            SuspendLayout();

            captionLabel.Dock = DockStyle.Fill;
            captionLabel.ImeMode = ImeMode.NoControl;
            captionLabel.Location = new System.Drawing.Point(37, 0);
            captionLabel.Name = Localization.StringTable.CachedString9();
            captionLabel.Size = new System.Drawing.Size(378, 39);
            captionLabel.TabIndex = 8;
            captionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            iconBox.Dock = DockStyle.Left;
            iconBox.ImeMode = ImeMode.NoControl;
            iconBox.Location = new System.Drawing.Point(0, 0);
            iconBox.Name = Localization.StringTable.GetString624();
            iconBox.Size = new System.Drawing.Size(37, 39);
            iconBox.SizeMode = PictureBoxSizeMode.AutoSize;
            iconBox.TabIndex = 9;
            iconBox.TabStop = false;

            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(captionLabel);
            Controls.Add(iconBox);
            Name = Localization.StringTable.yi();
            Size = new System.Drawing.Size(415, 39);
            ((System.ComponentModel.ISupportInitialize)iconBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        protected Label captionLabel;
        protected PictureBox iconBox;
    }
}
