/*
 * Wizard page for an export manifest that extends NewManifest with a carrier drop-down. The
 * constructor builds the controls and preselects the first carrier. IsValid adds carrier, target
 * bucket path and password checks to the base rules, and changing the carrier re-runs
 * UpdateIsValid. The carrier moves between the page and the shared ExportJobOptions settings
 * through RestoreSelection and ApplyToSettings, each running the base step first.
 */
using System;
using System.Windows.Forms;

namespace TorbeRo.Explorer.Console.Wizard.Steps
{
    public partial class NewExportManifest : NewManifest
    {
        public string Carrier
        {
            get => cbxCarrier.SelectedItem.ToString();
            set => cbxCarrier.SelectedItem = value;
        }

        public NewExportManifest(bool isUpload, string destinationPath, CredentialsProvider credentialsProvider, CloudFrontClient client)
            : base(isUpload, destinationPath, credentialsProvider, client)
        {
            InitializeComponent();

            // Index 0 is the first of the four carriers loaded from resources, so a new page
            // starts with a carrier chosen.
            cbxCarrier.SelectedIndex = 0;
            BucketLabel.BringToFront();
        }

        /// <summary>
        /// Whitespace-only passwords fail, since "   " trims to length 0; the null check on
        /// SelectedItem comes before any ToString call on it.
        /// </summary>
        public override bool IsValid =>
            base.IsValid
            && cbxCarrier.SelectedItem != null
            && !string.IsNullOrEmpty(TargetPathSelector.BucketPathString)
            && PasswordBox.Text.Trim().Length > 0
            && !string.IsNullOrEmpty(cbxCarrier.SelectedItem.ToString());

        protected override void RestoreSelection()
        {
            base.RestoreSelection();

            // The cast requires Settings to be an ExportJobOptions; any other type throws
            // InvalidCastException.
            Carrier = ((ExportJobOptions)Settings).Carrier;
        }

        public override void ApplyToSettings()
        {
            base.ApplyToSettings();

            ((ExportJobOptions)Settings).Carrier = Carrier;
        }

        protected override void ClearSelection()
        {
            base.ClearSelection();

            // With no item selected, IsValid stays false until the user picks a carrier again.
            cbxCarrier.SelectedItem = null;
        }

        protected override void OnAccountChanged(object sender, EventArgs e)
        {
            // The target path choices are refreshed for the newly selected account before the base
            // handler runs.
            if (TargetPathSelector != null)
            {
                TargetPathSelector.SetOptions(AccountSelector.SelectedAccount);
            }

            base.OnAccountChanged(sender, e);
        }

        protected override void OnTargetPathChanged(object sender, EventArgs e)
        {
            base.OnTargetPathChanged(sender, e);

            UseCustomPathCheckBox.Checked = true;
        }

        private void cbxCarrier_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateIsValid();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void NewExportManifest_Load(object sender, EventArgs e)
        {
            OnLoad(sender, e);
        }
    }
}
