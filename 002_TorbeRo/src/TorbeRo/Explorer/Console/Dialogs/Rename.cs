/*
 * A modal dialog for entering a new name. Callers seed it with SetName, then read GetNewName
 * (trimmed text) and GetOriginalName after it closes. Confirming checks the name for prohibited
 * symbols (only when CheckInvalidCharacters is set) and for a slash, and keeps the dialog open if
 * either is found. A name equal to the original closes it with Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Options;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class Rename : Form
    {
        private bool _useConstraints;
        private System.ComponentModel.IContainer components;
        private TextBox txtOutput;
        protected Button OkButton;
        protected Button DismissButton;
        protected Label NameLabel;
        /// <summary>
        /// Holds the text passed to SetName. It stays empty until SetName is called.
        /// </summary>
        private string oldValue = string.Empty;

        public Rename()
        {
            InitializeComponent();
            Icon = OptionsFactory.ProductIcon;
        }

        public virtual string GetOriginalName()
        {
            return oldValue;
        }

        public virtual string GetNewName()
        {
            return txtOutput.Text.Trim();
        }

        public virtual void SetName(string value)
        {
            txtOutput.Text = value;
            oldValue = value;
        }

        /// <summary>
        /// Use checks against prohibited symbols or not.
        /// </summary>
        /// <value><c>true</c> if check constraints; otherwise, <c>false</c>.</value>
        [System.ComponentModel.DefaultValue(false)]
        public bool CheckInvalidCharacters
        {
            get { return _useConstraints; }
            set { _useConstraints = value; }
        }

        private void txtOutput_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only input, such as "   ", trims to empty and disables OK.
            OkButton.Enabled = !txtOutput.Text.Trim().Equals(string.Empty);
        }

        protected virtual void OnConfirm(object sender, EventArgs e)
        {
            // Resetting DialogResult to None cancels the OK button's close, so the user can edit
            // the name again.
            if (_useConstraints && CheckRegularSteam(GetNewName(), PathHelper.ProhibitedNameSymbols))
            {
                MessageBox.Show(this,
                                string.Format(Properties.Resources.strFileNameCantContain,
                                              Properties.Resources.ProhibitedNameSymbols),
                                Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None;
            }
            else if (GetNewName().Contains(PathHelper.LeftSlash))
            {
                MessageBox.Show(this, string.Format(Properties.Resources.strYouCantUseSlash, PathHelper.LeftSlash),
                                Text,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                DialogResult = DialogResult.None;
            }

            // An unchanged name returns Cancel, so callers can treat it as no rename.
            if (oldValue.Equals(GetNewName()))
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Returns true at the first character of invalidChars found in source, and false for an
        /// empty set. For example, with '*' in the set, "a*b" returns true.
        /// </summary>
        private static bool CheckRegularSteam(string source, IEnumerable<char> invalidChars)
        {
            foreach (var c in invalidChars)
            {
                if (source.Contains(c.ToString())) return true;
            }
            return false;
        }


        #region Windows Form Designer generated code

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Rename));
            this.OkButton = new System.Windows.Forms.Button();
            this.DismissButton = new System.Windows.Forms.Button();
            this.NameLabel = new System.Windows.Forms.Label();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // OkButton
            // 
            resources.ApplyResources(this.OkButton, "btnOk");
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Name = "btnOk";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OnConfirm);
            // 
            // DismissButton
            // 
            resources.ApplyResources(this.DismissButton, "btnCancel");
            this.DismissButton.CausesValidation = false;
            this.DismissButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.DismissButton.Name = "btnCancel";
            this.DismissButton.UseVisualStyleBackColor = true;
            // 
            // NameLabel
            // 
            resources.ApplyResources(this.NameLabel, "label1");
            this.NameLabel.Name = "label1";
            // 
            // txtOutput
            // 
            resources.ApplyResources(this.txtOutput, "txtOutput");
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.TextChanged += new System.EventHandler(this.txtOutput_TextChanged);
            // 
            // Rename
            // 
            this.AcceptButton = this.OkButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.DismissButton;
            this.Controls.Add(this.txtOutput);
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.DismissButton);
            this.Controls.Add(this.OkButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Rename";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
