/*
 * Shows one distribution's details in read-only, borderless text boxes. Assigning Distribution
 * first puts a loading message in every box. If the value is not null, the setter then copies the
 * id, time, enabled text, status, domain, config fields, CNAMEs, origin and origin access identity
 * into the boxes. InitializeComponent builds the boxes and applies localized layout from the
 * resource manager using StringTable keys. It must run before Distribution is set, because the
 * setter writes to those boxes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Localization;

namespace TorbeRo.Explorer.Console.CloudFront
{
    public class DistributionViewer : UserControl
    {
        private IContainer components;

        private Label m_lblDistID;
        private Label m_lbLastModified;
        private Label m_lblEnabled;
        private Label m_lblStatus;
        private Label m_lblDomainName;
        private Label m_lblComment;
        private Label m_lblCallerRef;
        private Label m_lblLoggingBucket;
        private Label m_lblLoggingPrefix;
        private Label m_lblCname;
        private Label m_lblOrigin;
        private Label m_lblOriginAccessIdentity;
        private Label m_lblTTL;

        private TextBox m_txtCallerRef;
        private TextBox m_txtCname;
        private TextBox m_txtDistID;
        private TextBox m_txtLastModified;
        private TextBox m_txtEnabled;
        private TextBox m_txtStatus;
        private TextBox m_txtDomainName;
        private TextBox m_txtLoggingBucket;
        private TextBox m_txtLoggingPrefix;
        private TextBox m_txtComment;
        private TextBox m_OriginTxtBox;
        private TextBox m_txtOriginAccessIdentity;
        private TextBox m_txtTTL;

        public DistributionViewer()
        {
            // Creates the text boxes that RenderStatus and the Distribution setter write to.
            InitializeComponent();
        }

        private CustomOriginInfo m_Distribution;

        public CustomOriginInfo Distribution
        {
            get
            {
                return m_Distribution;
            }
            set
            {
                // This runs before the null check, so assigning null leaves every box showing the
                // loading message.
                RenderStatus(StringTable.LoadingMessage());
                m_Distribution = value;
                // fill summary info
                if (m_Distribution == null) 
                    return;

                m_txtDistID.Text = m_Distribution.Id;
                m_txtLastModified.Text = m_Distribution.LastModifiedTime.ToString();
                m_txtEnabled.Text = DisplayTextFormatter.GetEnabledText(m_Distribution.DistributionConfig.Enabled);
                m_txtStatus.Text = m_Distribution.Status.ToString();
                m_txtDomainName.Text = m_Distribution.DomainName;
                m_txtComment.Text = m_Distribution.DistributionConfig.Comment;
                m_txtCallerRef.Text = m_Distribution.DistributionConfig.CallerReference;
                m_txtLoggingBucket.Text = m_Distribution.DistributionConfig.Logging.Bucket;
                m_txtLoggingPrefix.Text = m_Distribution.DistributionConfig.Logging.Prefix;

                // Cleared because RenderStatus put the loading message here, and the CNAME loop
                // below appends to it.
                m_txtCname.Text = string.Empty;
                // TTL is filled only for non-custom distributions, whose config is cast to
                // DistributionConfigDetails; for a CustomDistribution the TTL box keeps the
                // loading message.
                if (!(m_Distribution is CustomDistribution))
                {
                    m_txtTTL.Text = TorbeRo.Explorer.Console.Controls.Options.TTLOptions.TTLToString(((DistributionConfigDetails)m_Distribution.DistributionConfig).CacheBehavior);
                }

                // Every CNAME, the last included, is followed by the separator. For example, "a"
                // and "b" give "a" + sep + "b" + sep.
                foreach (string cname in m_Distribution.DistributionConfig.CNames)
                {
                    m_txtCname.Text += cname + StringTable.CnameSeparator();
                }

                DistributionConfig config = m_Distribution.DistributionConfig;
                m_OriginTxtBox.Text = config.Origin.DomainName;
                // Without an identity, this box keeps the loading message.
                if (config.OriginAccessIdentity != null)
                {
                    m_txtOriginAccessIdentity.Text = config.OriginAccessIdentity.Id;
                }
            }
        }

        /// <summary>
        /// Writes the same text into all thirteen value boxes, the TTL and identity boxes included,
        /// which the setter may leave untouched.
        /// </summary>
        private void RenderStatus(string message)
        {
            m_txtDistID.Text = message;
            m_txtLastModified.Text = message;
            m_txtEnabled.Text = message;
            m_txtStatus.Text = message;
            m_txtDomainName.Text = message;
            m_txtComment.Text = message;
            m_txtCallerRef.Text = message;
            m_txtLoggingBucket.Text = message;
            m_txtLoggingPrefix.Text = message;
            m_txtCname.Text = message;
            m_OriginTxtBox.Text = message;
            m_txtOriginAccessIdentity.Text = message;
            m_txtTTL.Text = message;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit dispose, then lets
            // the base class free the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every label and text box and applies each one's localized resources under its
        /// StringTable name. It makes all text boxes read-only and borderless. The controls are
        /// added between SuspendLayout and ResumeLayout, so layout is performed once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DistributionViewer));
            this.m_lblDistID = new Label();
            this.m_lbLastModified = new Label();
            this.m_lblEnabled = new Label();
            this.m_lblStatus = new Label();
            this.m_lblDomainName = new Label();
            this.m_lblComment = new Label();
            this.m_lblCallerRef = new Label();
            this.m_lblLoggingBucket = new Label();
            this.m_lblLoggingPrefix = new Label();
            this.m_txtCallerRef = new TextBox();
            this.m_txtCname = new TextBox();
            this.m_lblCname = new Label();
            this.m_lblOrigin = new Label();
            this.m_lblOriginAccessIdentity = new Label();
            this.m_txtDistID = new TextBox();
            this.m_txtLastModified = new TextBox();
            this.m_txtEnabled = new TextBox();
            this.m_txtStatus = new TextBox();
            this.m_txtDomainName = new TextBox();
            this.m_txtLoggingBucket = new TextBox();
            this.m_txtLoggingPrefix = new TextBox();
            this.m_txtComment = new TextBox();
            this.m_OriginTxtBox = new TextBox();
            this.m_txtOriginAccessIdentity = new TextBox();
            this.m_txtTTL = new TextBox();
            this.m_lblTTL = new Label();
            this.SuspendLayout();
            // 
            // m_lblDistID
            // 
            resources.ApplyResources(this.m_lblDistID, StringTable.DistIdLabelName());
            this.m_lblDistID.Name = StringTable.DistIdLabelName();
            // 
            // m_lbLastModified
            // 
            resources.ApplyResources(this.m_lbLastModified, StringTable.LastModifiedLabelName());
            this.m_lbLastModified.Name = StringTable.LastModifiedLabelName();
            // 
            // m_lblEnabled
            // 
            resources.ApplyResources(this.m_lblEnabled, StringTable.EnabledLabelName());
            this.m_lblEnabled.Name = StringTable.EnabledLabelName();
            // 
            // m_lblStatus
            // 
            resources.ApplyResources(this.m_lblStatus, StringTable.StatusLabelName());
            this.m_lblStatus.Name = StringTable.StatusLabelName();
            // 
            // m_lblDomainName
            // 
            resources.ApplyResources(this.m_lblDomainName, StringTable.DomainNameLabelName());
            this.m_lblDomainName.Name = StringTable.DomainNameLabelName();
            // 
            // m_lblComment
            // 
            resources.ApplyResources(this.m_lblComment, StringTable.CommentLabelName());
            this.m_lblComment.Name = StringTable.CommentLabelName();
            // 
            // m_lblCallerRef
            // 
            resources.ApplyResources(this.m_lblCallerRef, StringTable.CallerRefLabelName());
            this.m_lblCallerRef.Name = StringTable.CallerRefLabelName();
            // 
            // m_lblLoggingBucket
            // 
            resources.ApplyResources(this.m_lblLoggingBucket, StringTable.LoggingBucketLabelName());
            this.m_lblLoggingBucket.Name = StringTable.LoggingBucketLabelName();
            // 
            // m_lblLoggingPrefix
            // 
            resources.ApplyResources(this.m_lblLoggingPrefix, StringTable.CachedString2());
            this.m_lblLoggingPrefix.Name = StringTable.CachedString2();
            // 
            // m_txtCallerRef
            // 
            resources.ApplyResources(this.m_txtCallerRef, StringTable.CallerRefTextBoxName());
            this.m_txtCallerRef.BorderStyle = BorderStyle.None;
            this.m_txtCallerRef.Name = StringTable.CallerRefTextBoxName();
            this.m_txtCallerRef.ReadOnly = true;
            // 
            // m_txtCname
            // 
            resources.ApplyResources(this.m_txtCname, StringTable.CnameTextBoxName());
            this.m_txtCname.BorderStyle = BorderStyle.None;
            this.m_txtCname.Name = StringTable.CnameTextBoxName();
            this.m_txtCname.ReadOnly = true;
            // 
            // m_lblCname
            // 
            resources.ApplyResources(this.m_lblCname, StringTable.CnameLabelName());
            this.m_lblCname.Name = StringTable.CnameLabelName();
            // 
            // m_lblOrigin
            // 
            resources.ApplyResources(this.m_lblOrigin, StringTable.OriginLabelName());
            this.m_lblOrigin.Name = StringTable.OriginLabelName();
            // 
            // m_lblOriginAccessIdentity
            // 
            resources.ApplyResources(this.m_lblOriginAccessIdentity, StringTable.OriginAccessIdentityLabelName());
            this.m_lblOriginAccessIdentity.Name = StringTable.OriginAccessIdentityLabelName();
            // 
            // m_txtDistID
            // 
            this.m_txtDistID.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.m_txtDistID, StringTable.DistIdTextBoxName());
            this.m_txtDistID.Name = StringTable.DistIdTextBoxName();
            this.m_txtDistID.ReadOnly = true;
            // 
            // m_txtLastModified
            // 
            this.m_txtLastModified.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.m_txtLastModified, StringTable.GetString495());
            this.m_txtLastModified.Name = StringTable.GetString495();
            this.m_txtLastModified.ReadOnly = true;
            // 
            // m_txtEnabled
            // 
            this.m_txtEnabled.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.m_txtEnabled, StringTable.EnabledTextBoxName());
            this.m_txtEnabled.Name = StringTable.EnabledTextBoxName();
            this.m_txtEnabled.ReadOnly = true;
            // 
            // m_txtStatus
            // 
            this.m_txtStatus.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.m_txtStatus, StringTable.StatusTextBoxName());
            this.m_txtStatus.Name = StringTable.StatusTextBoxName();
            this.m_txtStatus.ReadOnly = true;
            // 
            // m_txtDomainName
            // 
            this.m_txtDomainName.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.m_txtDomainName, StringTable.DomainNameTextBoxName());
            this.m_txtDomainName.Name = StringTable.DomainNameTextBoxName();
            this.m_txtDomainName.ReadOnly = true;
            // 
            // m_txtLoggingBucket
            // 
            this.m_txtLoggingBucket.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.m_txtLoggingBucket, StringTable.LoggingBucketTextBoxName());
            this.m_txtLoggingBucket.Name = StringTable.LoggingBucketTextBoxName();
            this.m_txtLoggingBucket.ReadOnly = true;
            // 
            // m_txtLoggingPrefix
            // 
            this.m_txtLoggingPrefix.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.m_txtLoggingPrefix, StringTable.GetString552());
            this.m_txtLoggingPrefix.Name = StringTable.GetString552();
            this.m_txtLoggingPrefix.ReadOnly = true;
            // 
            // m_txtComment
            // 
            this.m_txtComment.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.m_txtComment, StringTable.CommentTextBoxName());
            this.m_txtComment.Name = StringTable.CommentTextBoxName();
            this.m_txtComment.ReadOnly = true;
            // 
            // m_OriginTxtBox
            // 
            this.m_OriginTxtBox.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.m_OriginTxtBox, StringTable.OriginTextBoxName());
            this.m_OriginTxtBox.Name = StringTable.OriginTextBoxName();
            this.m_OriginTxtBox.ReadOnly = true;
            // 
            // m_txtOriginAccessIdentity
            // 
            this.m_txtOriginAccessIdentity.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.m_txtOriginAccessIdentity, StringTable.OriginAccessIdentityTextBoxName());
            this.m_txtOriginAccessIdentity.Name = StringTable.OriginAccessIdentityTextBoxName();
            this.m_txtOriginAccessIdentity.ReadOnly = true;
            // 
            // m_txtTTL
            // 
            this.m_txtTTL.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.m_txtTTL, StringTable.TtlTextBoxName());
            this.m_txtTTL.Name = StringTable.TtlTextBoxName();
            this.m_txtTTL.ReadOnly = true;
            // 
            // m_lblTTL
            // 
            resources.ApplyResources(this.m_lblTTL, StringTable.TtlLabelName());
            this.m_lblTTL.Name = StringTable.TtlLabelName();
            // 
            // DistributionViewer
            // 
            resources.ApplyResources(this, StringTable.CachedString6());
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_txtTTL);
            this.Controls.Add(this.m_lblTTL);
            this.Controls.Add(this.m_txtOriginAccessIdentity);
            this.Controls.Add(this.m_OriginTxtBox);
            this.Controls.Add(this.m_txtComment);
            this.Controls.Add(this.m_txtLoggingPrefix);
            this.Controls.Add(this.m_txtLoggingBucket);
            this.Controls.Add(this.m_txtDomainName);
            this.Controls.Add(this.m_txtStatus);
            this.Controls.Add(this.m_txtEnabled);
            this.Controls.Add(this.m_txtLastModified);
            this.Controls.Add(this.m_txtDistID);
            this.Controls.Add(this.m_lblOrigin);
            this.Controls.Add(this.m_lblOriginAccessIdentity);
            this.Controls.Add(this.m_txtCname);
            this.Controls.Add(this.m_lblCname);
            this.Controls.Add(this.m_txtCallerRef);
            this.Controls.Add(this.m_lblLoggingPrefix);
            this.Controls.Add(this.m_lblLoggingBucket);
            this.Controls.Add(this.m_lblCallerRef);
            this.Controls.Add(this.m_lblComment);
            this.Controls.Add(this.m_lblDomainName);
            this.Controls.Add(this.m_lblStatus);
            this.Controls.Add(this.m_lblEnabled);
            this.Controls.Add(this.m_lbLastModified);
            this.Controls.Add(this.m_lblDistID);
            this.Name = StringTable.DistributionViewerName();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
