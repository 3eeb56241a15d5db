/*
 * Dialog that lists the top-level folders of a cloud account so the user can pick one or more.
 * Setting CloudAccount fills the title and description from the provider registered for the
 * account's cloud type. On load, a background worker receives that account, fetches the root's
 * folders, and returns either the array or the exception. The completion handler then fills the
 * list or shows the error. After the dialog closes, GetSelectedBuckets returns the FolderItem tags
 * of the selected rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs
{
	/// <summary>
	/// Form to select buckets.
	/// </summary>
	public class SelectBuckets : BaseDialog
	{
		private CloudAccount cloudAccount;

		/// <summary>
		/// Account whose buckets are listed.
		/// </summary>
		public CloudAccount CloudAccount
		{
			get
			{
				return cloudAccount;
			}
			set
			{
				cloudAccount = value;
				// The provider lookup is indexed by the account's cloud type, so the account must
				// be non-null and its type registered before this setter runs.
				Text = ProviderRegistry.GetProviders()[cloudAccount.GetSettings().CloudType].GetName();
				DescriptionLabel.Text = ProviderRegistry.GetProviders()[cloudAccount.GetSettings().CloudType].GetSelectContainersText();
			}
		}

		private System.ComponentModel.IContainer components;
		private System.ComponentModel.BackgroundWorker bwBuckets;
		

		/// <summary>
		/// Create and initialize a new instance of <see cref="SelectBuckets"/>
		/// </summary>
		public SelectBuckets()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Update buttons when selection changes.
		/// </summary>
		private void lvBuckets_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateButtons();
		}

		/// <summary>
		/// Resize header column.
		/// </summary>
		private void lvBuckets_Resize(object sender, EventArgs e)
		{
            // This keeps the single column 25 pixels narrower than the list. For example, a list
            // 300 wide gives a column 275 wide.
            columnHeader1.Width = lvBuckets.Size.Width - 25;
		}

		/// <summary>
		/// Run work on background thread.
		/// </summary>
		private void SelectBuckets_Load(object sender, EventArgs e)
		{
			bwBuckets = new BackgroundWorker();
			bwBuckets.WorkerSupportsCancellation = true;
			bwBuckets.DoWork += bwFolders_DoWork;
			bwBuckets.RunWorkerCompleted += bwFolders_RunWorkerCompleted;
			// The account is passed as the worker's argument. If it is null when the form loads,
			// the worker returns with no result and the list keeps the item added in
			// InitializeComponent.
			bwBuckets.RunWorkerAsync(CloudAccount);
		}

		/// <summary>
		/// Listing objects on worker thread,
		/// </summary>
		private void bwFolders_DoWork(object sender, DoWorkEventArgs e)
		{
			var sourcePath = e.Argument as CloudAccount;
			if (sourcePath == null)
				return;

			try
			{
				// A failure is stored as the result instead of being rethrown, so the completion
				// handler can tell an error from a listing by the result's type.
				e.Result = sourcePath.GetRoot().GetFolders();
			}
			catch (Exception ex)
			{
				e.Result = ex;
			}

			// Cancellation is checked only after the listing call returns, so a slow call is not
			// interrupted and its result is simply dropped.
			if (bwBuckets.CancellationPending)
				e.Cancel = true;
		}

		/// <summary>
		/// Show the listed buckets or the error.
		/// </summary>
		private void bwFolders_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A cancelled run, which closing the form requests, leaves the list untouched.
			if (e.Cancelled)
				return;

			if (e.Result is FolderItem[])
			{
				var entries = (FolderItem[])e.Result;
				AddEntries(entries, false);
			}
			if (e.Result is Exception)
			{
				lvBuckets.Items.Clear();
				// The message row uses image index 1 and has no tag, so GetSelectedBuckets never
				// returns it.
				lvBuckets.Items.Add(((Exception)e.Result).Message, 1);
				ErrorForm.ShowError(this, Resources.strErrorIsOccurred, (Exception)e.Result);
			}
		}

		/// <summary>
		/// Populate list of objects.
		/// </summary>		
		private void AddEntries(FolderItem[] entries, bool last)
		{
			lvBuckets.Items.Clear();

			foreach (var entry in entries)
			{
				var lvi = new ListViewItem(entry.GetDisplayName(), 0);
				lvi.Tag = entry;
				lvBuckets.Items.Add(lvi);

			}

			if (lvBuckets.Items.Count > 0)
				lvBuckets.Items[last ? lvBuckets.Items.Count - 1 : 0].Selected = true;
		}

		/// <summary>
		/// Stop background worker when form if closed.
		/// </summary>
		private void SelectBuckets_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (bwBuckets != null && bwBuckets.IsBusy)
				bwBuckets.CancelAsync();
		}

		/// <summary>
		/// Update button state depending on selected item
		/// </summary>
		private void UpdateButtons()
		{
			// OK also stays disabled while the worker is still busy.
			btnOK.Enabled = lvBuckets.SelectedItems.Count > 0 && !bwBuckets.IsBusy;
		}

		/// <summary>
		/// Get selected buckets.
		/// </summary>
		public List<FolderItem> GetSelectedBuckets() {
			var locations = new List<FolderItem>();
			foreach (ListViewItem item in lvBuckets.SelectedItems) {
				// Rows whose tag is not a FolderItem, such as the error row, are skipped.
				var location = item.Tag as FolderItem;
				if (location != null) {
					locations.Add(location);
				}
			}

			return locations;
		}

		/// <summary>
		/// Release all resources
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectBuckets));
			this.lvBuckets = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.lvIcons = new System.Windows.Forms.ImageList(this.components);
			this.DescriptionLabel = new System.Windows.Forms.Label();
			this.AclShareIcon = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.AclShareIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			// 
			// bottomLine
			// 
			resources.ApplyResources(this.bottomLine, "bottomLine");
			// 
			// lvBuckets
			// 
			resources.ApplyResources(this.lvBuckets, "lvBuckets");
			this.lvBuckets.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
			this.lvBuckets.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.lvBuckets.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvBuckets.HideSelection = false;
			this.lvBuckets.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("lvBuckets.Items")))});
			this.lvBuckets.Name = "lvBuckets";
			this.lvBuckets.ShowItemToolTips = true;
			this.lvBuckets.SmallImageList = this.lvIcons;
			this.lvBuckets.UseCompatibleStateImageBehavior = false;
			this.lvBuckets.View = System.Windows.Forms.View.Details;
			this.lvBuckets.Resize += new System.EventHandler(this.lvBuckets_Resize);
			this.lvBuckets.SelectedIndexChanged += new System.EventHandler(this.lvBuckets_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// lvIcons
			// 
			this.lvIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lvIcons.ImageStream")));
			this.lvIcons.TransparentColor = System.Drawing.Color.Transparent;
			this.lvIcons.Images.SetKeyName(0, "cloud_provider_cloudberry_16");
			this.lvIcons.Images.SetKeyName(1, "error");
			// 
			// DescriptionLabel
			// 
			resources.ApplyResources(this.DescriptionLabel, "lblDescription");
			this.DescriptionLabel.Name = "lblDescription";
			// 
			// AclShareIcon
			// 
			this.AclShareIcon.Image = global::TorbeRo.Explorer.Console.Properties.Resources.bucket_acl_share;
			resources.ApplyResources(this.AclShareIcon, "pbCloudCredentials");
			this.AclShareIcon.Name = "pbCloudCredentials";
			this.AclShareIcon.TabStop = false;
			// 
			// SelectBuckets
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.DescriptionLabel);
			this.Controls.Add(this.AclShareIcon);
			this.Controls.Add(this.lvBuckets);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "SelectBuckets";
			this.Load += new System.EventHandler(this.SelectBuckets_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectBuckets_FormClosing);
			this.Controls.SetChildIndex(this.lvBuckets, 0);
			this.Controls.SetChildIndex(this.AclShareIcon, 0);
			this.Controls.SetChildIndex(this.DescriptionLabel, 0);
			((System.ComponentModel.ISupportInitialize)(this.AclShareIcon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.ListView lvBuckets;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ImageList lvIcons;
        protected System.Windows.Forms.Label DescriptionLabel;
        protected System.Windows.Forms.PictureBox AclShareIcon;

		#endregion
	}
}
