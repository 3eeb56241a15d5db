namespace TorbeRo.Explorer.Console.Dialogs
{
    partial class BaseDialogImage
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.titleLabel = new System.Windows.Forms.Label();
            this.dividerLine = new System.Windows.Forms.Label();
            this.optionsIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.optionsIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lDescription
            // 
            this.titleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.titleLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.titleLabel.Location = new System.Drawing.Point(55, 12);
            this.titleLabel.Name = "lDescription";
            this.titleLabel.Size = new System.Drawing.Size(323, 36);
            this.titleLabel.TabIndex = 69;
            this.titleLabel.Text = "This is the welcome dialog";
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.dividerLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dividerLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dividerLine.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dividerLine.Location = new System.Drawing.Point(12, 51);
            this.dividerLine.Margin = new System.Windows.Forms.Padding(3);
            this.dividerLine.Name = "label2";
            this.dividerLine.Size = new System.Drawing.Size(366, 2);
            this.dividerLine.TabIndex = 70;
            // 
            // pictureBox1
            // 
            this.optionsIcon.Image = global::TorbeRo.Explorer.Console.Properties.Resources.options;
            this.optionsIcon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.optionsIcon.Location = new System.Drawing.Point(12, 12);
            this.optionsIcon.Name = "pictureBox1";
            this.optionsIcon.Size = new System.Drawing.Size(37, 36);
            this.optionsIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.optionsIcon.TabIndex = 71;
            this.optionsIcon.TabStop = false;
            // 
            // BaseDialogImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 318);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.dividerLine);
            this.Controls.Add(this.optionsIcon);
            this.Name = "BaseDialogImage";
            this.Text = "BaseDialogImage";
            this.Controls.SetChildIndex(this.optionsIcon, 0);
            this.Controls.SetChildIndex(this.dividerLine, 0);
            this.Controls.SetChildIndex(this.titleLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.optionsIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion

        protected System.Windows.Forms.Label titleLabel;
        protected System.Windows.Forms.Label dividerLine;
        protected System.Windows.Forms.PictureBox optionsIcon;

    }
}
