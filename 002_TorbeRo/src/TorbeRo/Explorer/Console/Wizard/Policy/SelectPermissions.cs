using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Wizard.Base;

namespace TorbeRo.Explorer.Console.Wizard.Policy
{
    public class SelectPermissions : WizardStep
    {
        private IContainer components;
        private RadioButton rbReadOnly;
        private RadioButton rbReadWrite;
        private RadioButton rbFullControlOnBucket;
        private RadioButton rbFullControlOnS3;
        private RadioButton rbUserActions;
        private CheckBox chkCreateAccessKeys;
        private CheckBox chkNewAccessKey;

        public event EventHandler PolicyChanged;

        public SelectPermissions()
        {
            InitializeComponent();
        }

        public PermissionLevel SelectedAction
        {
            get
            {
                if (rbReadWrite.Checked)
                    return PermissionLevel.ReadWrite;
                if (rbFullControlOnBucket.Checked)
                    return PermissionLevel.FullControlOnBucket;
                if (rbFullControlOnS3.Checked)
                    return PermissionLevel.FullControlOnS3;
                if (rbUserActions.Checked)
                    return PermissionLevel.MBSUserActions;
                return PermissionLevel.ReadOnly;
            }
        }

        public bool CreateAccessKeys
        {
            get { return chkCreateAccessKeys.Checked; }
        }

        public bool NeedToCreateNewAccessKey
        {
            get { return chkNewAccessKey.Checked; }
        }

        private void OnPolicyChanged(object sender, EventArgs e)
        {
            chkNewAccessKey.Enabled = chkCreateAccessKeys.Checked;
            if (PolicyChanged != null)
            {
                PolicyChanged(this, EventArgs.Empty);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectPermissions));
            this.rbReadOnly = new System.Windows.Forms.RadioButton();
            this.rbReadWrite = new System.Windows.Forms.RadioButton();
            this.rbFullControlOnBucket = new System.Windows.Forms.RadioButton();
            this.rbFullControlOnS3 = new System.Windows.Forms.RadioButton();
            this.rbUserActions = new System.Windows.Forms.RadioButton();
            this.chkCreateAccessKeys = new System.Windows.Forms.CheckBox();
            this.chkNewAccessKey = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // rbReadOnly
            // 
            resources.ApplyResources(this.rbReadOnly, "rbReadOnly");
            this.rbReadOnly.Checked = true;
            this.rbReadOnly.Name = "rbReadOnly";
            this.rbReadOnly.TabStop = true;
            this.rbReadOnly.UseVisualStyleBackColor = true;
            this.rbReadOnly.CheckedChanged += new System.EventHandler(this.OnPolicyChanged);
            // 
            // rbReadWrite
            // 
            resources.ApplyResources(this.rbReadWrite, "rbReadWrite");
            this.rbReadWrite.Name = "rbReadWrite";
            this.rbReadWrite.UseVisualStyleBackColor = true;
            this.rbReadWrite.CheckedChanged += new System.EventHandler(this.OnPolicyChanged);
            // 
            // rbFullControlOnBucket
            // 
            resources.ApplyResources(this.rbFullControlOnBucket, "rbFullControlOnBucket");
            this.rbFullControlOnBucket.Name = "rbFullControlOnBucket";
            this.rbFullControlOnBucket.UseVisualStyleBackColor = true;
            this.rbFullControlOnBucket.CheckedChanged += new System.EventHandler(this.OnPolicyChanged);
            // 
            // rbFullControlOnS3
            // 
            resources.ApplyResources(this.rbFullControlOnS3, "rbFullControlOnS3");
            this.rbFullControlOnS3.Name = "rbFullControlOnS3";
            this.rbFullControlOnS3.UseVisualStyleBackColor = true;
            this.rbFullControlOnS3.CheckedChanged += new System.EventHandler(this.OnPolicyChanged);
            // 
            // rbUserActions
            // 
            resources.ApplyResources(this.rbUserActions, "rbUserActions");
            this.rbUserActions.Name = "rbUserActions";
            this.rbUserActions.UseVisualStyleBackColor = true;
            this.rbUserActions.CheckedChanged += new System.EventHandler(this.OnPolicyChanged);
            // 
            // chkCreateAccessKeys
            // 
            resources.ApplyResources(this.chkCreateAccessKeys, "chkCreateAccessKeys");
            this.chkCreateAccessKeys.Name = "chkCreateAccessKeys";
            this.chkCreateAccessKeys.UseVisualStyleBackColor = true;
            this.chkCreateAccessKeys.CheckedChanged += new System.EventHandler(this.OnPolicyChanged);
            // 
            // chkNewAccessKey
            // 
            resources.ApplyResources(this.chkNewAccessKey, "chkNewAccessKey");
            this.chkNewAccessKey.Enabled = false;
            this.chkNewAccessKey.Name = "chkNewAccessKey";
            this.chkNewAccessKey.UseVisualStyleBackColor = true;
            // 
            // SelectPermissions
            // 
            this.Controls.Add(this.rbReadOnly);
            this.Controls.Add(this.rbReadWrite);
            this.Controls.Add(this.rbFullControlOnBucket);
            this.Controls.Add(this.rbFullControlOnS3);
            this.Controls.Add(this.rbUserActions);
            this.Controls.Add(this.chkCreateAccessKeys);
            this.Controls.Add(this.chkNewAccessKey);
            resources.ApplyResources(this, "$this");
            this.Name = "SelectPermissions";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
