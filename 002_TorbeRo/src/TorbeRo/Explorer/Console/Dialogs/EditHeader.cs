using System;
using System.Windows.Forms;
using TorbeRo.Base;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs
{
    /// <summary>
    /// Add or edit the name and value of one HTTP header
    /// </summary>
    public class EditHeader : BaseDialog
    {
        private System.ComponentModel.IContainer components;
        private Label lblName;
        private ComboBox cmbName;
        private Label lblValue;
        private ComboBox cmbValue;

        public EditHeader(HeaderDictionary headers)
        {
            InitializeComponent();
            Text = headers == null ? Resources.strEditHeader : Resources.strAddHeader;
            foreach (HeaderSettings header in AppContext2.GetInstance().PluginData.HttpHeaders.GetHeadersThreadSafe())
            {
                if (headers == null || !headers.ContainsKey(header.Name))
                    cmbName.Items.Add(header.Name);
            }
            UpdateButtons();
        }

        public string HeaderName
        {
            get { return cmbName.Text.Trim(); }
            set { cmbName.Text = value; }
        }

        public HttpFileHeader HttpHeader
        {
            get { return new HttpFileHeader(HeaderName, cmbValue.Text); }
            set { cmbValue.Text = value.Value; }
        }

        private void UpdateButtons()
        {
            btnOK.Enabled = HeaderName.Length > 0;
        }

        private void cmbName_TextChanged(object sender, EventArgs e)
        {
            string value = cmbValue.Text;
            cmbValue.Items.Clear();
            HeaderSettings header = AppContext2.GetInstance().PluginData.HttpHeaders.GetHeadersThreadSafe().Find(item => string.Equals(item.Name, HeaderName, StringComparison.OrdinalIgnoreCase));
            if (header != null)
                cmbValue.Items.AddRange(header.Values.ToArray());

            cmbValue.Text = value;
            UpdateButtons();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditHeader));
            this.lblName = new System.Windows.Forms.Label();
            this.cmbName = new System.Windows.Forms.ComboBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.cmbValue = new System.Windows.Forms.ComboBox();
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
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // cmbName
            // 
            resources.ApplyResources(this.cmbName, "cmbName");
            this.cmbName.FormattingEnabled = true;
            this.cmbName.Name = "cmbName";
            this.cmbName.TextChanged += new System.EventHandler(this.cmbName_TextChanged);
            // 
            // lblValue
            // 
            resources.ApplyResources(this.lblValue, "lblValue");
            this.lblValue.Name = "lblValue";
            // 
            // cmbValue
            // 
            resources.ApplyResources(this.cmbValue, "cmbValue");
            this.cmbValue.FormattingEnabled = true;
            this.cmbValue.Name = "cmbValue";
            // 
            // EditHeader
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.cmbValue);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.cmbName);
            this.Controls.Add(this.lblName);
            this.Name = "EditHeader";
            this.Controls.SetChildIndex(this.lblName, 0);
            this.Controls.SetChildIndex(this.cmbName, 0);
            this.Controls.SetChildIndex(this.lblValue, 0);
            this.Controls.SetChildIndex(this.cmbValue, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
