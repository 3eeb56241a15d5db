using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TorbeRo.Shared.Controls
{
	public class YouAreSignedIn : UserControl
	{
		private IContainer components;
		private Label signedInLabel;
		private LinkLabel signOutLink;
		private string m_email;
		private string m_format;

		public event EventHandler SignOutRequested;

		public YouAreSignedIn()
		{
			InitializeComponent();
			m_format = signedInLabel.Text;
		}

		public string Email
		{
			get { return m_email; }
			set
			{
				m_email = value;
				signedInLabel.Text = string.Format(m_format, value);
			}
		}

		private void OnSignOutClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (SignOutRequested != null)
			{
				SignOutRequested(this, EventArgs.Empty);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(YouAreSignedIn));
			signedInLabel = new Label();
			signOutLink = new LinkLabel();
			SuspendLayout();
			resources.ApplyResources(signedInLabel, "signedInLabel");
			signedInLabel.Name = "signedInLabel";
			resources.ApplyResources(signOutLink, "signOutLink");
			signOutLink.Name = "signOutLink";
			signOutLink.TabStop = true;
			signOutLink.LinkClicked += new LinkLabelLinkClickedEventHandler(OnSignOutClicked);
			Controls.Add(signOutLink);
			Controls.Add(signedInLabel);
			resources.ApplyResources(this, "$this");
			Name = "YouAreSignedIn";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
