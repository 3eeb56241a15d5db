/*
 * Extends the new-bucket dialog with a bucket-type chooser for B2 and its own name length rule.
 * The chooser starts hidden and is shown through BucketTypeVisible, and GetBucketTypes reads
 * whatever type it currently has selected. When the object lock option is made visible, its check
 * box and picture are moved down below the chooser so they do not overlap it.
 */
using System;
using System.Windows.Forms;
using TorbeRo.Client.Backblaze.IO;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Explorer.Console.Properties;

namespace  TorbeRo.Explorer.Console.Dialogs
{
    public class NewBucketB2: NewBucket
    {
        private System.ComponentModel.IContainer components = null;
        private BucketTypeControl bucketTypeControl1;


        public NewBucketB2(ViewState viewState) : base(viewState)
        {
            InitializeComponent();
        }


        public B2BucketTypes GetBucketTypes()
        {
            return bucketTypeControl1.SelectedBucketType;
        }

        [System.ComponentModel.Localizable(false)]
        public bool BucketTypeVisible
        {
            set
            {
                bucketTypeControl1.Visible = value;
            }
        }

        protected override bool Validate(out String text, out bool focusOnName)
        {
            text = String.Empty;
            focusOnName = true;

            // An empty name passes this check; only a non-empty name is held to 6 to 50
            // characters, so 5 characters fails while 6 or 50 pass.
            if (EnteredName.Length > 0)
            {
                if (EnteredName.Length < 6 || EnteredName.Length > 50)
                {
                    text = Resources.strValidBucketBetween6and50;
                    return false;
                }
            }
            return true;
        }

        public override bool IsObjectLockVisible
        {
            get => base.IsObjectLockVisible;
            set
            {
                base.IsObjectLockVisible = value;
                if (!value)
                    return;
                // The new Y is the chooser's bottom edge plus 3 pixels; with the designer's top of
                // 63 and height of 51 that is 117.
                var location = bucketTypeControl1.Location;
                var newCenter = location.Y + bucketTypeControl1.Height + 3;
                chkObjectLock.Location = new System.Drawing.Point(chkObjectLock.Location.X, newCenter);
                pictObjectLock.Location = new System.Drawing.Point(pictObjectLock.Location.X, newCenter);
            }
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
            this.bucketTypeControl1 = new TorbeRo.Explorer.Console.Controls.BucketTypeControl();
            this.SuspendLayout();
            // 
            // line
            // 
            this.line.Location = new System.Drawing.Point(15, 125);
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(160, 134);
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(244, 134);
            // 
            // bucketTypeControl1
            // 
            this.bucketTypeControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bucketTypeControl1.Location = new System.Drawing.Point(13, 63);
            this.bucketTypeControl1.Name = "bucketTypeControl1";
            this.bucketTypeControl1.Size = new System.Drawing.Size(192, 51);
            this.bucketTypeControl1.TabIndex = 2;
            this.bucketTypeControl1.Visible = false;
            // 
            // NewBucketB2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 168);
            this.Controls.Add(this.bucketTypeControl1);
            this.Name = "NewBucketB2";
            this.Controls.SetChildIndex(this.line, 0);
            this.Controls.SetChildIndex(this.NameTextBox, 0);
            this.Controls.SetChildIndex(this.OkButton, 0);
            this.Controls.SetChildIndex(this.CancelButton, 0);
            this.Controls.SetChildIndex(this.FolderNameLabel, 0);
            this.Controls.SetChildIndex(this.bucketTypeControl1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
