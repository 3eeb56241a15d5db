/*
 * Creates or edits one upload rule for a cloud account: compression, encryption or HTTP headers.
 * BindAccount must be assigned first, because it fills the type combo box, trims the layout for
 * the account's cloud type and attaches the type handler. Only then can Rules load an existing
 * rule into the controls and lock its type. OnOK checks the fields of the chosen type, creates the
 * rule object if none was loaded, and writes the settings, account name, bucket filter and file
 * filter into it. Header edits go through a nested HttpHeadersDialog and are held in
 * m_httpHeaderRules until OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using TorbeRo.Base;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Client.Options.UploadRules;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Explorer.Console.Dialogs;
using TorbeRo.Explorer.Console.Properties;
using S3 = TorbeRo.S3Client.S3;
using TorbeRo.Shared.Controls;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.UploadRules
{
    /// <summary>
    /// Add new/Edit existing Local to Cloud Upload Rule
    /// </summary>
    public class RuleDialog : BaseDialog
    {
        /// <summary>
        /// Working copy of the headers and keep mode behind the headers panel. It is filled from an
        /// edited rule or from HttpHeadersDialog, and only OnOK copies it into the rule.
        /// </summary>
        private readonly HttpHeadersRules m_httpHeaderRules = new HttpHeadersRules(KeepHeadersType.Any);

        #region S3 Customization

        /// <summary>
        /// Null for a new rule; in that case OnOK creates an object of the selected type, which the
        /// caller then reads back through Rules.
        /// </summary>
        private BaseRules m_rule;
        private CloudAccount m_account;
        /// <summary>
        /// True only while the Rules setter selects the combo item, so the SelectedIndexChanged
        /// this raises does not open the headers dialog before the rule's headers are copied in.
        /// </summary>
        private bool m_inEditMode;
        private Label lbType;
        private ComboBox cmbType;
        private TargetControl tcTarget;
        private FilterForSync filterForSync;
        private Label lbType_NoCl;
        private Label label3;
        protected Label upperLine;
        protected Label lowerLine;
        private Label lbIncludeFiles;
        private Panel pnHeaders;
        private LinkLabel linkConfigureHeaders;
        private SplitContainer splitContainer1;
        private TorbeRo.Explorer.Console.Controls.EncryptionControl encryptionControl1;
        private SSEOptions m_sseOptions;
        private CheckBox m_ckUseServerSideEncryption;

        [Browsable(false)]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Localizable(false)]
        public BucketFilter SelectedBucketFilter
        {
            get { return tcTarget.BucketFilter; }
            // Assigning a filter rechecks the OK button, because tcTarget.HasRules decides its
            // state.
            set
            {
                tcTarget.BucketFilter = value;
                EnableOK();
            }
        }

        [BindableAttribute(false)]
        [DescriptionAttribute("Rule")]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Localizable(false)]
        public BaseRules Rules
        {
            get { return m_rule; }
            set
            {
                m_rule = value;
                m_inEditMode = true;

                // Each branch selects the matching combo item by comparing RuleType through
                // ActionItem.Match. The cast needs the DataSource list that BindAccount sets, and
                // the S3 checks below need m_account from it too.
                if (m_rule is CompressionRules)
                    cmbType.SelectedItem = ((List<ActionItem>)cmbType.DataSource).Find(new ActionItem(RuleType.Compression).Match);
                else if (m_rule is EncryptionRules)
                {
                    cmbType.SelectedItem = ((List<ActionItem>)cmbType.DataSource).Find(new ActionItem(RuleType.Encryption).Match);
                    // The checkbox and SSE options live in the panel that is shown only for S3
                    // accounts.
                    if (m_account.GetSettings().CloudType == CloudType.S3)
                    {
                        m_ckUseServerSideEncryption.Checked = ((EncryptionRules)m_rule).EncryptionRuleSettings.UseEncryption;
                        if (ProviderRegistry.GetProviderGroup(m_account.GetSettings().CloudType) == ViewState.Hidden)
                        {
                            // A true legacy flag maps to AES256. Otherwise SSEType holds an enum
                            // name written by OnOK: "AwsKms" parses back to
                            // ServerSideEncryption.AwsKms, and an empty value stays None.
                            if (((EncryptionRules) m_rule).EncryptionRuleSettings.UseServerSideEncryption)
                            {
                                m_sseOptions.Encryption = S3.ServerSideEncryption.AES256;
                            }
                            else
                            {
                                S3.ServerSideEncryption sseType = S3.ServerSideEncryption.None;
                                if (!string.IsNullOrEmpty(((EncryptionRules)m_rule).EncryptionRuleSettings.SSEType))
                                {
                                    sseType = (S3.ServerSideEncryption)Enum.Parse(typeof (S3.ServerSideEncryption), ((EncryptionRules)m_rule).EncryptionRuleSettings.SSEType);
                                }
                                m_sseOptions.Encryption = sseType;
                                m_sseOptions.EncryptionPassword = ((EncryptionRules) m_rule).EncryptionRuleSettings.SSEKMSKeyID;
                            }
                        }
                    }

                    // The stored password fills both boxes, so the match check in OnOK passes
                    // unless the user edits one of them.
                    encryptionControl1.Password = encryptionControl1.ConfirmPassword = ((EncryptionRules)m_rule).EncryptionRuleSettings.Password;
                    encryptionControl1.Algorithm = ((EncryptionRules)m_rule).EncryptionRuleSettings.Algorithm;
                    encryptionControl1.KeySize = ((EncryptionRules)m_rule).EncryptionRuleSettings.KeySize;
                }
                else if (m_rule is HttpHeadersRules)
                {
                    cmbType.SelectedItem = ((List<ActionItem>)cmbType.DataSource).Find(new ActionItem(RuleType.HttpHeaders).Match);
                    // Headers go into the working copy rather than into visible controls, because
                    // they are edited only in the sub-dialog.
                    m_httpHeaderRules.Headers = ((HttpHeadersRules)m_rule).Headers;
                    m_httpHeaderRules.KeepHeadersType = ((HttpHeadersRules)m_rule).KeepHeadersType;
                }
                m_inEditMode = false;
                // An existing rule cannot be switched to another type.
                cmbType.Enabled = false;

                // Assigning through SelectedBucketFilter also refreshes the OK button.
                SelectedBucketFilter = m_rule.BucketFilter;
                filterForSync.FileFilter = m_rule.FileFilter;

                Text = Resources.strEditRule;
            }
        }

        [BindableAttribute(false)]
        [DescriptionAttribute("Rule")]
        [Localizable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CloudAccount BindAccount
        {
            set
            {
                m_account = value;
                tcTarget.Account = value;

                // For accounts other than S3, the bucket filter area is removed. The target
                // control shrinks by its height, controls below it move up by the same amount, and
                // the dialog shrinks with them. For example, a filter height of 40 moves each
                // control below tcTarget that is not bottom-anchored 40 pixels up.
                if (m_account.GetSettings().CloudType != CloudType.S3)
                {
                    // Ignore Bucket Filter and remove from window
                    int shiftStep = tcTarget.GetBucketFilterHeight();
                    tcTarget.Height -= shiftStep;                                        
                    ShiftControlsUp(tcTarget.Bottom, shiftStep);

                    Height -= shiftStep;

                    // With the SSE panel collapsed, no checkbox controls client-side encryption,
                    // so it is enabled directly.
                    splitContainer1.Panel1Collapsed = true;
                    encryptionControl1.Padding = new Padding(0);
                    encryptionControl1.Enabled = true;
                }

                var actions = new List<ActionItem>();
                actions.Add(new ActionItem(RuleType.Compression));
                actions.Add(new ActionItem(RuleType.Encryption));
                // Sia accounts are not offered the HTTP headers rule type.
                if (m_account.GetSettings().CloudType != CloudType.Sia)
                    actions.Add(new ActionItem(RuleType.HttpHeaders));
                
                cmbType.DataSource = actions;
                // The handler is attached after DataSource is set and then called once directly,
                // so the panel visibility matches the first selected item.
                cmbType.SelectedIndexChanged += cmbType_SelectedIndexChanged;
                cmbType_SelectedIndexChanged(null, EventArgs.Empty);
            }
        }

        #endregion

        /// <summary>
        /// Combo box item that pairs a RuleType with its display name. ToString gives the text the
        /// combo shows, and Match serves as the predicate for List.Find.
        /// </summary>
        [Obfuscation]
        class ActionItem
        {
            readonly string m_name;
            public readonly RuleType Action;

            public ActionItem(RuleType action)
            {
                Action = action;
                m_name = DisplayTextFormatter.GetRuleTypeName(action);
            }

            public bool Match(ActionItem accountLocationItem)
            {
                return Action == accountLocationItem.Action;
            }

            public override string ToString()
            {
                return m_name;
            }
        }
        public RuleDialog()
        {
            InitializeComponent();

            encryptionControl1.PopulateOptions();
            // The OK button starts in whatever state tcTarget.HasRules gives.
            EnableOK();
        }

        /// <summary>
        /// Moves up by shiftStep each direct child whose top lies below yPos. Bottom-anchored
        /// controls are skipped, since shrinking the form already moves them with the bottom edge.
        /// </summary>
        private void ShiftControlsUp(int yPos, int shiftStep)
        {
            // Move controls on the down side
            foreach (Control control in Controls)
            {
                // Check only controls below ChangeType
                if (control.Top > yPos && (control.Anchor & AnchorStyles.Bottom) != AnchorStyles.Bottom)
                    control.Top -= shiftStep;
            }
        }

        // Enable/disable sub-dialogs according to ItemType value
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All three type-specific areas are hidden first, so at most one is visible after the
            // switch.
            lbIncludeFiles.Visible = false;
            splitContainer1.Visible = false;
            pnHeaders.Visible = false;
            switch (((ActionItem) cmbType.SelectedItem).Action)
            {
                case RuleType.Compression:
                    lbIncludeFiles.Visible = true;
                    break;
                case RuleType.Encryption:
                    splitContainer1.Visible = true;
                    break;
                case RuleType.HttpHeaders:
                    pnHeaders.Visible = true;
                    // A new headers rule with no headers opens the headers dialog at once;
                    // m_inEditMode suppresses this while Rules is loading a rule.
                    if (!m_inEditMode && m_httpHeaderRules.Headers.Count == 0)
                        ConfigureHttpHeaders();
                    break;
            }
        }

        /// <summary>
        /// Each failed check shows a message, sets DialogResult to None so the form stays open,
        /// focuses the control at fault and returns before the rule is created or changed.
        /// </summary>
        private void OnOK(object sender, EventArgs e)
        {
            switch (((ActionItem)cmbType.SelectedItem).Action)
            {
                case RuleType.Compression:
                    if (m_rule == null)
                        m_rule = new CompressionRules();
                    break;
                case RuleType.Encryption:
                    // Panel1 is left uncollapsed only for S3 accounts. There, either the checkbox
                    // must be checked or, for providers in the Hidden group, an SSE type other
                    // than None must be chosen.
                    if (!splitContainer1.Panel1Collapsed)
                    {
                        bool useEncryption = m_ckUseServerSideEncryption.Checked;
                        if (ProviderRegistry.GetProviderGroup(m_account.GetSettings().CloudType) == ViewState.Hidden)
                        {
                            useEncryption = useEncryption || m_sseOptions.Encryption != S3.ServerSideEncryption.None;
                        }
                        if (!useEncryption)
                        {
                            MessageBox.Show(this, Resources.strEncryptionMustBeSpecified, Text, MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                            DialogResult = DialogResult.None;
                            m_sseOptions.Select();
                            return;
                        }
                        if (ProviderRegistry.GetProviderGroup(m_account.GetSettings().CloudType) == ViewState.Hidden)
                        {
                            // AWS KMS needs a key ID, which the SSE options hold in their
                            // EncryptionPassword field.
                            if (m_sseOptions.Encryption == S3.ServerSideEncryption.AwsKms && String.IsNullOrEmpty(m_sseOptions.EncryptionPassword))
                            {
                                MessageBox.Show(Resources.strKeyIDNotSpecified, Text, MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                                DialogResult = DialogResult.None;
                                m_sseOptions.Select();
                                return;
                            }                            
                        }
                    }
                    // Password checks apply only while the encryption control is enabled: by
                    // BindAccount for accounts other than S3, and by the checkbox handler for S3.
                    if (encryptionControl1.Enabled)
                    {
                        if (string.IsNullOrEmpty(encryptionControl1.Password))
                        {
                            MessageBox.Show(this, Resources.strPasswordCannotBeBlank, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            DialogResult = DialogResult.None;
                            encryptionControl1.Select();
                            return;
                        }
                        else if (!encryptionControl1.Password.Equals(encryptionControl1.ConfirmPassword))
                        {
                            MessageBox.Show(this, Resources.strPasswordsDoNotMatch, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            DialogResult = DialogResult.None;
                            encryptionControl1.Select();
                            return;
                        }
                    }

                    if (m_rule == null)
                        m_rule = new EncryptionRules();

                    // The settings are rebuilt on each OK with UseEncryption true, and for S3 that
                    // value is replaced by the checkbox state.
                    var encryptionRuleSettings = new EncryptionRuleSettings(true, encryptionControl1.Password,
                        encryptionControl1.Algorithm, encryptionControl1.KeySize);

                    if (m_account.GetSettings().CloudType == CloudType.S3)
                    {
                        encryptionRuleSettings.UseEncryption = m_ckUseServerSideEncryption.Checked;
                        if (ProviderRegistry.GetProviderGroup(m_account.GetSettings().CloudType) == ViewState.Hidden)
                        {
                            // SSEType is stored as the enum name that the Rules setter parses
                            // back. The Rules setter reads a true legacy flag as AES256, so
                            // writing false makes SSEType the value that counts on reload.
                            encryptionRuleSettings.SSEType = m_sseOptions.Encryption.ToString();
                            encryptionRuleSettings.SSEKMSKeyID = m_sseOptions.EncryptionPassword;
                            encryptionRuleSettings.UseServerSideEncryption = false; // used for backward compatibility
                        }
                    }
                    ((EncryptionRules)m_rule).EncryptionRuleSettings = encryptionRuleSettings;

                    break;
                case RuleType.HttpHeaders:
                    // At least one header is required, and the link gets focus so the user can
                    // open the editor.
                    if (m_httpHeaderRules.Headers.Count == 0)
                    {
                        MessageBox.Show(this, Resources.strSpecifyAtListOneHeader, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        DialogResult = DialogResult.None;
                        linkConfigureHeaders.Select();
                        return;
                    }

                    if (m_rule == null)
                        m_rule = new HttpHeadersRules();

                    ((HttpHeadersRules)m_rule).Headers = m_httpHeaderRules.Headers;
                    ((HttpHeadersRules)m_rule).KeepHeadersType = m_httpHeaderRules.KeepHeadersType;
                    break;
                // An unrecognized type leaves the rule and its shared fields untouched.
                default:
                    return;
            }
            // Fields shared by every rule type, written only after the type-specific checks have
            // passed.
            m_rule.AccountID = m_account.GetSettings().Name;
            m_rule.BucketFilter = SelectedBucketFilter;
            m_rule.FileFilter = filterForSync.FileFilter;
        }

        private void tcTarget_ChangedEvent(object sender, EventArgs e)
        {
            EnableOK();
        }

        private void EnableOK()
        {
            // OK depends only on the target control having rules; the type-specific checks wait
            // until OnOK.
            btnOK.Enabled = tcTarget.HasRules;
        }

        private void OnConfigureHeaders(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ConfigureHttpHeaders();
        }

        /// <summary>
        /// Cancel keeps the previous headers and keep mode; only OK copies the sub-dialog's values
        /// back into the working copy.
        /// </summary>
        private void ConfigureHttpHeaders()
        {
            var dlg = new HttpHeadersDialog();
            dlg.Headers = m_httpHeaderRules.Headers;
            dlg.KeepHeaders = m_httpHeaderRules.KeepHeadersType;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                m_httpHeaderRules.Headers = dlg.Headers;
                m_httpHeaderRules.KeepHeadersType = dlg.KeepHeaders;
            }
        }

        private void ckUseServerSideEncryption_CheckedChanged(object sender, EventArgs e)
        {
            // Links client-side encryption to the S3 checkbox; for other accounts BindAccount
            // enables the control directly.
            encryptionControl1.Enabled = m_ckUseServerSideEncryption.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (_components != null))
                _components.Dispose();
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code

        private IContainer _components;

        /// <summary>
        /// Sizes, positions and texts come from the form's resources through ApplyResources. The
        /// code wires the event handlers and places the SSE options and checkbox in Panel1 and the
        /// encryption control in Panel2 of the split container, whose Panel1 BindAccount collapses
        /// for accounts other than S3.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RuleDialog));
            this.lbType = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.upperLine = new System.Windows.Forms.Label();
            this.lowerLine = new System.Windows.Forms.Label();
            this.lbType_NoCl = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbIncludeFiles = new System.Windows.Forms.Label();
            this.pnHeaders = new System.Windows.Forms.Panel();
            this.linkConfigureHeaders = new System.Windows.Forms.LinkLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.m_sseOptions = new TorbeRo.Shared.Controls.SSEOptions();
            this.m_ckUseServerSideEncryption = new System.Windows.Forms.CheckBox();
            this.encryptionControl1 = new TorbeRo.Explorer.Console.Controls.EncryptionControl();
            this.tcTarget = new TorbeRo.Explorer.Console.UploadRules.TargetControl();
            this.filterForSync = new TorbeRo.Explorer.Console.Controls.FilterForSync();
            this.pnHeaders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, Localization.StringTable.GetString434());
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, Localization.StringTable.GetString435());
            this.btnOK.Click += new System.EventHandler(this.OnOK);
            // 
            // bottomLine
            // 
            resources.ApplyResources(this.bottomLine, Localization.StringTable.GetString436());
            // 
            // lbType
            // 
            resources.ApplyResources(this.lbType, Localization.StringTable.GetString1471());
            this.lbType.Name = Localization.StringTable.GetString1471();
            // 
            // cmbType
            // 
            resources.ApplyResources(this.cmbType, Localization.StringTable.GetString1472());
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Name = Localization.StringTable.GetString1472();
            // 
            // tcTarget
            // 
            resources.ApplyResources(this.tcTarget, Localization.StringTable.GetString1473());
            this.tcTarget.ButtonVisible = true;
            this.tcTarget.Name = Localization.StringTable.GetString1473();
            this.tcTarget.ChangedEvent += new System.EventHandler(this.tcTarget_ChangedEvent);
            // 
            // filterForSync
            // 
            resources.ApplyResources(this.filterForSync, Localization.StringTable.GetString1474());
            this.filterForSync.FilterVisible = true;
            this.filterForSync.GroupVisible = true;
            this.filterForSync.RestoreData = true;
            this.filterForSync.Name = Localization.StringTable.GetString1474();
            this.filterForSync.TmVisible = false;
            // 
            // lbType_NoCl
            // 
            resources.ApplyResources(this.lbType_NoCl, Localization.StringTable.GetString1475());
            this.lbType_NoCl.Name = Localization.StringTable.GetString1475();
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, Localization.StringTable.GetString1476());
            this.label3.Name = Localization.StringTable.GetString1476();
            // 
            // upperLine
            // 
            resources.ApplyResources(this.upperLine, Localization.StringTable.GetString486());
            this.upperLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.upperLine.Name = Localization.StringTable.GetString486();
            // 
            // lowerLine
            // 
            resources.ApplyResources(this.lowerLine, Localization.StringTable.GetString487());
            this.lowerLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lowerLine.Name = Localization.StringTable.GetString487();
            // 
            // lbIncludeFiles
            // 
            resources.ApplyResources(this.lbIncludeFiles, Localization.StringTable.GetString1477());
            this.lbIncludeFiles.Name = Localization.StringTable.GetString1477();
            // 
            // pnHeaders
            // 
            this.pnHeaders.Controls.Add(this.linkConfigureHeaders);
            resources.ApplyResources(this.pnHeaders, Localization.StringTable.GetString1478());
            this.pnHeaders.Name = Localization.StringTable.GetString1478();
            // 
            // linkConfigureHeaders
            // 
            resources.ApplyResources(this.linkConfigureHeaders, Localization.StringTable.GetString1479());
            this.linkConfigureHeaders.Name = Localization.StringTable.GetString1479();
            this.linkConfigureHeaders.TabStop = true;
            this.linkConfigureHeaders.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnConfigureHeaders);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, Localization.StringTable.GetString1480());
            this.splitContainer1.Name = Localization.StringTable.GetString1480();
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.m_sseOptions);
            this.splitContainer1.Panel1.Controls.Add(this.m_ckUseServerSideEncryption);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.encryptionControl1);
            // 
            // encryptionControl1
            // 
            resources.ApplyResources(this.encryptionControl1, Localization.StringTable.GetString1481());
            this.encryptionControl1.Name = Localization.StringTable.GetString1481();
            // 
            // m_ckUseServerSideEncryption
            // 
            resources.ApplyResources(this.m_ckUseServerSideEncryption, Localization.StringTable.GetString1482());
            this.m_ckUseServerSideEncryption.Name = Localization.StringTable.GetString1482();
            this.m_ckUseServerSideEncryption.UseVisualStyleBackColor = true;
            this.m_ckUseServerSideEncryption.CheckedChanged += new System.EventHandler(this.ckUseServerSideEncryption_CheckedChanged);
            // 
            // m_sseOptions
            // 
            resources.ApplyResources(this.m_sseOptions, Localization.StringTable.GetString1483());
            this.m_sseOptions.Name = Localization.StringTable.GetString1483();
            // 
            // RuleDialog
            // 
            resources.ApplyResources(this, Localization.StringTable.CachedString7());
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lowerLine);
            this.Controls.Add(this.lbType);
            this.Controls.Add(this.tcTarget);
            this.Controls.Add(this.lbType_NoCl);
            this.Controls.Add(this.filterForSync);
            this.Controls.Add(this.upperLine);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.lbIncludeFiles);
            this.Controls.Add(this.pnHeaders);
            this.Name = Localization.StringTable.GetString1484();
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.Controls.SetChildIndex(this.upperLine, 0);
            this.Controls.SetChildIndex(this.filterForSync, 0);
            this.Controls.SetChildIndex(this.lbType_NoCl, 0);
            this.Controls.SetChildIndex(this.tcTarget, 0);
            this.Controls.SetChildIndex(this.lbType, 0);
            this.Controls.SetChildIndex(this.lowerLine, 0);
            this.Controls.SetChildIndex(this.cmbType, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.pnHeaders.ResumeLayout(false);
            this.pnHeaders.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
