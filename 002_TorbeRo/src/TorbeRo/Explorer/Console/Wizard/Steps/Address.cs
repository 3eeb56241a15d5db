using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Explorer.Console.Wizard.Base;

namespace TorbeRo.Explorer.Console.Wizard.Steps
{
    public class Address : WizardStep
    {
        public List<string> manifestLines = new List<string>();

        private AdvancedOptions2 m_manifest;
        private bool m_loading;
        private IContainer components = null;
        private Label lblDeviceId;
        private Label lblName;
        private Label lblLine1;
        private Label lblLine2;
        private Label lblCity;
        private Label lblState;
        private Label lblZipCode;
        private Label lblCountry;
        private Label lblPhone;
        private Label lblEmail;
        private Label lblFax;
        private Label lblNotes;
        private Label lblReturnAddress;
        private Label lblManifest;
        private TextBox txtDeviceId;
        private TextBox txtName;
        private TextBox txtLine1;
        private TextBox txtLine2;
        private TextBox txtCity;
        private TextBox txtState;
        private TextBox txtZipCode;
        private TextBox txtCountry;
        private TextBox txtPhone;
        private TextBox txtEmail;
        private TextBox txtFax;
        private TextBox txtNotes;
        private TextBox txtManifest;

        public Address(bool isExport)
        {
            InitializeComponent();
            if (isExport)
            {
                Description = Resources.strExportReturnAddressDescription;
            }
        }

        public bool IsReadOnly
        {
            get { return txtManifest.ReadOnly; }
            set { txtManifest.ReadOnly = value; }
        }

        public AdvancedOptions2 Manifest
        {
            get { return m_manifest; }
            set { m_manifest = value; }
        }

        public string Line1
        {
            get { return txtLine1.Text.Trim(); }
        }

        public string Line2
        {
            get { return txtLine2.Text.Trim(); }
        }

        public string City
        {
            get { return txtCity.Text.Trim(); }
        }

        public string State
        {
            get { return txtState.Text.Trim(); }
        }

        public string ZipCode
        {
            get { return txtZipCode.Text.Trim(); }
        }

        public string Country
        {
            get { return txtCountry.Text.Trim(); }
        }

        public string Phone
        {
            get { return txtPhone.Text.Trim(); }
        }

        public string Email
        {
            get { return txtEmail.Text.Trim(); }
        }

        public string Fax
        {
            get { return txtFax.Text.Trim(); }
        }

        public string Notes
        {
            get { return txtNotes.Text.Trim(); }
        }

        public override bool IsValid
        {
            get
            {
                return new[] { txtDeviceId, txtName, txtLine1, txtCity, txtCountry, txtPhone }.All(box => box.Text.Trim().Length > 0);
            }
        }

        public void LoadFromManifest()
        {
            m_loading = true;
            txtDeviceId.Text = m_manifest.DeviceId;
            foreach (KeyValuePair<TextBox, string> field in AddressFields())
            {
                string value;
                field.Key.Text = m_manifest.ReturnAddress.TryGetValue(field.Value, out value) ? value : string.Empty;
            }
            m_loading = false;
            OnFieldChanged(this, EventArgs.Empty);
        }

        public void SaveToManifest()
        {
            m_manifest.DeviceId = txtDeviceId.Text.Trim();
            foreach (KeyValuePair<TextBox, string> field in AddressFields())
            {
                m_manifest.ReturnAddress[field.Value] = field.Key.Text.Trim();
            }
        }

        public string GetManifestText()
        {
            return txtManifest.Text.Replace(Environment.NewLine, "\n");
        }

        public override void OnShowFromNext(BaseWizardForm form)
        {
            OnFieldChanged(this, EventArgs.Empty);
        }

        private Dictionary<TextBox, string> AddressFields()
        {
            return new Dictionary<TextBox, string>
            {
                { txtName, "name" }, { txtLine1, "street1" }, { txtLine2, "street2" }, { txtCity, "city" }, { txtState, "stateOrProvince" }, { txtZipCode, "postalCode" },
                { txtCountry, "country" }, { txtPhone, "phoneNumber" }, { txtEmail, "email" }, { txtFax, "fax" }, { txtNotes, "notes" }
            };
        }

