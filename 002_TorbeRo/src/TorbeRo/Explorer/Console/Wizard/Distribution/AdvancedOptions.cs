/*
 * Wizard step that collects the distribution-wide options: the enabled flag, a comment, HTTPS-only
 * requests, a default root object and a minimum TTL. It also renders these options as summary
 * text. The wizard pushes UseCnames and DeliveryMethod in through write-only setters.
 * DeliveryMethod decides which controls are visible, and UseCnames combined with the HTTPS
 * checkbox decides whether the warning labels show. SummaryText reads the values back from the
 * controls, and adds the HTTPS, root object and TTL lines only in ListViewMode.None.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Wizard.Base;

namespace TorbeRo.Explorer.Console.Wizard.Distribution
{
    /// <summary>
    /// Step with advanced options
    /// </summary>
    [System.Reflection.Obfuscation]
    public class AdvancedOptions : WizardStep
    {
        /// <summary>
        /// Last value pushed through UseCnames; it is read only by ChangeWarningVisible.
        /// </summary>
        private bool m_useCnames;
        /// <summary>
        /// Last mode pushed through DeliveryMethod. It starts at the enum's zero value, and
        /// assigning a value equal to the stored one is ignored, so the designer visibility stays
        /// until a different mode arrives.
        /// </summary>
        private ListViewMode m_type;
        private System.ComponentModel.IContainer components;
        protected TextBox txtDefaultRootObject;
        protected Label lblDefaultRootObject;
        protected Label lblWarningText;
        protected Label lblWarning;
        protected LinkLabel lnkCloudFrontPricing;
        protected Label lblNote;
        protected CheckBox chkOnlyHTTPS;
        protected Label lblEnableDescription;
        protected CheckBox cbxEnable;
        protected TextBox txtComment;
        protected Label lblComment;
        protected TorbeRo.Explorer.Console.Controls.Options.TTLOptions ttlOptions;

        public AdvancedOptions()
        {
            InitializeComponent();
        }

        public bool UseCnames
        {
            set
            {
                m_useCnames = value;
                // Refreshes the warning at once, because the HTTPS checkbox may already be checked
                // when CNAME use changes.
                ChangeWarningVisible();
            }
        }

        public ListViewMode DeliveryMethod
        {
            set
            {
                // Skipping an unchanged mode avoids rerunning the visibility changes and the HTTPS
                // reset below.
                if (m_type != value)
                {
                    m_type = value;
                    bool isWeb = (value == ListViewMode.None);
                    chkOnlyHTTPS.Visible = isWeb;
                    lblNote.Visible = lnkCloudFrontPricing.Visible = isWeb;
                    lblDefaultRootObject.Visible = txtDefaultRootObject.Visible = isWeb;
                    ttlOptions.Visible = isWeb;
                    
                    // if moved from web to any other
                    if (chkOnlyHTTPS.Checked && !isWeb)
                    {
                        // Clearing the box raises CheckedChanged, which hides the HTTPS warning.
                        // It also makes OnlyHttpsRequests read false outside None mode.
                        chkOnlyHTTPS.Checked = false;
                    }

                    // Ascending brings back only the default root object field. Switching from
                    // None to Ascending hides the HTTPS box, note, link and TTL options but keeps
                    // the root object textbox.
                    if (value == ListViewMode.Ascending)
                    {
                        lblDefaultRootObject.Visible = txtDefaultRootObject.Visible = true;
                    }
                }
            }
        }
        
        public bool Enable
        {
            get { return cbxEnable.Checked; }
            set { cbxEnable.Checked = value; }
        }
        
        public bool OnlyHttpsRequests
        {
            get { return chkOnlyHTTPS.Checked; }
        }
        
        public string Comment
        {
            // Trimmed, so a comment made only of spaces counts as empty and is left out of
            // SummaryText.
            get { return txtComment.Text.Trim(); }
            set { txtComment.Text = (value ?? string.Empty); }
        }
        
        public string DefaultRoot
        {
            get { return txtDefaultRootObject.Text.Trim(); }
            set { txtDefaultRootObject.Text = (value ?? string.Empty); }
        }

        public long MinTTL
        {
            // Read straight from the TTL control; the getter does not check the delivery mode.
            get { return ttlOptions.MinTTL; }
        }

        private void ChangeWarningVisible()
        {
            // Both conditions are needed. With HTTPS-only checked and UseCnames false, the warning
            // stays hidden.
            lblWarning.Visible = lblWarningText.Visible =
                (chkOnlyHTTPS.Checked && m_useCnames);
        }

        private void chkOnlyHTTPS_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the warning in step both for user clicks and for the programmatic uncheck in
            // DeliveryMethod.
            ChangeWarningVisible();
        }

        private void lnkCloudFrontPricing_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start can throw when no handler opens the link; the exception is logged so
            // it does not escape the click event.
            try
            {
                System.Diagnostics.Process.Start("http://aws.amazon.com/cloudfront/#pricing");
            }
            catch (Exception ex)
            {
                ErrorLogger.Error("lnkCloudFrontPricing_LinkClicked", ex);
            }
        }

        public override string SummaryText
        {
            get
            {
                // The enabled line is always first; every later part is appended after a newline.
                string summaryText = string.Format(Properties.Resources.strMiscSummaryEnableDistribution, this.Enable ? Properties.Resources.strTrue : Properties.Resources.strFalse);

                if (!string.IsNullOrEmpty(this.Comment))
                {
                    summaryText += Environment.NewLine + string.Format(Properties.Resources.strMiscSummaryComment, this.Comment);
                }

                // HTTPS, root object and TTL lines appear only for None. In Ascending mode the
                // root object field is visible but is not summarized.
                if (m_type == ListViewMode.None)
                {
                    summaryText += Environment.NewLine + string.Format(Properties.Resources.strMiscSummaryHttps, this.OnlyHttpsRequests ? Properties.Resources.strTrue : Properties.Resources.strFalse);

                    if (!string.IsNullOrEmpty(this.DefaultRoot))
                    {
                        summaryText += Environment.NewLine + string.Format(Properties.Resources.strMiscSummaryDefaultRoot, this.DefaultRoot);
                    }

                    summaryText += Environment.NewLine + ttlOptions.Description;
                }

                return summaryText;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: each control takes its localized settings from resources by name, the
        /// link and HTTPS handlers are wired here, and the TTL control starts with MinTTL 0.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof (AdvancedOptions));
            this.txtDefaultRootObject = new TextBox();
            this.lblDefaultRootObject = new Label();
            this.lblWarningText = new Label();
            this.lblWarning = new Label();
            this.lnkCloudFrontPricing = new LinkLabel();
            this.lblNote = new Label();
            this.chkOnlyHTTPS = new CheckBox();
            this.lblEnableDescription = new Label();
            this.cbxEnable = new CheckBox();
            this.txtComment = new TextBox();
            this.lblComment = new Label();
            ttlOptions = new TorbeRo.Explorer.Console.Controls.Options.TTLOptions();
            this.SuspendLayout();
            // 
            // txtDefaultRootObject
            // 
            resources.ApplyResources(this.txtDefaultRootObject, "txtDefaultRootObject");
            this.txtDefaultRootObject.Name = "txtDefaultRootObject";
            // 
            // lblDefaultRootObject
            // 
            resources.ApplyResources(this.lblDefaultRootObject, "lblDefaultRootObject");
            this.lblDefaultRootObject.Name = "lblDefaultRootObject";
            // 
            // lblWarningText
            // 
            resources.ApplyResources(this.lblWarningText, "lblWarningText");
            this.lblWarningText.Name = "lblWarningText";
            // 
            // lblWarning
            // 
            resources.ApplyResources(this.lblWarning, "lblWarning");
            this.lblWarning.Name = "lblWarning";
            // 
            // lnkCloudFrontPricing
            // 
            resources.ApplyResources(this.lnkCloudFrontPricing, "lnkCloudFrontPricing");
            this.lnkCloudFrontPricing.Name = "lnkCloudFrontPricing";
            this.lnkCloudFrontPricing.TabStop = true;
            this.lnkCloudFrontPricing.UseCompatibleTextRendering = true;
            this.lnkCloudFrontPricing.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkCloudFrontPricing_LinkClicked);
            // 
            // lblNote
            // 
            resources.ApplyResources(this.lblNote, "lblNote");
            this.lblNote.Name = "lblNote";
            // 
            // chkOnlyHTTPS
            // 
            resources.ApplyResources(this.chkOnlyHTTPS, "chkOnlyHTTPS");
            this.chkOnlyHTTPS.Name = "chkOnlyHTTPS";
            this.chkOnlyHTTPS.UseVisualStyleBackColor = true;
            this.chkOnlyHTTPS.CheckedChanged += new EventHandler(this.chkOnlyHTTPS_CheckedChanged);
            // 
            // lblEnableDescription
            // 
            resources.ApplyResources(this.lblEnableDescription, "lblEnableDescription");
            this.lblEnableDescription.Name = "lblEnableDescription";
            // 
            // cbxEnable
            // 
            resources.ApplyResources(this.cbxEnable, "cbxEnable");
            this.cbxEnable.Name = "cbxEnable";
            this.cbxEnable.UseVisualStyleBackColor = true;
            // 
            // txtComment
            // 
            resources.ApplyResources(this.txtComment, "txtComment");
            this.txtComment.Name = "txtComment";
            // 
            // lblComment
            // 
            resources.ApplyResources(this.lblComment, "lblComment");
            this.lblComment.Name = "lblComment";
            // 
            // ttlOptions
            // 
            resources.ApplyResources(ttlOptions, "ttlOptions");
            ttlOptions.MinimumSize = new System.Drawing.Size(261, 21);
            ttlOptions.MinTTL = 0L;
            ttlOptions.Name = "ttlOptions";
            // 
            // AdvancedOptions
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(ttlOptions);
            this.Controls.Add(this.txtDefaultRootObject);
            this.Controls.Add(this.lblDefaultRootObject);
            this.Controls.Add(this.lblWarningText);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.lnkCloudFrontPricing);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.chkOnlyHTTPS);
            this.Controls.Add(this.lblEnableDescription);
            this.Controls.Add(this.cbxEnable);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.lblComment);
            resources.ApplyResources(this, "$this");
            this.Name = "AdvancedOptions";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
