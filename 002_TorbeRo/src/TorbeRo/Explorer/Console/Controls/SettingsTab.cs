/*
 * A tab that lists the stored settings of one cloud type and lets the user add, edit or delete
 * them. LoadSettings fills the list view, keeping a reference to each settings object in the
 * item's Tag. The Add and Edit buttons and a double-click all go through EditSettings, which runs
 * the shared EditForm dialog and then writes the result to both the list and
 * OptionsFactory.Factory. Delete asks for confirmation, then removes the item from the list and
 * the factory.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using TorbeRo.Base;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console.Dialogs.EditForm;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Controls
{
	public class SettingsTab : UserControl
	{
		public SettingsTab()
		{
			InitializeComponent();
			// The same image list is searched by key in LoadSettings and GetImageIndex.
			settingsList.LargeImageList = ProviderRegistry.GetLargeImageList();
			// Nothing is selected yet, so Edit and Delete start disabled.
			SetButtonsState();
		}

		#region IMPLEMENTATION	
		
		/// <summary>
		/// The first item added has no Tag. Selecting it keeps Edit and Delete disabled, and
		/// double-clicking it calls EditSettings with null, which opens the dialog for a new entry.
		/// The list is not cleared first, so a second call adds a second such item.
		/// </summary>
		public void LoadSettings(IList settings, CloudType cloudType)
		{
			// Add a 'New' item to the list.
			settingsList.Items.Add(Resources.strNewInstance, ProviderRegistry.GetLargeImageList().Images.IndexOfKey(cloudType + (Localization.StringTable.GetString1642())));
			// Add all the items.
			IEnumerator enumerator = settings.GetEnumerator();
			while (enumerator.MoveNext())
			{
				// Each element must be a Settings object, or this cast throws
				// InvalidCastException.
				Settings s = (Settings)enumerator.Current;
				if (s.CloudType.Equals(cloudType))
				{
					AddSettingsItem(s);
				}
			}
		}

		private void _lvAccounts_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				// We hit-test the mouse position to see if we are clicking on a listview item.
				Point p = new Point(Cursor.Position.X, Cursor.Position.Y);
				// Cursor.Position is in screen coordinates, but HitTest expects client
				// coordinates.
				p = settingsList.PointToClient(p);
				ListViewHitTestInfo li = settingsList.HitTest(p);

				// If we clicked on an item.
				if (li.Item != null)
				{
					EditSettings(li.Item.Tag as ISettings, li.Item);
				}
			}
			catch (Exception ex)
			{
				ErrorForm.ShowError(this, Resources.strFailedToEditAccount, ex);
			}
		}

		private void OnListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetButtonsState();
		}

		private void SetButtonsState()
		{
			// MultiSelect is false, so at most one item can be selected.
			bool bEnabled = settingsList.SelectedItems != null && settingsList.SelectedItems.Count > 0;
			if (bEnabled)
			{
				// Items without a Tag, such as the 'New' entry, cannot be edited or deleted.
				bEnabled = settingsList.SelectedItems[0].Tag != null;
			}
			_btnEdit.Enabled = bEnabled;
			_btnDelete.Enabled = bEnabled;
		}

		private void OnButtonAdd_Click(object sender, EventArgs e)
		{
			EditSettings(null, null);
		}

		private void OnButtonEdit_Click(object sender, EventArgs e)
		{
			try
			{
				EditSettings(settingsList.SelectedItems[0].Tag as ISettings, settingsList.SelectedItems[0]);
			}
			catch (Exception ex)
			{
				ErrorForm.ShowError(this, Resources.strFailedToEditAccount, ex);
			}
		}

		private void OnButtonDelete_Click(object sender, EventArgs e)
		{
			// This relies on the button being disabled when nothing is selected, because it reads
			// SelectedItems[0] directly.
			ISettings s = settingsList.SelectedItems[0].Tag as ISettings;
			if (s != null)
			{
				if (MessageBox.Show(this, 
					string.Format(Resources.strDeleteSettings, s.Name),
					OptionsFactory.ProductName, 
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question) == DialogResult.Yes)
				{
					settingsList.Items.Remove(settingsList.SelectedItems[0]);
					RemoveSettingsFromFactory(s);
				}
			}
		}

		protected virtual void RemoveSettingsFromFactory(ISettings s)
		{
			// The cast throws if s is an ISettings that is not a Settings object.
			OptionsFactory.Factory.RemoveSettings((Settings)s);
		}

		protected virtual void EditSettings(ISettings s, ListViewItem li)
		{
			EditForm.SetSettings(s);
			if (s == null)
			{
				// If we are creating a new account, set the dialog title and description to indicate that
				if (!string.IsNullOrEmpty(DefaultNewTitle))
				{
					EditForm.Text = DefaultNewTitle;
				}
				if (!string.IsNullOrEmpty(DefaultNewSubtitle))
				{
					EditForm.FormTitle = DefaultNewSubtitle;
				}
			}
			else
			{
				// If we are modifying an existing account, set the dialog title and description to indicate that
				if (!string.IsNullOrEmpty(DefaultEditTitle))
				{
					EditForm.Text = DefaultEditTitle;
				}
				if (!string.IsNullOrEmpty(DefaultEditSubtitle))
				{
					EditForm.FormTitle = DefaultEditSubtitle;
				}
			}
			
			// Invoke the dialog
			if (EditForm.ShowDialog(this) == DialogResult.OK)
			{
				// When editing, the dialog's copy s2 is copied into the original s with
				// PopulateFrom. This keeps the object in the item's Tag and in the factory as the
				// same reference, and the whole store is then saved. Otherwise s2 is a new entry
				// and is added to both the list and the factory.
				if (!EditForm.CreateNew())
				{
					Settings s2 = (Settings)EditForm.GetSettings();
					li.Text = s2.Name;
					li.ImageIndex = GetImageIndex(s2);
					s.PopulateFrom(s2);
					OptionsFactory.Factory.SaveSettings(true);
				}
				else
				{
					Settings s2 = (Settings)EditForm.GetSettings();
					AddSettingsItem(s2);
					OptionsFactory.Factory.AddSettings(s2, true);
				}
			}
		}

		protected void AddSettingsItem(ISettings s)
		{
			ListViewItem li = settingsList.Items.Add(s.Name, GetImageIndex(s));
			li.Tag = s;
		}

		protected virtual int GetImageIndex(ISettings s)
		{
			// The image key is the CloudType name. IndexOfKey returns -1 when no image has that
			// key, so the item shows no image.
			return ProviderRegistry.GetLargeImageList().Images.IndexOfKey(((Settings)s).CloudType.ToString());
		}
		#endregion

		/// <summary>
		/// A null or empty value leaves the dialog's current Text or FormTitle unchanged.
		/// </summary>
		public string DefaultNewTitle;
		public string DefaultNewSubtitle;
		public string DefaultEditTitle;
		public string DefaultEditSubtitle;

		public string CaptionText
		{
			get
			{
				return _lblFormTitle.Text;
			}
			set
			{
				_lblFormTitle.Text = value;
			}
		}

		public Image LogoImage
		{
			get
			{
				return _picDialogImage.Image;
			}
			set
			{
				_picDialogImage.Image = value;
				// Only the form assigned at this moment gets the image, so a form assigned to
				// EditForm later will not have it.
				EditForm.NavigationImage = value;
			}
		}

		public BaseEditForm EditForm
		{
			get
			{
				return _editForm;
			}
			set
			{
				_editForm = value;
			}
		}

		/// <summary>
		/// This is the default dialog; assigning EditForm replaces it.
		/// </summary>
		private BaseEditForm _editForm = new StorageAccountForm();

		#region " Private "

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;
		private PictureBox _picDialogImage;
		private Label _lblDescription;
		private Label _lblFormTitle;
		private Button _btnEdit;
		private Button _btnAdd;
		private Button _btnDelete;
		public ListView settingsList;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsTab));
			this._picDialogImage = new System.Windows.Forms.PictureBox();
			this._lblDescription = new System.Windows.Forms.Label();
			this._lblFormTitle = new System.Windows.Forms.Label();
			this.settingsList = new System.Windows.Forms.ListView();
			this._btnAdd = new System.Windows.Forms.Button();
			this._btnEdit = new System.Windows.Forms.Button();
			this._btnDelete = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this._picDialogImage)).BeginInit();
			this.SuspendLayout();
			// 
			// _picDialogImage
			// 
			resources.ApplyResources(this._picDialogImage, "_picDialogImage");
			this._picDialogImage.Name = "_picDialogImage";
			this._picDialogImage.TabStop = false;
			// 
			// _lblDescription
			// 
			resources.ApplyResources(this._lblDescription, "_lblDescription");
			this._lblDescription.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._lblDescription.Name = "_lblDescription";
			// 
			// _lblFormTitle
			// 
			resources.ApplyResources(this._lblFormTitle, "_lblFormTitle");
			this._lblFormTitle.Name = "_lblFormTitle";
			// 
			// settingsList
			// 
			resources.ApplyResources(this.settingsList, "_lvAccounts");
			this.settingsList.HideSelection = false;
			this.settingsList.MultiSelect = false;
			this.settingsList.Name = "_lvAccounts";
			this.settingsList.UseCompatibleStateImageBehavior = false;
			this.settingsList.SelectedIndexChanged += new System.EventHandler(OnListView_SelectedIndexChanged);
			this.settingsList.DoubleClick += new System.EventHandler(_lvAccounts_DoubleClick);
			// 
			// _btnAdd
			// 
			resources.ApplyResources(this._btnAdd, "_btnAdd");
			this._btnAdd.Name = "_btnAdd";
			this._btnAdd.UseVisualStyleBackColor = true;
			this._btnAdd.Click += new System.EventHandler(OnButtonAdd_Click);
			// 
			// _btnEdit
			// 
			resources.ApplyResources(this._btnEdit, "_btnEdit");
			this._btnEdit.Name = "_btnEdit";
			this._btnEdit.UseVisualStyleBackColor = true;
			this._btnEdit.Click += new System.EventHandler(OnButtonEdit_Click);
			// 
			// _btnDelete
			// 
			resources.ApplyResources(this._btnDelete, "_btnDelete");
			this._btnDelete.Name = "_btnDelete";
			this._btnDelete.UseVisualStyleBackColor = true;
			this._btnDelete.Click += new System.EventHandler(OnButtonDelete_Click);
			// 
			// SettingsTab
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._btnDelete);
			this.Controls.Add(this._btnEdit);
			this.Controls.Add(this._btnAdd);
			this.Controls.Add(this.settingsList);
			this.Controls.Add(this._lblFormTitle);
			this.Controls.Add(this._lblDescription);
			this.Controls.Add(this._picDialogImage);
			this.Name = "SettingsTab";
			((System.ComponentModel.ISupportInitialize)(this._picDialogImage)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
