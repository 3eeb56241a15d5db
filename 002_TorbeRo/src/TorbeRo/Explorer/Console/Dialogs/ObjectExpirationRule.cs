using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TorbeRo.Base;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.S3Client.Data;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class ObjectExpirationRule : BaseDialog
    {
        private LifecycleRule m_rule;

        private IContainer components;
        private Label lblPrefix;
        private TextBox txtPrefix;
        private CheckBox chkEnabled;
        private CheckBox chkTransition;
        private ComboBox cmbStorageClass;
        private DayDateControl dayDateTransition;
        private CheckBox chkExpiration;
        private DayDateControl dayDateExpiration;

        public ObjectExpirationRule()
        {
            InitializeComponent();
            foreach (StorageClassType type in new[] { StorageClassType.STANDARD_IA, StorageClassType.INTELLIGENT_TIERING, StorageClassType.ONEZONE_IA, StorageClassType.GLACIER_RETRIEVAL, StorageClassType.ARCHIVE, StorageClassType.DEEP_ARCHIVE })
            {
                cmbStorageClass.Items.Add(new S3StorageClassComboboxItem(type, type == StorageClassType.STANDARD_IA ? Resources.StandardIAHint : null));
            }
            cmbStorageClass.SelectedIndex = 0;
            UpdateControls();
        }

        public BucketNode Bucket
        {
            set
            {
                if (value.GetSettings().CloudType != CloudType.LocalStorage)
                    return;

                chkTransition.Checked = false;
                chkTransition.Visible = cmbStorageClass.Visible = dayDateTransition.Visible = false;
            }
        }

        public LifecycleRule Rule
        {
            get
            {
                var rule = m_rule ?? new LifecycleRule();
                rule.Prefix = txtPrefix.Text.Trim();
                rule.Enabled = chkEnabled.Checked;

                var transitions = (rule.Transition ?? new LifecycleTransition[0]).Skip(1).ToList();
                if (chkTransition.Checked)
                {
                    var storageClass = DisplayTextFormatter.GetStorageClass((StorageClassType)((StorageClassComboboxItem)cmbStorageClass.SelectedItem).StorageClass);
                    transitions.Insert(0, dayDateTransition.UseNumeric ? new LifecycleTransition { Days = dayDateTransition.NumericValue, StorageClass = storageClass } : new LifecycleTransition { Date = dayDateTransition.SelectedDate.Date, StorageClass = storageClass });
                }
                rule.Transition = transitions.Count == 0 ? null : transitions.ToArray();

                rule.Expiration = !chkExpiration.Checked ? null : dayDateExpiration.UseNumeric ? new LifecycleBehaviorBase { Days = dayDateExpiration.NumericValue } : new LifecycleBehaviorBase { Date = dayDateExpiration.SelectedDate.Date };
                return rule;
            }
            set
            {
                m_rule = value;
                txtPrefix.Text = value.Prefix;
                chkEnabled.Checked = value.Enabled;

                LifecycleTransition transition = value.Transition == null ? null : value.Transition.FirstOrDefault();
                chkTransition.Checked = transition != null;
                if (transition != null)
                {
                    cmbStorageClass.SelectedItem = cmbStorageClass.Items.Cast<StorageClassComboboxItem>().FirstOrDefault(item => DisplayTextFormatter.GetStorageClass((StorageClassType)item.StorageClass) == transition.StorageClass) ?? cmbStorageClass.SelectedItem;
                    SetDayDate(dayDateTransition, transition);
                }

                chkExpiration.Checked = value.Expiration != null;
                if (value.Expiration != null)
                    SetDayDate(dayDateExpiration, value.Expiration);
                UpdateControls();
            }
        }

        private static void SetDayDate(DayDateControl control, LifecycleBehaviorBase value)
        {
            control.UseNumeric = value.Days != null;
            if (value.Days != null)
                control.NumericValue = value.Days.Value;
            else if (value.Date != null)
                control.SelectedDate = value.Date.Value;
        }

        private void UpdateControls()
        {
            cmbStorageClass.Enabled = dayDateTransition.Enabled = chkTransition.Checked;
            dayDateExpiration.Enabled = chkExpiration.Checked;
        }

        private void OnCheckedChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        protected override string GetErrorString()
        {
            bool transition = chkTransition.Checked;
            if (transition && !dayDateTransition.UseNumeric && dayDateTransition.SelectedDate.Date <= DateTime.UtcNow.Date)
                return Resources.strTransitionDateIsInPast;

            if (chkExpiration.Checked && !dayDateExpiration.UseNumeric && dayDateExpiration.SelectedDate.Date <= DateTime.UtcNow.Date)
                return Resources.strExpirationDateIsInPast;

            if (transition && chkExpiration.Checked && dayDateTransition.UseNumeric == dayDateExpiration.UseNumeric &&
                (dayDateTransition.UseNumeric ? dayDateTransition.NumericValue >= dayDateExpiration.NumericValue : dayDateTransition.SelectedDate.Date >= dayDateExpiration.SelectedDate.Date))
                return Resources.strArchiveToGlacierMustBeBeforeExpiration;

            return string.Empty;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ObjectExpirationRule));
            this.lblPrefix = new Label();
            this.txtPrefix = new TextBox();
            this.chkEnabled = new CheckBox();
            this.chkTransition = new CheckBox();
            this.cmbStorageClass = new ComboBox();
            this.dayDateTransition = new DayDateControl();
            this.chkExpiration = new CheckBox();
            this.dayDateExpiration = new DayDateControl();
            this.ButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            // 
            // bottomLine
            // 
            resources.ApplyResources(this.bottomLine, "bottomLine");
            // 
            // ButtonsPanel
            // 
            resources.ApplyResources(this.ButtonsPanel, "ButtonsPanel");
            // 
            // lblPrefix
            // 
            resources.ApplyResources(this.lblPrefix, "lblPrefix");
            this.lblPrefix.Name = "lblPrefix";
            // 
            // txtPrefix
            // 
            resources.ApplyResources(this.txtPrefix, "txtPrefix");
            this.txtPrefix.Name = "txtPrefix";
            // 
            // chkEnabled
            // 
            resources.ApplyResources(this.chkEnabled, "chkEnabled");
            this.chkEnabled.Checked = true;
            this.chkEnabled.CheckState = CheckState.Checked;
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.UseVisualStyleBackColor = true;
            // 
            // chkTransition
            // 
            resources.ApplyResources(this.chkTransition, "chkTransition");
            this.chkTransition.Name = "chkTransition";
            this.chkTransition.UseVisualStyleBackColor = true;
            this.chkTransition.CheckedChanged += new EventHandler(this.OnCheckedChanged);
            // 
            // cmbStorageClass
            // 
            resources.ApplyResources(this.cmbStorageClass, "cmbStorageClass");
            this.cmbStorageClass.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbStorageClass.Name = "cmbStorageClass";
            // 
            // dayDateTransition
            // 
            resources.ApplyResources(this.dayDateTransition, "dayDateTransition");
            this.dayDateTransition.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.dayDateTransition.Name = "dayDateTransition";
            // 
            // chkExpiration
            // 
            resources.ApplyResources(this.chkExpiration, "chkExpiration");
            this.chkExpiration.Name = "chkExpiration";
            this.chkExpiration.UseVisualStyleBackColor = true;
            this.chkExpiration.CheckedChanged += new EventHandler(this.OnCheckedChanged);
            // 
            // dayDateExpiration
            // 
            resources.ApplyResources(this.dayDateExpiration, "dayDateExpiration");
            this.dayDateExpiration.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.dayDateExpiration.Name = "dayDateExpiration";
            // 
            // ObjectExpirationRule
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblPrefix);
            this.Controls.Add(this.txtPrefix);
            this.Controls.Add(this.chkEnabled);
            this.Controls.Add(this.chkTransition);
            this.Controls.Add(this.cmbStorageClass);
            this.Controls.Add(this.dayDateTransition);
            this.Controls.Add(this.chkExpiration);
            this.Controls.Add(this.dayDateExpiration);
            this.Name = "ObjectExpirationRule";
            this.ButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
