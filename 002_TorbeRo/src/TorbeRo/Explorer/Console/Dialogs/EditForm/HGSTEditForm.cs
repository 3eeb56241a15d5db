/*
 * Edits settings for HGST-style storage accounts on top of the base storage-account form, adding a
 * multi-line box of controller endpoints. GetSettings builds an HGSTSettings, or a ReveraSettings
 * when the selected cloud type is Revera, and turns each non-blank line of that box into a
 * controller. SetSettings lets the base form fill the common fields and writes the stored
 * controllers back one per line. As a result, saving and reloading keeps the controller list.
 */
using System;
using System.Text;
using TorbeRo.Client.Options;
using TorbeRo.Base;
using Localization;

namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class HGSTEditForm : StorageAccountForm
    {
        private System.ComponentModel.IContainer components;

        public HGSTEditForm()
        {
            InitializeComponent();
        }

        public override ISettings GetSettings()
        {
            var settings = new HGSTSettings();
            // ReveraSettings is stored in the same HGSTSettings variable, so it receives every
            // field set below.
            if (GetCloudType() == CloudType.Revera)
            {
                settings = new ReveraSettings();
            }

            settings.AWSKey = AwsKeyBox.Text.Trim();
            settings.AWSSecret = AwsSecretBox.Text.Trim();
            settings.Name = NameBox.Text.Trim();
            settings.UseSSL = UseSslCheck.Checked;
         
            var controllers = new System.Collections.Generic.List<TorbeRo.Client.Options.HGST.HGSTController>();
            
            // Each line is trimmed and blank lines are skipped. Text "a", "", " b " on three lines
            // gives two controllers, "a" and "b", and empty text gives an empty array.
            using (var stringReader = new System.IO.StringReader(ServicePointText.Text.Trim()))
            {
                string endpoint;
                while ((endpoint = stringReader.ReadLine()) != null)
                {
                    if (endpoint.Trim().Length > 0)
                        controllers.Add(new TorbeRo.Client.Options.HGST.HGSTController(endpoint.Trim()));
                }
            }

            settings.Controllers = controllers.ToArray();
            settings.IsMultipartSupported = MultipartCheck.Checked;
            return settings;
        }

        public override void SetSettings(ISettings settings)
        {
            // The base call runs before the null check, so a null still reaches the base form, and
            // this method then leaves the controller box unchanged.
            base.SetSettings(settings);
            if (settings == null) return;
            var hgstSettings = (HGSTSettings)settings;

            var stringBuilder = new StringBuilder();
            // Controllers must be non-null here. AppendLine leaves a trailing line break, which
            // GetSettings drops as a blank line.
            foreach (var controller in hgstSettings.Controllers)
            {
                stringBuilder.AppendLine(controller.Endpoint);
            }

            ServicePointText.Text = stringBuilder.ToString();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HGSTEditForm));
            this.ButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ServicePointLabel
            // 
            resources.ApplyResources(this.ServicePointLabel, StringTable.GetString486());
            // 
            // ServicePointText
            // 
            resources.ApplyResources(this.ServicePointText, StringTable.GetServicePointTextKey());
            // 
            // AwsKeyBox
            // 
            resources.ApplyResources(this.AwsKeyBox, StringTable.CachedString77());
            // 
            // AwsKeyLabel
            // 
            resources.ApplyResources(this.AwsKeyLabel, StringTable.CachedString75());
            // 
            // AwsSecretBox
            // 
            resources.ApplyResources(this.AwsSecretBox, StringTable.GetAwsSecretBoxKey());
            // 
            // AwsSecretLabel
            // 
            resources.ApplyResources(this.AwsSecretLabel, StringTable.GetAwsSecretLabelKey());
            // 
            // UseSslCheck
            // 
            resources.ApplyResources(this.UseSslCheck, StringTable.GetUseSslCheckKey());
            // 
            // MultipartCheck
            // 
            resources.ApplyResources(this.MultipartCheck, StringTable.GetMultipartCheckKey());
            // 
            // NameBox
            // 
            resources.ApplyResources(this.NameBox, StringTable.GetString490());
            // 
            // SignatureLabel
            // 
            resources.ApplyResources(this.SignatureLabel, StringTable.GetSignatureLabelKey());
            // 
            // SignatureCombo
            // 
            resources.ApplyResources(this.SignatureCombo, StringTable.GetSignatureComboKey());
            // 
            // lblHeader
            // 
            resources.ApplyResources(this.lblHeader, StringTable.GetString652());
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, StringTable.CachedString9());
            // 
            // btnTest
            // 
            resources.ApplyResources(this.btnTest, StringTable.GetTestButtonKey());
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, StringTable.GetString434());
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, StringTable.GetString435());
            // 
            // bottomLine
            // 
            resources.ApplyResources(this.bottomLine, StringTable.GetString436());
            // 
            // ButtonsPanel
            // 
            resources.ApplyResources(this.ButtonsPanel, StringTable.GetButtonsPanelKey());
            // 
            // $this
            // 
            this.AcceptButton = null;
            resources.ApplyResources(this, StringTable.CachedString7());
            this.Name = StringTable.GetFormName();
            this.ButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
