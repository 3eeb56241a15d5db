/*
 * Modal prompt that closes with OK only when ConfigContentProcessor.CheckPassword accepts the
 * typed text against MasterPassword, which the caller must set before showing it. A rejected
 * password shows a warning and leaves the dialog open for another try.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Shared.Dialogs;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Explorer.Console.Options;
using Localization;

namespace TorbeRo.Explorer.Console.Dialogs
{
	public class AskMasterPassword : BaseDialog
	{
		private IContainer components;
		private TextBox textBoxPassword;
		private Label label1;
		private PictureBox pictureBox1;
		private string m_masterPassword;

		public AskMasterPassword()
		{
			InitializeComponent();
			Text = OptionsFactory.ProductName;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			bool ok = false;
			try
			{
				// Any exception from the check counts as a wrong password; reaching the next line
				// means the check passed.
				ConfigContentProcessor.CheckPassword(MasterPassword, textBoxPassword.Text);
				ok = true;
			}
			catch
			{
				// expected exception, do nothing
			}

			if (!ok)
			{
                MessageBox.Show(this, Resources.strPasswordIsInvalid, OptionsFactory.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// The OK button has DialogResult None, so only this assignment closes the form, and
			// only after a successful check.
			DialogResult = DialogResult.OK;
		}

		public string EnteredPassword
		{
			get
			{
				return textBoxPassword.Text;
			}
		}

		public string MasterPassword
		{
			get { return m_masterPassword; }
			set { m_masterPassword = value; }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AskMasterPassword));
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, StringTable.GetString434());
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, StringTable.GetString435());
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// bottomLine
			// 
			resources.ApplyResources(this.bottomLine, StringTable.GetString436());
			// 
			// textBoxPassword
			// 
			resources.ApplyResources(this.textBoxPassword, StringTable.TextBoxPasswordKey());
			this.textBoxPassword.Name = StringTable.TextBoxPasswordKey();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, StringTable.CachedString9());
			this.label1.Name = StringTable.CachedString9();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::TorbeRo.Explorer.Console.Properties.Resources.shiled;
			resources.ApplyResources(this.pictureBox1, StringTable.GetString624());
			this.pictureBox1.Name = StringTable.GetString624();
			this.pictureBox1.TabStop = false;
			// 
			// AskMasterPassword
			// 
			resources.ApplyResources(this, StringTable.CachedString7());
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.textBoxPassword);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.label1);
			this.Name = StringTable.AskMasterPasswordName();
			this.ShowInTaskbar = true;
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.pictureBox1, 0);
			this.Controls.SetChildIndex(this.textBoxPassword, 0);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
