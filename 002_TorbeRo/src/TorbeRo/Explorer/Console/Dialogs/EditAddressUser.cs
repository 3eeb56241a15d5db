/*
 * Dialog for adding or editing a contact's name, email, company and phone. The caller may preset
 * fields through the properties. OK stays disabled until the entries pass ValidateForm, which
 * reruns on every edit of name, email or company.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Shared.Dialogs;
using TorbeRo.Explorer.Console.Properties;
using Localization;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class EditAddressUser : BaseDialog
    {
        private IContainer components;
        private Label lblFolder;
        private Label label1;
        private TextBox textName;
        private TextBox textEmail;
        protected Label labelHint;
        protected Label separatorPanel;
        protected PictureBox pictureContact;
        private TextBox textCompany;
        private Label labelCompany;
        private TextBox textPhone;
        private Label labelPhone;

        public EditAddressUser()
        {
            InitializeComponent();
            ValidateForm();
        }

        public string UserName
        {
            get { return textName.Text; }
            set { textName.Text = value; }
        }

        public string UserEmail
        {
            get { return textEmail.Text; }
            set { textEmail.Text = value; }
        }

        public new string CompanyName
        {
            get { return textCompany.Text.Trim(); }
            // Company and phone are trimmed on both get and set, and null stays null, while name
            // and email pass through as typed.
            set { textCompany.Text = value == null ? null : value.Trim(); }
        }

        public string Phone
        {
            get { return textPhone.Text.Trim(); }
            set { textPhone.Text = value == null ? null : value.Trim(); }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            // A name set before showing selects the edit caption; an empty name gives the add
            // caption.
            bool isNew = !String.IsNullOrEmpty(textName.Text);
            this.Text = isNew ? Resources.strEditUserCaption : Resources.strAddUserCaption;
        }


        private void OnNameChanged(object sender, EventArgs e)
        {
            ValidateForm();
        }

        private void ValidateForm()
        {
            // OK needs a name plus either an email or a company, and phone never counts. For
            // example, a name and a company with no email enables OK.
            btnOK.Enabled = !String.IsNullOrEmpty(textName.Text) &&
                            (!String.IsNullOrEmpty(textEmail.Text) || !String.IsNullOrEmpty(textCompany.Text));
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditAddressUser));
            this.lblFolder = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textName = new System.Windows.Forms.TextBox();
            this.textEmail = new System.Windows.Forms.TextBox();
            this.labelHint = new System.Windows.Forms.Label();
            this.separatorPanel = new System.Windows.Forms.Label();
            this.pictureContact = new System.Windows.Forms.PictureBox();
            this.textCompany = new System.Windows.Forms.TextBox();
            this.labelCompany = new System.Windows.Forms.Label();
            this.textPhone = new System.Windows.Forms.TextBox();
            this.labelPhone = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureContact)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, StringTable.GetString434());
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, StringTable.GetString435());
            // 
            // bottomLine
            // 
            resources.ApplyResources(this.bottomLine, StringTable.GetString436());
            // 
            // lblFolder
            // 
            resources.ApplyResources(this.lblFolder, StringTable.LblFolderKey());
            this.lblFolder.Name = StringTable.LblFolderKey();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, StringTable.Label1Key());
            this.label1.Name = StringTable.Label1Key();
            // 
            // textName
            // 
            resources.ApplyResources(this.textName, StringTable.TextNameKey());
            this.textName.Name = StringTable.TextNameKey();
            this.textName.TextChanged += new System.EventHandler(this.OnNameChanged);
            // 
            // textEmail
            // 
            resources.ApplyResources(this.textEmail, StringTable.CachedString92());
            this.textEmail.Name = StringTable.CachedString92();
            this.textEmail.TextChanged += new System.EventHandler(this.OnNameChanged);
            // 
            // labelHint
            // 
            resources.ApplyResources(this.labelHint, StringTable.CachedString9());
            this.labelHint.Name = StringTable.CachedString9();
            // 
            // separatorPanel
            // 
            resources.ApplyResources(this.separatorPanel, StringTable.SeparatorPanelKey());
            this.separatorPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.separatorPanel.Name = StringTable.SeparatorPanelKey();
            // 
            // pictureContact
            // 
            this.pictureContact.Image = global::TorbeRo.Explorer.Console.Properties.Resources.contact32;
            resources.ApplyResources(this.pictureContact, StringTable.GetString624());
            this.pictureContact.Name = StringTable.GetString624();
            this.pictureContact.TabStop = false;
            // 
            // textCompany
            // 
            resources.ApplyResources(this.textCompany, StringTable.TextCompanyKey());
            this.textCompany.Name = StringTable.TextCompanyKey();
            this.textCompany.TextChanged += new System.EventHandler(this.OnNameChanged);
            // 
            // labelCompany
            // 
            resources.ApplyResources(this.labelCompany, StringTable.LabelCompanyKey());
            this.labelCompany.Name = StringTable.LabelCompanyKey();
            // 
            // textPhone
            // 
            resources.ApplyResources(this.textPhone, StringTable.TextPhoneKey());
            this.textPhone.Name = StringTable.TextPhoneKey();
            // 
            // labelPhone
            // 
            resources.ApplyResources(this.labelPhone, StringTable.LabelPhoneKey());
            this.labelPhone.Name = StringTable.LabelPhoneKey();
            // 
            // EditAddressUser
            // 
            resources.ApplyResources(this, StringTable.CachedString7());
            this.Controls.Add(this.textCompany);
            this.Controls.Add(this.labelCompany);
            this.Controls.Add(this.textPhone);
            this.Controls.Add(this.labelPhone);
            this.Controls.Add(this.labelHint);
            this.Controls.Add(this.separatorPanel);
            this.Controls.Add(this.pictureContact);
            this.Controls.Add(this.textName);
            this.Controls.Add(this.lblFolder);
            this.Controls.Add(this.textEmail);
            this.Controls.Add(this.label1);
            this.Name = StringTable.EditAddressUserName();
            this.Load += new System.EventHandler(this.OnLoad);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.textEmail, 0);
            this.Controls.SetChildIndex(this.lblFolder, 0);
            this.Controls.SetChildIndex(this.textName, 0);
            this.Controls.SetChildIndex(this.pictureContact, 0);
            this.Controls.SetChildIndex(this.separatorPanel, 0);
            this.Controls.SetChildIndex(this.labelHint, 0);
            this.Controls.SetChildIndex(this.labelPhone, 0);
            this.Controls.SetChildIndex(this.textPhone, 0);
            this.Controls.SetChildIndex(this.labelCompany, 0);
            this.Controls.SetChildIndex(this.textCompany, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureContact)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
