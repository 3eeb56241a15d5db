/*
 * Revera variant of the HGST form, whose layout hides the controller endpoint box and moves the
 * remaining controls up to close the gap. Saving goes through the inherited GetSettings, which
 * returns ReveraSettings when the cloud type is Revera.
 */
using System;
using System.Reflection;
using TorbeRo.Client.Options;
using TorbeRo.Base;

namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    [Obfuscation]
    public class ReveraEditForm : HGSTEditForm
    {
        private System.ComponentModel.IContainer components;

        public ReveraEditForm()
        {
            InitializeComponent();
        }

        public override void SetSettings(ISettings settings)
        {
            base.SetSettings(settings);
            // Runs after the base load and replaces any stored controllers with the default
            // endpoint of the registered Revera provider, even when settings is null. As a result,
            // the hidden box and the next save hold that default endpoint.
            ServicePointText.Text = ProviderRegistry.GetProviders()[CloudType.Revera].GetDefaultEndpoint();
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ServicePointLabel
            // 
            this.ServicePointLabel.Visible = false;
            // 
            // ServicePointText
            // 
            this.ServicePointText.Visible = false;
            // 
            // AwsKeyBox
            // 
            this.AwsKeyBox.Location = new System.Drawing.Point(113, 84);
            // 
            // AwsKeyLabel
            // 
            this.AwsKeyLabel.Location = new System.Drawing.Point(12, 87);
            // 
            // AwsSecretBox
            // 
            this.AwsSecretBox.Location = new System.Drawing.Point(113, 111);
            // 
            // AwsSecretLabel
            // 
            this.AwsSecretLabel.Location = new System.Drawing.Point(12, 114);
            // 
            // UseSslCheck
            // 
            this.UseSslCheck.Location = new System.Drawing.Point(113, 138);
            // 
            // MultipartCheck
            // 
            this.MultipartCheck.Location = new System.Drawing.Point(113, 161);
            // 
            // SignatureLabel
            // 
            this.SignatureLabel.Location = new System.Drawing.Point(9, 187);
            // 
            // SignatureCombo
            // 
            this.SignatureCombo.Location = new System.Drawing.Point(113, 184);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(253, 212);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new System.Drawing.Point(0, 241);
            // 
            // ReveraEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(361, 289);
            this.Name = "ReveraEditForm";
            this.Text = "ReveraEditForm";
            this.ButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
}
