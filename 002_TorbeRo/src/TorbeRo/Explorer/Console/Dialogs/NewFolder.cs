/*
 * A single-field name dialog: OK is enabled only while the trimmed text is non-empty. Its click
 * handler can keep the dialog open when the name contains a disallowed string. Subclasses reuse
 * the protected controls and override the text-changed and click handlers, and ShowMfaDialog
 * reuses the form to prompt for a token code.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;
using Localization;
using Resources=TorbeRo.Explorer.Console.Properties.Resources;

namespace TorbeRo.Explorer.Console.Dialogs
{
	public class NewFolder : Form
    {
        #region properties

        private bool m_validateFolderChars = true;

        private IContainer components = null;
        protected Button OkButton;
        /// <summary>
        /// This field hides Form.CancelButton. InitializeComponent assigns the form property
        /// through base.CancelButton, so Escape still triggers the button.
        /// </summary>
        protected new Button CancelButton;
        protected Label FolderNameLabel;
        protected TextBox NameTextBox;

        /// <summary>
        /// Trimmed, so "  docs " is reported as "docs", and subclass validation sees the trimmed
        /// value.
        /// </summary>
        public virtual string EnteredName
        {
            get
            {
                return NameTextBox.Text.Trim();
            }
        }

        public virtual void SetEnteredName(string value)
        {
            NameTextBox.Text = value;
        }

        public void SetFolderLabel(string caption)
        {
            this.FolderNameLabel.Text = caption;
        }

        [DefaultValue(false)]
        public bool BucketMode
        {
            // Only true has an effect; false leaves the title and label unchanged.
            set
            {
                if (value)
                {
                    this.Text = Resources.strCreateNewBucket;
                    this.FolderNameLabel.Text = Resources.strBucketName;
                }
            }
        }

        [DefaultValue(true)]
        public bool ValidateSlashes
        {
            get
            {
                return m_validateFolderChars;
            }
            set
            {
                m_validateFolderChars = value;
            }
        }

        #endregion

	    public NewFolder()
		{
			InitializeComponent();
            Icon = OptionsFactory.ProductIcon;
		}

        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewFolder));
            this.OkButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.FolderNameLabel = new System.Windows.Forms.Label();
            this.NameTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.OkButton, "btnOK");
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Name = "btnOK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OnOkClicked);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.CancelButton, "btnCancel");
            this.CancelButton.CausesValidation = false;
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Name = "btnCancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            // 
            // lblFolderName
            // 
            resources.ApplyResources(this.FolderNameLabel, "lblFolderName");
            this.FolderNameLabel.Name = "lblFolderName";
            // 
            // txtName
            // 
            resources.ApplyResources(this.NameTextBox, "txtName");
            this.NameTextBox.Name = "txtName";
            this.NameTextBox.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // NewFolder
            // 
            this.AcceptButton = this.OkButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.CancelButton = this.CancelButton;
            this.Controls.Add(this.NameTextBox);
            this.Controls.Add(this.FolderNameLabel);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewFolder";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

	    protected virtual void txtName_TextChanged(object sender, EventArgs e)
        {
            this.OkButton.Enabled = !NameTextBox.Text.Trim().Equals(string.Empty);
        }

        protected virtual void OnOkClicked(object sender, EventArgs e)
        {
            if (ValidateSlashes)
            {
                if (EnteredName.Contains(StringTable.GetString429()))
                {
                    MessageBox.Show(this, string.Format(Resources.strYouCantUseSlash,
                        StringTable.GetString429()), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Resetting to None cancels the close that btnOK's DialogResult.OK would
                    // otherwise cause, so the user can correct the name.
                    DialogResult = DialogResult.None;
                }
            }
        }

        /// <summary>
        /// Returns null when the dialog is not closed with OK, otherwise the trimmed entry.
        /// ValidateSlashes keeps its default of true here.
        /// </summary>
        public static string ShowMfaDialog(IWin32Window parent)
        {
            NewFolder dlg = new NewFolder();
            dlg.Text = Resources.strMFA;

            dlg.FolderNameLabel.Text = Resources.strEnterTokenCode;
            if (dlg.ShowDialog(parent) != DialogResult.OK)
            {
                return null;
            }
            return dlg.EnteredName;
        }

        /// <summary>
        /// Among punctuation only '.', '_' and '-' are allowed, and anything else that is not a
        /// letter or digit, e.g. a space or '+', returns false. Any Unicode letter passes, and an
        /// empty string returns true.
        /// </summary>
        protected static bool HasValidNameCharacters(string s)
        {
            foreach (char c in s)
            {
                if (char.IsPunctuation(c))
                {
                    if (c == '.' || c == '_' || c == '-')
                    {
                        continue;
                    }
                    return false;
                }
                if (!char.IsLetter(c) && !char.IsDigit(c))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
