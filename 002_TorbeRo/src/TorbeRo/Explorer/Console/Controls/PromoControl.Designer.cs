using Localization;

namespace TorbeRo.Explorer.Console.Controls
{
	partial class PromoControl
	{
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Button btnClose;
		private PromoBrowser webBrowser;
		private System.Windows.Forms.Label lblSeparator;
		private System.Windows.Forms.Button btnLeft;
		private System.Windows.Forms.Button btnRight;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PromoControl));
			this.btnClose = new System.Windows.Forms.Button();
			this.lblSeparator = new System.Windows.Forms.Label();
			this.btnLeft = new System.Windows.Forms.Button();
			this.btnRight = new System.Windows.Forms.Button();
			this.webBrowser = new PromoBrowser();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, StringTable.BtnCloseName());
			this.btnClose.BackgroundImage = TorbeRo.Explorer.Console.Properties.Resources.close;
			this.btnClose.FlatAppearance.BorderSize = 0;
			this.btnClose.Name = StringTable.BtnCloseName();
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnCloseClick);
			// 
			// lblSeparator
			// 
			this.lblSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.lblSeparator, StringTable.LblSeparatorName());
			this.lblSeparator.Name = StringTable.LblSeparatorName();
			// 
			// btnLeft
			// 
			resources.ApplyResources(this.btnLeft, StringTable.BtnLeftName());
			this.btnLeft.BackgroundImage = TorbeRo.Explorer.Console.Properties.Resources.promoLeft;
			this.btnLeft.FlatAppearance.BorderSize = 0;
			this.btnLeft.Name = StringTable.BtnLeftName();
			this.btnLeft.UseVisualStyleBackColor = true;
			this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
			// 
			// btnRight
			// 
			resources.ApplyResources(this.btnRight, StringTable.GetString647());
			this.btnRight.BackgroundImage = TorbeRo.Explorer.Console.Properties.Resources.promoRight;
			this.btnRight.FlatAppearance.BorderSize = 0;
			this.btnRight.Name = StringTable.GetString647();
			this.btnRight.UseVisualStyleBackColor = true;
			this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
			// 
			// webBrowser
			// 
			resources.ApplyResources(this.webBrowser, StringTable.WebBrowserName());
			this.webBrowser.IsWebBrowserContextMenuEnabled = false;
			this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser.Name = StringTable.WebBrowserName();
			this.webBrowser.ScriptErrorsSuppressed = true;
			this.webBrowser.ScrollBarsEnabled = false;
			this.webBrowser.WebBrowserShortcutsEnabled = false;
			this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
			this.webBrowser.SizeChanged += new System.EventHandler(this.webBrowser_SizeChanged);
			// 
			// PromoControl
			// 
			resources.ApplyResources(this, StringTable.CachedString7());
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.webBrowser);
			this.Controls.Add(this.btnLeft);
			this.Controls.Add(this.btnRight);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lblSeparator);
			this.Name = StringTable.PromoControlName();
			this.ResumeLayout(false);
		}
	}
}
