/*
 * Modal dialog that asks for two text values and returns them trimmed through UserName and
 * SecretKey. Both text boxes share one TextChanged handler, which calls ValidateForm to keep OK
 * enabled only while both boxes have text.
 */
using System;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Options;
using System.ComponentModel;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class AddSGUser : Form
    {
        #region Designer Managed Code

        private IContainer components;
        private Button btnCancel;
        private Button btnOK;
        private Label label1;
        private Label label2;
        private TextBox textBoxEmail;
        private TextBox textBoxListID;

        #endregion

        #region Constructor

        public AddSGUser()
        {
            InitializeComponent();
            Icon = OptionsFactory.ProductIcon;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the first text box with surrounding whitespace removed, so "  a@b  " becomes
        /// "a@b".
        /// </summary>
        public string UserName
        {
            get
            {
                return textBoxEmail.Text.Trim();
            }
        }

        /// <summary>
        /// Returns the second text box trimmed; only the text box reads a list ID.
        /// </summary>
        public string SecretKey
        {
            get
            {
                return textBoxListID.Text.Trim();
            }
        }

        #endregion

        #region Events Handling


        private void textBox_TextChanged(object sender,  EventArgs e)
        {
            ValidateForm();
        }


        #endregion

        #region Methods

        /// <summary>
        /// Tests the untrimmed text. A box holding only spaces still enables OK, and the matching
        /// property then returns an empty string.
        /// </summary>
        private void ValidateForm()
        {
            btnOK.Enabled = !string.IsNullOrEmpty(textBoxEmail.Text) && !string.IsNullOrEmpty(textBoxListID.Text);
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddSGUser));
            btnCancel = new System.Windows.Forms.Button();
            btnOK = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            textBoxEmail = new System.Windows.Forms.TextBox();
            textBoxListID = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.CausesValidation = false;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Name = "btnCancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(btnOK, "btnOK");
            btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOK.Name = "btnOK";
            btnOK.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // textBoxEmail
            // 
            resources.ApplyResources(textBoxEmail, "textBoxEmail");
            textBoxEmail.Name = "textBoxEmail";
            textBoxEmail.TextChanged += textBox_TextChanged;
            // 
            // textBoxListID
            // 
            resources.ApplyResources(textBoxListID, "textBoxListID");
            textBoxListID.Name = "textBoxListID";
            textBoxListID.TextChanged += textBox_TextChanged;
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // AddSGUser
            // 
            resources.ApplyResources(this, "$this");
            AcceptButton = btnOK;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            Controls.Add(textBoxListID);
            Controls.Add(label2);
            Controls.Add(textBoxEmail);
            Controls.Add(label1);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AddSGUser";
            ShowInTaskbar = false;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
