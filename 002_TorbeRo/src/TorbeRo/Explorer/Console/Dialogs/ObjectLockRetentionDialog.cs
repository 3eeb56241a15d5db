/*
 * Shows a dialog for choosing an object-lock retention mode and a retain-until date, optionally
 * with the existing lock's mode and date above. The constructor builds the controls, sets the date
 * to one month ahead and fills the existing-lock labels. Callers read the choice through
 * GetLockMode and GetRetainUntil. GetErrorString rejects any date not in the future.
 */
using TorbeRo.Client.IO;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Dialogs;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class ObjectLockRetentionDialog : BaseDialog
    {
        private IContainer components;

        private TableLayoutPanel tableLayoutPanel1;

        private TableLayoutPanel tableLayoutPanel2;

        private Label label4;

        private RadioButton rbComplianceMode;

        private RadioButton rbGovernanceMode;

        private Label label5;

        private Label label6;

        private TorbeRo.Shared.Controls.WarningPrompt promptWarning;

        private TableLayoutPanel tableLayoutPanel3;

        private Label label7;

        private Label label14;

        private DateTimePicker dpRetainUntilDate;

        private TableLayoutPanel OriginalLock;

        private Label label1;

        private Label label2;

        private Label label3;

        private Label label19;

        /// <summary>
        /// When allowShorten is false, the existing-lock panel is hidden and the form shrinks by
        /// that panel's height. A null retention fills both labels with the not-applied text
        /// instead.
        /// </summary>
        public ObjectLockRetentionDialog(ObjectLockRetention objectLockRetention, bool allowShorten = false)
        {
            InitializeComponent();
            dpRetainUntilDate.Value = DateTime.Now.Date.AddMonths(1);
            if (!allowShorten)
            {
                OriginalLock.Visible = false;
                base.Size = new System.Drawing.Size(base.Size.Width, base.Size.Height - OriginalLock.Height);
                Invalidate();
            }
            if (objectLockRetention != null)
            {
                label2.Text = string.Format(TorbeRo.Explorer.Console.Properties.Resources.strRetentionModeWithPlaceholder, objectLockRetention.Mode);
                label3.Text = string.Format(TorbeRo.Explorer.Console.Properties.Resources.strRetainUntilDateWithPlaceholder, objectLockRetention.RetainUntilDate);
                // An existing Compliance lock that may be shortened disables the Governance
                // option, so only Compliance can be chosen.
                if (objectLockRetention.Mode == FileLockMode.Compliance && allowShorten)
                {
                    rbGovernanceMode.Enabled = false;
                }

                // Only a still-future existing date replaces the one-month default. A date already
                // past keeps the default.
                if (objectLockRetention.RetainUntilDate > DateTime.UtcNow)
                {
                    dpRetainUntilDate.Value = objectLockRetention.RetainUntilDate.Date;
                }

                // Returning here skips the not-applied labels below.
                return;
            }

            label2.Text = string.Format(TorbeRo.Explorer.Console.Properties.Resources.strRetentionModeWithPlaceholder, TorbeRo.Explorer.Console.Properties.Resources.strObjectLockIsNotApplied);
            label3.Text = string.Format(TorbeRo.Explorer.Console.Properties.Resources.strRetainUntilDateWithPlaceholder, TorbeRo.Explorer.Console.Properties.Resources.strObjectLockIsNotApplied);
        }
        
        public FileLockMode GetLockMode()
        {
            // Governance is returned whenever Compliance is unchecked. Compliance starts checked.
            return rbComplianceMode.Checked ? FileLockMode.Compliance : FileLockMode.Governance;
        }

        public DateTime GetRetainUntil()
        {
            DateTime retVal;
            // A Local or Unspecified picker value becomes midnight of the same calendar day marked
            // as UTC, without any time-zone conversion. A value already of UTC kind keeps its kind
            // and is only truncated to its date.
            if (dpRetainUntilDate.Value.Kind == DateTimeKind.Unspecified ||
                dpRetainUntilDate.Value.Kind == DateTimeKind.Local)
            {
                retVal = new DateTime(dpRetainUntilDate.Value.Year,
                    dpRetainUntilDate.Value.Month,
                    dpRetainUntilDate.Value.Day, 0, 0, 0, DateTimeKind.Utc);
            }
            else
            {
                retVal = dpRetainUntilDate.Value.Date;
            }

            return retVal;
        }

        protected override string GetErrorString()
        {
            // The result is midnight of the chosen day, so picking today always fails this check
            // and the earliest accepted date is tomorrow.
            return GetRetainUntil() <= DateTime.Now ? TorbeRo.Explorer.Console.Properties.Resources.strTheRetainUntilDateMustBeInTheFuture : string.Empty;
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TorbeRo.Explorer.Console.Dialogs.ObjectLockRetentionDialog));
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            OriginalLock = new System.Windows.Forms.TableLayoutPanel();
            label3 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            rbComplianceMode = new System.Windows.Forms.RadioButton();
            label5 = new System.Windows.Forms.Label();
            this.rbGovernanceMode = new System.Windows.Forms.RadioButton();
            label6 = new System.Windows.Forms.Label();
            promptWarning = new TorbeRo.Shared.Controls.WarningPrompt();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            label7 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            dpRetainUntilDate = new System.Windows.Forms.DateTimePicker();
            ButtonsPanel.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            OriginalLock.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            SuspendLayout();
            resources.ApplyResources(btnCancel, "btnCancel");
            resources.ApplyResources(btnOK, "btnOK");
            resources.ApplyResources(bottomLine, "bottomLine");
            resources.ApplyResources(ButtonsPanel, "ButtonsPanel");
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(OriginalLock, 0, 0);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 1);
            tableLayoutPanel1.Controls.Add(promptWarning, 0, 2);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel3, 0, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            resources.ApplyResources(OriginalLock, "OriginalLock");
            OriginalLock.Controls.Add(label19, 0, 3);
            OriginalLock.Controls.Add(label1, 0, 0);
            OriginalLock.Controls.Add(label2, 0, 1);
            OriginalLock.Controls.Add(label3, 0, 2);
            OriginalLock.Name = "OriginalLock";
            resources.ApplyResources(label19, "label19");
            label19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label19.Name = "label19";
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            resources.ApplyResources(label2, "label2");
            label2.ForeColor = System.Drawing.SystemColors.ControlText;
            label2.Name = "label2";
            resources.ApplyResources(label3, "label3");
            label3.ForeColor = System.Drawing.SystemColors.ControlText;
            label3.Name = "label3";
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.Controls.Add(this.label4, 0, 0);
            tableLayoutPanel2.Controls.Add(rbComplianceMode, 0, 1);
            tableLayoutPanel2.Controls.Add(label5, 0, 2);
            tableLayoutPanel2.Controls.Add(this.rbGovernanceMode, 0, 3);
            tableLayoutPanel2.Controls.Add(label6, 0, 4);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            resources.ApplyResources(rbComplianceMode, "rbComplianceMode");
            rbComplianceMode.Checked = true;
            rbComplianceMode.Name = "rbComplianceMode";
            rbComplianceMode.TabStop = true;
            rbComplianceMode.UseVisualStyleBackColor = true;
            resources.ApplyResources(label5, "label5");
            label5.ForeColor = System.Drawing.SystemColors.ControlText;
            label5.Name = "label5";
            resources.ApplyResources(this.rbGovernanceMode, "rbGovernanceMode");
            this.rbGovernanceMode.Name = "rbGovernanceMode";
            this.rbGovernanceMode.TabStop = true;
            this.rbGovernanceMode.UseVisualStyleBackColor = true;
            resources.ApplyResources(label6, "label6");
            label6.ForeColor = System.Drawing.SystemColors.ControlText;
            label6.Name = "label6";
            resources.ApplyResources(promptWarning, "promptWarning");
            promptWarning.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            promptWarning.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            promptWarning.Image = TorbeRo.Explorer.Console.Properties.Resources.warning32;
            promptWarning.Name = "promptWarning";
            promptWarning.TabStop = false;
            resources.ApplyResources(tableLayoutPanel3, "tableLayoutPanel3");
            tableLayoutPanel3.Controls.Add(label7, 0, 0);
            tableLayoutPanel3.Controls.Add(label14, 0, 1);
            tableLayoutPanel3.Controls.Add(dpRetainUntilDate, 1, 0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            resources.ApplyResources(label14, "label14");
            tableLayoutPanel3.SetColumnSpan(label14, 2);
            label14.ForeColor = System.Drawing.SystemColors.ControlText;
            label14.Name = "label14";
            resources.ApplyResources(dpRetainUntilDate, "dpRetainUntilDate");
            dpRetainUntilDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dpRetainUntilDate.Name = "dpRetainUntilDate";
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(tableLayoutPanel1);
            base.Name = "ObjectLockDialog";
            base.Controls.SetChildIndex(ButtonsPanel, 0);
            base.Controls.SetChildIndex(tableLayoutPanel1, 0);
            ButtonsPanel.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            OriginalLock.ResumeLayout(false);
            OriginalLock.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
