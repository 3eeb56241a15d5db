using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Properties;

namespace TorbeRo.Explorer.Console.CloudFront
{
    public class SpecifyOrigin : UserControl
    {
        private const string BucketSuffix = ".s3.amazonaws.com";

        private ListViewMode m_deliveryMethod;
        private IContainer components;
        private RadioButton rbBucket;
        private ComboBox cmbBucket;
        private RadioButton rbCustom;
        private Label lblDns;
        private TextBox txtDns;
        private Label lblHttpPort;
        private TextBox txtHttpPort;
        private Label lblHttpsPort;
        private TextBox txtHttpsPort;
        private Label lblProtocolPolicy;
        private ComboBox cmbProtocolPolicy;
        private TorbeRo.Explorer.Console.Controls.PrivateContent privateContent;

        public event EventHandler Changed;

        public SpecifyOrigin()
        {
            InitializeComponent();
            cmbProtocolPolicy.SelectedIndex = 0;
            UpdateEnabled();
        }

        [DefaultValue(ListViewMode.None)]
        public ListViewMode DeliveryMethod
        {
            get { return m_deliveryMethod; }
            set
            {
                m_deliveryMethod = value;
                rbCustom.Enabled = value != ListViewMode.Random;
                if (!rbCustom.Enabled)
                {
                    rbBucket.Checked = true;
                }
            }
        }

