/*
 * Collects one recipient for a grant. The user either types an ID or, when the license check
 * passes, picks an address-book entry from a combo box. The caller reads GetRecipient once the
 * dialog closes with OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class AddUser : Form
    {
        private IContainer components = null;

        public AddUser()
        {
            InitializeComponent();
            Icon = OptionsFactory.ProductIcon;
            // rbGrantee starts checked, so hiding both radios fixes the choice: IsGroupSelected
            // then returns false unless a caller changes the buttons.
            rbUser.Visible = false;
            rbGrantee.Visible = false;
            lblUserID.Visible = false;
            // This fixed height replaces the resource-supplied size once the radios and label are
            // hidden.
            this.Height = 125;

            MyInitializeComponent();
        }


        /// <summary>
        /// When the license check passes, the combo lists every address-book item. Otherwise it
        /// becomes a Simple-style box with no list, so only free text can be entered.
        /// </summary>
        private void MyInitializeComponent()
        {
            if (LicenseState.IsDriverOrConsole())
            {
                foreach (AddressBookItem item in OptionsFactory.Factory.Serializer.AddressBook)
                {
                    cbUserID.Items.Add(item);
                }
            }
            else
            {
                cbUserID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddUser));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblDescription = new System.Windows.Forms.Label();
            this.rbGrantee = new System.Windows.Forms.RadioButton();
            this.rbUser = new System.Windows.Forms.RadioButton();
            this.lblUserID = new System.Windows.Forms.Label();
            this.cbUserID = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // rbGrantee
            // 
            resources.ApplyResources(this.rbGrantee, "rbGrantee");
            this.rbGrantee.Checked = true;
            this.rbGrantee.Name = "rbGrantee";
            this.rbGrantee.TabStop = true;
            this.rbGrantee.UseVisualStyleBackColor = true;
            this.rbGrantee.CheckedChanged += new System.EventHandler(this.rbGrantee_CheckedChanged);
            // 
            // rbUser
            // 
            resources.ApplyResources(this.rbUser, "rbUser");
            this.rbUser.Name = "rbUser";
            this.rbUser.UseVisualStyleBackColor = true;
            // 
            // lblUserID
            // 
            this.lblUserID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblUserID, "lblUserID");
            this.lblUserID.Name = "lblUserID";
            // 
            // cbUserID
            // 
            this.cbUserID.FormattingEnabled = true;
            resources.ApplyResources(this.cbUserID, "cbUserID");
            this.cbUserID.Name = "cbUserID";
            this.cbUserID.TextChanged += new System.EventHandler(this.cbUserID_TextChanged);
            // 
            // AddUser
            // 
            this.AcceptButton = this.btnSave;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.cbUserID);
            this.Controls.Add(this.lblUserID);
            this.Controls.Add(this.rbUser);
            this.Controls.Add(this.rbGrantee);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddUser";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Button btnCancel;
        private Button btnSave;
        private Label lblDescription;
        private RadioButton rbUser;
        private RadioButton rbGrantee;
        private Label lblUserID;
        private ComboBox cbUserID;

        public string GetRecipient()
        {
            // A picked entry yields its Email, or its CanonicalID when Email is null or empty.
            // Typed text is returned trimmed, so "  abc " gives "abc".
            AddressBookItem selectedAddress = cbUserID.SelectedItem as AddressBookItem;
            if (selectedAddress != null)
            {
                if (!string.IsNullOrEmpty(selectedAddress.Email))
                {
                    return selectedAddress.Email;
                }
                return selectedAddress.CanonicalID;
            }
            else
            {
                return cbUserID.Text.Trim();
            }
        }

        public bool IsGroupSelected
        {
            get
            {
                return !this.rbGrantee.Checked;
            }
        }

        private void cbUserID_TextChanged(object sender, EventArgs e)
        {
            // This checks the untrimmed text, so whitespace alone enables Save. With no item
            // selected, GetRecipient then returns an empty string.
            this.btnSave.Enabled = !string.IsNullOrEmpty(cbUserID.Text);
        }

        private void rbGrantee_CheckedChanged(object sender, EventArgs e)
        {
            this.lblDescription.Text = this.rbGrantee.Checked ? Resources.strAddUserDescription : Resources.strAddGroupDescription;
        }
    }
}
