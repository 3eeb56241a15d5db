using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace TorbeRo.Explorer.Console.Controls
{
    public class PrivateContent : UserControl
    {
        private readonly List<string> m_trustedSigners = new List<string>();
        private IContainer components;
        private CheckBox chkRestrict;
        private Label lblDescription;
        private Label lblIdentity;
        private ComboBox cmbIdentity;
        private CheckBox chkSelf;
        private Label lblSigners;
        private TextBox txtSigners;

        public PrivateContent()
        {
            InitializeComponent();
            UpdateEnabled();
        }

        [DefaultValue(false)]
        public bool RestrictViewerAccess
        {
            get { return chkRestrict.Checked; }
            set { chkRestrict.Checked = value; }
        }

        [DefaultValue(true)]
        public bool ShowSelfOption
        {
            get { return chkSelf.Visible; }
            set { chkSelf.Visible = value; }
        }

        [DefaultValue(true)]
        public bool ShowComment
        {
            get { return lblDescription.Visible; }
            set { lblDescription.Visible = value; }
        }

        public string EnabledDescription
        {
            get { return lblDescription.Text; }
            set { lblDescription.Text = value; }
        }

        [DefaultValue(false)]
        public bool TrustedSelf
        {
            get { return chkSelf.Checked; }
            set { chkSelf.Checked = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<string> TrustedSigners
        {
            get { return m_trustedSigners; }
            set { txtSigners.Lines = value == null ? new string[0] : value.ToArray(); }
        }

        [DefaultValue(false)]
        public bool UseCustomDomainName
        {
            get { return !cmbIdentity.Visible; }
            set { lblIdentity.Visible = cmbIdentity.Visible = !value; }
        }

        [DefaultValue(false)]
        public bool OnlyCustomDomainNameAllowed { get; set; }

        [DefaultValue(false)]
        public bool ComeWithNoEncryptionKey { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string TrustedSignerKeyId
        {
            get { return cmbIdentity.SelectedItem == null ? null : ((OriginAccessIdentity2)cmbIdentity.SelectedItem).Id; }
            set { cmbIdentity.SelectedItem = cmbIdentity.Items.Cast<OriginAccessIdentity2>().FirstOrDefault(identity => identity.Id == value); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OriginAccessOptions AccessOptions
        {
            set
            {
                cmbIdentity.Items.Clear();
                foreach (OriginAccessIdentity2 identity in value.Identities.Values)
                {
                    cmbIdentity.Items.Add(identity);
                }
                if (cmbIdentity.Items.Count > 0)
                {
                    cmbIdentity.SelectedIndex = 0;
                }
                TrustedSignerKeyId = value.Selected;
            }
        }

        private void UpdateEnabled()
        {
            cmbIdentity.Enabled = chkSelf.Enabled = txtSigners.Enabled = chkRestrict.Checked;
        }

        private void chkRestrict_CheckedChanged(object sender, EventArgs e)
        {
            UpdateEnabled();
        }

        private void txtSigners_TextChanged(object sender, EventArgs e)
        {
            m_trustedSigners.Clear();
            m_trustedSigners.AddRange(txtSigners.Lines.Select(line => line.Trim()).Where(line => line.Length > 0));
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrivateContent));
            this.chkRestrict = new System.Windows.Forms.CheckBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblIdentity = new System.Windows.Forms.Label();
            this.cmbIdentity = new System.Windows.Forms.ComboBox();
            this.chkSelf = new System.Windows.Forms.CheckBox();
            this.lblSigners = new System.Windows.Forms.Label();
            this.txtSigners = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // chkRestrict
            // 
            resources.ApplyResources(this.chkRestrict, "chkRestrict");
            this.chkRestrict.Name = "chkRestrict";
            this.chkRestrict.UseVisualStyleBackColor = true;
            this.chkRestrict.CheckedChanged += new System.EventHandler(this.chkRestrict_CheckedChanged);
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // lblIdentity
            // 
            resources.ApplyResources(this.lblIdentity, "lblIdentity");
            this.lblIdentity.Name = "lblIdentity";
            // 
            // cmbIdentity
            // 
            this.cmbIdentity.DisplayMember = "Comment";
            this.cmbIdentity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbIdentity, "cmbIdentity");
            this.cmbIdentity.Name = "cmbIdentity";
            // 
            // chkSelf
            // 
            resources.ApplyResources(this.chkSelf, "chkSelf");
            this.chkSelf.Name = "chkSelf";
            this.chkSelf.UseVisualStyleBackColor = true;
            // 
            // lblSigners
            // 
            resources.ApplyResources(this.lblSigners, "lblSigners");
            this.lblSigners.Name = "lblSigners";
            // 
            // txtSigners
            // 
            resources.ApplyResources(this.txtSigners, "txtSigners");
            this.txtSigners.Multiline = true;
            this.txtSigners.Name = "txtSigners";
            this.txtSigners.TextChanged += new System.EventHandler(this.txtSigners_TextChanged);
            // 
            // PrivateContent
            // 
            this.Controls.Add(this.txtSigners);
            this.Controls.Add(this.lblSigners);
            this.Controls.Add(this.chkSelf);
            this.Controls.Add(this.cmbIdentity);
            this.Controls.Add(this.lblIdentity);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.chkRestrict);
            resources.ApplyResources(this, "$this");
            this.Name = "PrivateContent";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
