/*
 * A dialog that extends AddExternalBucket with an info label, a note control showing a localized
 * note, a 3D separator line and an option check box. Toggling the check box passes its new state
 * to ApplyOption. The check box is hidden when EditionFeatures.CanUseLocal() returns false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Controls;
using Localization;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class AddS3ExternalBucket : AddExternalBucket
    {
        private IContainer components;
        private Label infoLabel;
        private NoteControl noteControl;
        private Label separatorLabel;
        private CheckBox optionCheckBox;

        public AddS3ExternalBucket()
        {
            this.InitializeComponent();
            this.noteControl.NoteText = Resources.strNoteExternalBucket;
            if (!EditionFeatures.CanUseLocal())
            {
                this.optionCheckBox.Visible = false;
            }
        }

        private void OptionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on every toggle, so ApplyOption gets the current checked state each time rather
            // than only once at construction.
            this.ApplyOption(this.optionCheckBox.Checked);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(AddS3ExternalBucket));
            this.infoLabel = new Label();
            this.noteControl = new NoteControl();
            this.separatorLabel = new Label();
            this.optionCheckBox = new CheckBox();
            this.SuspendLayout();
            resources.ApplyResources(this.bucketLabel, StringTable.GetString435());
            resources.ApplyResources(this.bucketTextBox, StringTable.GetString434());
            resources.ApplyResources(this.okButton, StringTable.OkButtonName());
            resources.ApplyResources(this.cancelButton, StringTable.GetString490());
            resources.ApplyResources(this.infoLabel, StringTable.InfoLabelName());
            this.infoLabel.Name = StringTable.InfoLabelName();
            this.noteControl.BackColor = Color.Transparent;
            resources.ApplyResources(this.noteControl, StringTable.NoteControlName());
            this.noteControl.Name = StringTable.NoteControlName();
            this.noteControl.TabStop = false;
            resources.ApplyResources(this.separatorLabel, StringTable.CachedString128());
            this.separatorLabel.BorderStyle = BorderStyle.Fixed3D;
            this.separatorLabel.Name = StringTable.CachedString128();
            resources.ApplyResources(this.optionCheckBox, StringTable.OptionCheckBoxName());
            this.optionCheckBox.Name = StringTable.OptionCheckBoxName();
            this.optionCheckBox.UseVisualStyleBackColor = true;
            this.optionCheckBox.CheckedChanged += new EventHandler(this.OptionCheckBox_CheckedChanged);
            resources.ApplyResources(this, StringTable.CachedString7());
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.optionCheckBox);
            this.Controls.Add(this.noteControl);
            this.Controls.Add(this.separatorLabel);
            this.Controls.Add(this.infoLabel);
            this.Name = StringTable.AddS3ExternalBucketFormName();
            this.Controls.SetChildIndex(this.infoLabel, 0);
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.separatorLabel, 0);
            this.Controls.SetChildIndex(this.okButton, 0);
            this.Controls.SetChildIndex(this.noteControl, 0);
            this.Controls.SetChildIndex(this.bucketLabel, 0);
            this.Controls.SetChildIndex(this.bucketTextBox, 0);
            this.Controls.SetChildIndex(this.optionCheckBox, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