        [DefaultValue(false)]
        public bool ShowPrivateContent
        {
            get { return privateContent.Visible; }
            set { privateContent.Visible = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CustomOrigin
        {
            get { return rbCustom.Checked; }
            set { rbCustom.Checked = value; rbBucket.Checked = !value; }
        }

        [Browsable(false)]
        public string SelectedBucketName
        {
            get { return CustomOrigin ? null : cmbBucket.Text; }
        }

        [Browsable(false)]
        public BucketInfo SelectedBucket
        {
            get { return CustomOrigin || cmbBucket.SelectedItem == null ? null : (BucketInfo)cmbBucket.SelectedItem; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string OriginName
        {
            get
            {
                if (CustomOrigin)
                {
                    return DNS;
                }
                return cmbBucket.Text.Length == 0 ? string.Empty : cmbBucket.Text + BucketSuffix;
            }
            set
            {
                if (CustomOrigin)
                {
                    txtDns.Text = value;
                    return;
                }
                cmbBucket.Text = value != null && value.EndsWith(BucketSuffix) ? value.Substring(0, value.Length - BucketSuffix.Length) : value;
            }
        }

        [Browsable(false)]
        public string DNS
        {
            get { return CustomOrigin ? txtDns.Text.Trim() : string.Empty; }
        }

        [Browsable(false)]
        public string HttpPortText
        {
            get { return CustomOrigin ? txtHttpPort.Text.Trim() : string.Empty; }
        }

        [Browsable(false)]
        public string HttpsPortText
        {
            get { return CustomOrigin ? txtHttpsPort.Text.Trim() : string.Empty; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int CustomHttpPort
        {
            get { int port; return int.TryParse(txtHttpPort.Text, out port) ? port : 80; }
            set { txtHttpPort.Text = value.ToString(); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int CustomHttpsPort
        {
            get { int port; return int.TryParse(txtHttpsPort.Text, out port) ? port : 443; }
            set { txtHttpsPort.Text = value.ToString(); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OriginProtocolPolicy OriginProtocolPolicy
        {
            get { return (OriginProtocolPolicy)cmbProtocolPolicy.SelectedIndex; }
            set { cmbProtocolPolicy.SelectedIndex = (int)value; }
        }

        [Browsable(false)]
        public Origin Origin
        {
            get
            {
                return new Origin
                {
                    Id = (CustomOrigin ? "Custom-" : "S3-") + (CustomOrigin ? DNS : cmbBucket.Text),
                    DomainName = OriginName,
                    CustomOrigin = CustomOrigin,
                    HttpPort = CustomHttpPort,
                    HttpsPort = CustomHttpsPort,
                    ProtocolPolicy = OriginProtocolPolicy,
                    OriginAccessIdentity = !CustomOrigin && ShowPrivateContent && privateContent.RestrictViewerAccess && privateContent.TrustedSignerKeyId != null ? "origin-access-identity/cloudfront/" + privateContent.TrustedSignerKeyId : null
                };
            }
        }

        public void Init(FolderItem rootFolder, BucketNode initialBucket)
        {
            string selected = cmbBucket.Text;
            cmbBucket.Items.Clear();
            cmbBucket.Items.AddRange(rootFolder.GetFolders().Select(bucket => (object)new BucketNode((CloudFrontClient)rootFolder.Account, bucket.GetName())).ToArray());
            cmbBucket.Text = initialBucket != null ? initialBucket.Name : selected;
            if (ShowPrivateContent)
            {
                Dictionary<string, OriginAccessIdentity2> identities = null;
                try
                {
                    identities = CloudFrontClientFactory.GetClient(rootFolder.GetSettings()).GetOriginAccessIdentities();
                }
                catch (NotSignedInCloudFrontException ex)
                {
                    ErrorLogger.Error(Resources.strNotSignedUpForCloudFront, ex);
                }
                privateContent.AccessOptions = new OriginAccessOptions(null, identities);
            }
            OnChanged(this, EventArgs.Empty);
        }

        private void UpdateEnabled()
        {
            cmbBucket.Enabled = !CustomOrigin;
            txtDns.Enabled = txtHttpPort.Enabled = txtHttpsPort.Enabled = cmbProtocolPolicy.Enabled = CustomOrigin;
            privateContent.Enabled = !CustomOrigin;
        }

        private void OnChanged(object sender, EventArgs e)
        {
            UpdateEnabled();
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpecifyOrigin));
            this.rbBucket = new System.Windows.Forms.RadioButton();
            this.cmbBucket = new System.Windows.Forms.ComboBox();
            this.rbCustom = new System.Windows.Forms.RadioButton();
            this.lblDns = new System.Windows.Forms.Label();
            this.txtDns = new System.Windows.Forms.TextBox();
            this.lblHttpPort = new System.Windows.Forms.Label();
            this.txtHttpPort = new System.Windows.Forms.TextBox();
            this.lblHttpsPort = new System.Windows.Forms.Label();
            this.txtHttpsPort = new System.Windows.Forms.TextBox();
            this.lblProtocolPolicy = new System.Windows.Forms.Label();
            this.cmbProtocolPolicy = new System.Windows.Forms.ComboBox();
            this.privateContent = new TorbeRo.Explorer.Console.Controls.PrivateContent();
            this.SuspendLayout();
            // 
            // rbBucket
            // 
            resources.ApplyResources(this.rbBucket, "rbBucket");
            this.rbBucket.Checked = true;
            this.rbBucket.Name = "rbBucket";
            this.rbBucket.TabStop = true;
            this.rbBucket.UseVisualStyleBackColor = true;
            this.rbBucket.CheckedChanged += new System.EventHandler(this.OnChanged);
            // 
            // cmbBucket
            // 
            this.cmbBucket.DisplayMember = "Name";
            resources.ApplyResources(this.cmbBucket, "cmbBucket");
            this.cmbBucket.Name = "cmbBucket";
            this.cmbBucket.TextChanged += new System.EventHandler(this.OnChanged);
            // 
            // rbCustom
            // 
            resources.ApplyResources(this.rbCustom, "rbCustom");
            this.rbCustom.Name = "rbCustom";
            this.rbCustom.UseVisualStyleBackColor = true;
            this.rbCustom.CheckedChanged += new System.EventHandler(this.OnChanged);
            // 
            // lblDns
            // 
            resources.ApplyResources(this.lblDns, "lblDns");
            this.lblDns.Name = "lblDns";
            // 
            // txtDns
            // 
            resources.ApplyResources(this.txtDns, "txtDns");
            this.txtDns.Name = "txtDns";
            this.txtDns.TextChanged += new System.EventHandler(this.OnChanged);
            // 
            // lblHttpPort
            // 
            resources.ApplyResources(this.lblHttpPort, "lblHttpPort");
            this.lblHttpPort.Name = "lblHttpPort";
            // 
            // txtHttpPort
            // 
            resources.ApplyResources(this.txtHttpPort, "txtHttpPort");
            this.txtHttpPort.Name = "txtHttpPort";
            // 
            // lblHttpsPort
            // 
            resources.ApplyResources(this.lblHttpsPort, "lblHttpsPort");
            this.lblHttpsPort.Name = "lblHttpsPort";
            // 
            // txtHttpsPort
            // 
            resources.ApplyResources(this.txtHttpsPort, "txtHttpsPort");
            this.txtHttpsPort.Name = "txtHttpsPort";
            // 
            // lblProtocolPolicy
            // 
            resources.ApplyResources(this.lblProtocolPolicy, "lblProtocolPolicy");
            this.lblProtocolPolicy.Name = "lblProtocolPolicy";
            // 
            // cmbProtocolPolicy
            // 
            this.cmbProtocolPolicy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProtocolPolicy.Items.AddRange(new object[] {
            resources.GetString("cmbProtocolPolicy.Items"),
            resources.GetString("cmbProtocolPolicy.Items1"),
            resources.GetString("cmbProtocolPolicy.Items2")});
            resources.ApplyResources(this.cmbProtocolPolicy, "cmbProtocolPolicy");
            this.cmbProtocolPolicy.Name = "cmbProtocolPolicy";
            // 
            // privateContent
            // 
            resources.ApplyResources(this.privateContent, "privateContent");
            this.privateContent.Name = "privateContent";
            this.privateContent.ShowSelfOption = false;
            this.privateContent.Visible = false;
            // 
            // SpecifyOrigin
            // 
            this.Controls.Add(this.privateContent);
            this.Controls.Add(this.cmbProtocolPolicy);
            this.Controls.Add(this.lblProtocolPolicy);
            this.Controls.Add(this.txtHttpsPort);
            this.Controls.Add(this.lblHttpsPort);
            this.Controls.Add(this.txtHttpPort);
            this.Controls.Add(this.lblHttpPort);
            this.Controls.Add(this.txtDns);
            this.Controls.Add(this.lblDns);
            this.Controls.Add(this.rbCustom);
            this.Controls.Add(this.cmbBucket);
            this.Controls.Add(this.rbBucket);
            resources.ApplyResources(this, "$this");
            this.Name = "SpecifyOrigin";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
