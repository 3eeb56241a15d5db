using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TorbeRo.Shared.Controls
{
	public class YouAreNotSignedIn : UserControl
	{
		private IContainer components;
		private Label notSignedInLabel;
		private LinkLabel signInLink;

		public event EventHandler SignInRequested;

		public YouAreNotSignedIn()
		{
			InitializeComponent();
		}

		private void OnSignInClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (SignInRequested != null)
			{
				SignInRequested(this, EventArgs.Empty);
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(YouAreNotSignedIn));
			notSignedInLabel = new Label();
			signInLink = new LinkLabel();
			SuspendLayout();
			resources.ApplyResources(notSignedInLabel, "notSignedInLabel");
			notSignedInLabel.Name = "notSignedInLabel";
			resources.ApplyResources(signInLink, "signInLink");
			signInLink.Name = "signInLink";
			signInLink.TabStop = true;
			signInLink.LinkClicked += new LinkLabelLinkClickedEventHandler(OnSignInClicked);
			Controls.Add(signInLink);
			Controls.Add(notSignedInLabel);
			resources.ApplyResources(this, "$this");
			Name = "YouAreNotSignedIn";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
