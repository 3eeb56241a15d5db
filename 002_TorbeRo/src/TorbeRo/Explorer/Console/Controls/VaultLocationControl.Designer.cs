using Localization;

namespace TorbeRo.Explorer.Console.Controls
{
	partial class VaultLocationControl
	{
		private System.ComponentModel.IContainer components = null;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VaultLocationControl));
			this.SuspendLayout();
			// 
			// lblS3Location
			// 
			resources.ApplyResources(this.lblS3Location, StringTable.LblS3LocationName());
			// 
			// cbxBucketLocation
			// 
			resources.ApplyResources(this.cbxBucketLocation, StringTable.CbxBucketLocationName());
			// 
			// VaultLocationControl
			// 
			resources.ApplyResources(this, StringTable.CachedString7());
			this.Name = StringTable.VaultLocationControlName();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
