using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Explorer.Console.Dialogs;
using TorbeRo.Explorer.Console.Properties;

namespace TorbeRo.Explorer.Console.UploadRules
{
    partial class HttpHeadersDialog 
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>

        private IContainer components;
        private HttpHeadersControl httpHeadersControl1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.httpHeadersControl1 = new TorbeRo.Explorer.Console.Controls.HttpHeadersControl();
            ((System.ComponentModel.ISupportInitialize)(this.optionsIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.Size = new System.Drawing.Size(444, 36);
            this.titleLabel.Text = Localization.StringTable.GetString1485();
            // 
            // dividerLine
            // 
            this.dividerLine.Size = new System.Drawing.Size(487, 2);
            // 
            // httpHeadersControl1
            // 
            this.httpHeadersControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.httpHeadersControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.httpHeadersControl1.Location = new System.Drawing.Point(12, 59);
            this.httpHeadersControl1.Name = Localization.StringTable.GetString1486();
            this.httpHeadersControl1.Size = new System.Drawing.Size(487, 253);
            this.httpHeadersControl1.TabIndex = 3;
            this.httpHeadersControl1.Changed += new System.EventHandler(this.OnHttpHeadersChanged);
            // 
            // HttpHeadersDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(511, 367);
            this.Controls.Add(this.httpHeadersControl1);
            this.Name = Localization.StringTable.GetString1487();
            this.Text = Localization.StringTable.GetString1488();
            this.Controls.SetChildIndex(this.httpHeadersControl1, 0);
            this.Controls.SetChildIndex(this.optionsIcon, 0);
            this.Controls.SetChildIndex(this.dividerLine, 0);
            this.Controls.SetChildIndex(this.titleLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.optionsIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
