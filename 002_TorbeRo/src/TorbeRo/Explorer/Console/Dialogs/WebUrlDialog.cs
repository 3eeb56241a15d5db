using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs
{
    /// <summary>
    /// The web URLs of the selected files, plain or signed, on the bucket's host or a CloudFront domain
    /// </summary>
    public class WebUrlDialog : BaseDialog, IUrlExporter
    {
        private System.ComponentModel.IContainer components;
        private List<CloudItem> m_items = new List<CloudItem>();
        private RadioButton rbPlain;
        private RadioButton rbSigned;
        private DateTimePicker dtpExpire;
        private CheckBox chkHttps;
        private Label lblDomain;
        private TextBox txtDomain;
        private Label lblKeyPair;
        private TextBox txtKeyPair;
        private Label lblPrivateKey;
        private TextBox txtPrivateKey;
        private Button btnBrowse;
        private Button btnGenerate;
        private TextBox txtUrls;
        private Button btnCopy;

        public WebUrlDialog()
        {
            InitializeComponent();
            dtpExpire.Value = DateTime.Now.AddDays(1);
        }

        public List<CloudItem> SelectedItems
        {
            set { m_items = value; }
        }

        public void GetUrls()
        {
            ShowUrls(null);
        }

        public void GetSignedUrls(DateTime expiration)
        {
            ShowUrls(expiration);
        }

        private void ShowUrls(DateTime? expire)
        {
            PolicySettings policy = null;
            if (txtKeyPair.Text.Trim().Length > 0 && txtPrivateKey.Text.Trim().Length > 0)
                policy = new PolicySettings(true) { KeyPairId = txtKeyPair.Text.Trim(), PrivateKey = txtPrivateKey.Text.Trim() };

            var urls = new List<string>();
            try
            {
                foreach (CloudItem item in m_items)
                {
                    UrlType type = chkHttps.Checked ? UrlType.HTTPS : UrlType.HTTP;
                    if (policy != null && item is AmazonItem)
                        urls.Add(((AmazonItem)item).GetUrl(type, txtDomain.Text.Trim(), expire, false, false, policy));
                    else if (item is IWebItem)
                        urls.Add(((IWebItem)item).GetUrl(type, txtDomain.Text.Trim(), expire, false, false));
                }
            }
            catch (Exception ex)
            {
                ErrorForm.ShowError(this, ex.Message, ex);
            }
            txtUrls.Lines = urls.ToArray();
        }

        private void rbSigned_CheckedChanged(object sender, EventArgs e)
        {
            dtpExpire.Enabled = rbSigned.Checked;
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            if (rbSigned.Checked)
                GetSignedUrls(dtpExpire.Value);
            else
                GetUrls();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (var dialog = new System.Windows.Forms.OpenFileDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    txtPrivateKey.Text = dialog.FileName;
            }
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (txtUrls.Text.Length > 0)
                Clipboard.SetText(txtUrls.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebUrlDialog));
            this.rbPlain = new System.Windows.Forms.RadioButton();
            this.rbSigned = new System.Windows.Forms.RadioButton();
            this.dtpExpire = new System.Windows.Forms.DateTimePicker();
            this.chkHttps = new System.Windows.Forms.CheckBox();
            this.lblDomain = new System.Windows.Forms.Label();
            this.txtDomain = new System.Windows.Forms.TextBox();
            this.lblKeyPair = new System.Windows.Forms.Label();
            this.txtKeyPair = new System.Windows.Forms.TextBox();
            this.lblPrivateKey = new System.Windows.Forms.Label();
            this.txtPrivateKey = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.txtUrls = new System.Windows.Forms.TextBox();
            this.btnCopy = new System.Windows.Forms.Button();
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
            // rbPlain
            // 
            resources.ApplyResources(this.rbPlain, "rbPlain");
            this.rbPlain.Checked = true;
            this.rbPlain.Name = "rbPlain";
            this.rbPlain.TabStop = true;
            this.rbPlain.UseVisualStyleBackColor = true;
            // 
            // rbSigned
            // 
            resources.ApplyResources(this.rbSigned, "rbSigned");
            this.rbSigned.Name = "rbSigned";
            this.rbSigned.UseVisualStyleBackColor = true;
            this.rbSigned.CheckedChanged += new System.EventHandler(this.rbSigned_CheckedChanged);
            // 
            // dtpExpire
            // 
            resources.ApplyResources(this.dtpExpire, "dtpExpire");
            this.dtpExpire.Enabled = false;
            this.dtpExpire.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpExpire.Name = "dtpExpire";
            // 
            // chkHttps
            // 
            resources.ApplyResources(this.chkHttps, "chkHttps");
            this.chkHttps.Name = "chkHttps";
            this.chkHttps.UseVisualStyleBackColor = true;
            // 
            // lblDomain
            // 
            resources.ApplyResources(this.lblDomain, "lblDomain");
            this.lblDomain.Name = "lblDomain";
            // 
            // txtDomain
            // 
            resources.ApplyResources(this.txtDomain, "txtDomain");
            this.txtDomain.Name = "txtDomain";
            // 
            // lblKeyPair
            // 
            resources.ApplyResources(this.lblKeyPair, "lblKeyPair");
            this.lblKeyPair.Name = "lblKeyPair";
            // 
            // txtKeyPair
            // 
            resources.ApplyResources(this.txtKeyPair, "txtKeyPair");
            this.txtKeyPair.Name = "txtKeyPair";
            // 
            // lblPrivateKey
            // 
            resources.ApplyResources(this.lblPrivateKey, "lblPrivateKey");
            this.lblPrivateKey.Name = "lblPrivateKey";
            // 
            // txtPrivateKey
            // 
            resources.ApplyResources(this.txtPrivateKey, "txtPrivateKey");
            this.txtPrivateKey.Name = "txtPrivateKey";
            // 
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnGenerate
            // 
            resources.ApplyResources(this.btnGenerate, "btnGenerate");
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // txtUrls
            // 
            resources.ApplyResources(this.txtUrls, "txtUrls");
            this.txtUrls.Multiline = true;
            this.txtUrls.Name = "txtUrls";
            this.txtUrls.ReadOnly = true;
            this.txtUrls.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtUrls.WordWrap = false;
            // 
            // btnCopy
            // 
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // WebUrlDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.btnGenerate;
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.txtUrls);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtPrivateKey);
            this.Controls.Add(this.lblPrivateKey);
            this.Controls.Add(this.txtKeyPair);
            this.Controls.Add(this.lblKeyPair);
            this.Controls.Add(this.txtDomain);
            this.Controls.Add(this.lblDomain);
            this.Controls.Add(this.chkHttps);
            this.Controls.Add(this.dtpExpire);
            this.Controls.Add(this.rbSigned);
            this.Controls.Add(this.rbPlain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "WebUrlDialog";
            this.Controls.SetChildIndex(this.rbPlain, 0);
            this.Controls.SetChildIndex(this.rbSigned, 0);
            this.Controls.SetChildIndex(this.dtpExpire, 0);
            this.Controls.SetChildIndex(this.chkHttps, 0);
            this.Controls.SetChildIndex(this.lblDomain, 0);
            this.Controls.SetChildIndex(this.txtDomain, 0);
            this.Controls.SetChildIndex(this.lblKeyPair, 0);
            this.Controls.SetChildIndex(this.txtKeyPair, 0);
            this.Controls.SetChildIndex(this.lblPrivateKey, 0);
            this.Controls.SetChildIndex(this.txtPrivateKey, 0);
            this.Controls.SetChildIndex(this.btnBrowse, 0);
            this.Controls.SetChildIndex(this.btnGenerate, 0);
            this.Controls.SetChildIndex(this.txtUrls, 0);
            this.Controls.SetChildIndex(this.btnCopy, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