        private void OnFieldChanged(object sender, EventArgs e)
        {
            if (m_loading || m_manifest == null)
            {
                return;
            }
            SaveToManifest();
            string text = m_manifest.GetManifestText();
            var keys = new HashSet<string>(text.Split('\n').Select(line => line.Split(':')[0]));
            bool kept = false;
            foreach (string line in manifestLines.Select(line => line.TrimEnd('\r')).Where(line => line.Trim().Length > 0))
            {
                kept = char.IsWhiteSpace(line[0]) ? kept : !keys.Contains(line.Split(':')[0]);
                if (kept)
                {
                    text += line + "\n";
                }
            }
            txtManifest.Text = text.Replace("\n", Environment.NewLine);
            OnChanged();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Address));
            this.lblDeviceId = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.lblCity = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.lblZipCode = new System.Windows.Forms.Label();
            this.lblCountry = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblFax = new System.Windows.Forms.Label();
            this.lblNotes = new System.Windows.Forms.Label();
            this.lblReturnAddress = new System.Windows.Forms.Label();
            this.lblManifest = new System.Windows.Forms.Label();
            this.txtDeviceId = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtLine1 = new System.Windows.Forms.TextBox();
            this.txtLine2 = new System.Windows.Forms.TextBox();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.txtState = new System.Windows.Forms.TextBox();
            this.txtZipCode = new System.Windows.Forms.TextBox();
            this.txtCountry = new System.Windows.Forms.TextBox();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.txtManifest = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            resources.ApplyResources(this.lblDeviceId, "lblDeviceId");
            this.lblDeviceId.Name = "lblDeviceId";
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            resources.ApplyResources(this.lblLine1, "lblLine1");
            this.lblLine1.Name = "lblLine1";
            resources.ApplyResources(this.lblLine2, "lblLine2");
            this.lblLine2.Name = "lblLine2";
            resources.ApplyResources(this.lblCity, "lblCity");
            this.lblCity.Name = "lblCity";
            resources.ApplyResources(this.lblState, "lblState");
            this.lblState.Name = "lblState";
            resources.ApplyResources(this.lblZipCode, "lblZipCode");
            this.lblZipCode.Name = "lblZipCode";
            resources.ApplyResources(this.lblCountry, "lblCountry");
            this.lblCountry.Name = "lblCountry";
            resources.ApplyResources(this.lblPhone, "lblPhone");
            this.lblPhone.Name = "lblPhone";
            resources.ApplyResources(this.lblEmail, "lblEmail");
            this.lblEmail.Name = "lblEmail";
            resources.ApplyResources(this.lblFax, "lblFax");
            this.lblFax.Name = "lblFax";
            resources.ApplyResources(this.lblNotes, "lblNotes");
            this.lblNotes.Name = "lblNotes";
            resources.ApplyResources(this.lblReturnAddress, "lblReturnAddress");
            this.lblReturnAddress.Name = "lblReturnAddress";
            resources.ApplyResources(this.lblManifest, "lblManifest");
            this.lblManifest.Name = "lblManifest";
            resources.ApplyResources(this.txtDeviceId, "txtDeviceId");
            this.txtDeviceId.Name = "txtDeviceId";
            this.txtDeviceId.TextChanged += new System.EventHandler(this.OnFieldChanged);
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.TextChanged += new System.EventHandler(this.OnFieldChanged);
            resources.ApplyResources(this.txtLine1, "txtLine1");
            this.txtLine1.Name = "txtLine1";
            this.txtLine1.TextChanged += new System.EventHandler(this.OnFieldChanged);
            resources.ApplyResources(this.txtLine2, "txtLine2");
            this.txtLine2.Name = "txtLine2";
            this.txtLine2.TextChanged += new System.EventHandler(this.OnFieldChanged);
            resources.ApplyResources(this.txtCity, "txtCity");
            this.txtCity.Name = "txtCity";
            this.txtCity.TextChanged += new System.EventHandler(this.OnFieldChanged);
            resources.ApplyResources(this.txtState, "txtState");
            this.txtState.Name = "txtState";
            this.txtState.TextChanged += new System.EventHandler(this.OnFieldChanged);
            resources.ApplyResources(this.txtZipCode, "txtZipCode");
            this.txtZipCode.Name = "txtZipCode";
            this.txtZipCode.TextChanged += new System.EventHandler(this.OnFieldChanged);
            resources.ApplyResources(this.txtCountry, "txtCountry");
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.TextChanged += new System.EventHandler(this.OnFieldChanged);
            resources.ApplyResources(this.txtPhone, "txtPhone");
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.TextChanged += new System.EventHandler(this.OnFieldChanged);
            resources.ApplyResources(this.txtEmail, "txtEmail");
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.TextChanged += new System.EventHandler(this.OnFieldChanged);
            resources.ApplyResources(this.txtFax, "txtFax");
            this.txtFax.Name = "txtFax";
            this.txtFax.TextChanged += new System.EventHandler(this.OnFieldChanged);
            resources.ApplyResources(this.txtNotes, "txtNotes");
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.TextChanged += new System.EventHandler(this.OnFieldChanged);
            resources.ApplyResources(this.txtManifest, "txtManifest");
            this.txtManifest.Name = "txtManifest";
            this.txtNotes.Multiline = true;
            this.txtManifest.Multiline = true;
            this.txtManifest.ReadOnly = true;
            this.txtManifest.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblDeviceId);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.lblLine2);
            this.Controls.Add(this.lblCity);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.lblZipCode);
            this.Controls.Add(this.lblCountry);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.lblFax);
            this.Controls.Add(this.lblNotes);
            this.Controls.Add(this.lblReturnAddress);
            this.Controls.Add(this.lblManifest);
            this.Controls.Add(this.txtDeviceId);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtLine1);
            this.Controls.Add(this.txtLine2);
            this.Controls.Add(this.txtCity);
            this.Controls.Add(this.txtState);
            this.Controls.Add(this.txtZipCode);
            this.Controls.Add(this.txtCountry);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.txtFax);
            this.Controls.Add(this.txtNotes);
            this.Controls.Add(this.txtManifest);
            this.Name = "Address";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
