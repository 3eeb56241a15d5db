using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Localization;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Explorer.Console.Dialogs;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.S3Client.S3;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console
{
    public partial class ExplorerForm : Form
    {
        private readonly StorageFolder[] m_folders = new StorageFolder[2];
        private readonly SortableListView[] m_lists;
        private readonly AccountComboBox[] m_accounts;
        private readonly Panel[] m_accountPanels;
        private int m_pane;
        private bool m_dontAskDelete;

        public ExplorerForm()
        {
            InitializeComponent();
            Icon = OptionsFactory.ProductIcon;
            Text = OptionsFactory.ProductName;
            m_lists = new[] { listView, rightListView };
            m_accounts = new[] { accountComboBox, rightAccountComboBox };
            m_accountPanels = new[] { accountPanel, rightAccountPanel };
            foreach (AccountComboBox box in m_accounts)
            {
                box.AddSelectionChanged(OnAccountChanged);
            }
            LoadAccounts();
            LoadTabs();
            ActiveControl = listView;
            SetActivePane(0);
            MIVEVOAccountForm.DefaultParentWindow = this;
            m_updateChecker = new UpdateChecker(this);
            Shown += delegate
            {
                promoControl.LoadPromo();
                if (OptionsFactory.Factory.Serializer.GeneralOptions.CheckForNewVersion)
                    m_updateChecker.CheckForUpdates(true);
            };
        }

        public StorageFolder CurrentFolder
        {
            get { return m_folders[m_pane]; }
        }

        public Cloud SelectedAccount
        {
            get { return m_accounts[m_pane].SelectedAccount; }
        }

        public StorageItem SelectedItem
        {
            get
            {
                List<StorageItem> items = SelectedItems;
                return items.Count == 1 && m_lists[m_pane].SelectedItems.Count == 1 ? items[0] : null;
            }
        }

        public List<StorageItem> SelectedItems
        {
            get
            {
                var items = new List<StorageItem>();
                foreach (ListViewItem item in m_lists[m_pane].SelectedItems)
                {
                    if (item.Text != StringTable.ParentFolderText())
                        items.Add((StorageItem)item.Tag);
                }
                return items;
            }
        }

        private bool IsCloudRoot
        {
            get { return IsRoot(m_pane); }
        }

        public void LoadAccounts()
        {
            foreach (AccountComboBox box in m_accounts)
            {
                Cloud account = box.SelectedAccount;
                box.LoadAccounts(OptionsFactory.Factory.Instances);
                box.SelectedAccount = account;
            }
        }

        private bool IsRoot(int pane)
        {
            return m_folders[pane] != null && m_folders[pane].Parent == null && !(m_accounts[pane].SelectedAccount is FileSystem || m_accounts[pane].SelectedAccount is FtpStorage || m_accounts[pane].SelectedAccount is SFTPStorage);
        }

        private void OnAccountChanged(object sender, EventArgs e)
        {
            if (m_loadingTab)
                return;

            int pane = sender is AccountComboBox ? Array.IndexOf(m_accounts, sender) : m_pane;
            Cloud account = m_accounts[pane].SelectedAccount;
            StorageFolder root = null;
            StorageItem[] items = null;
            m_folders[pane] = null;
            try
            {
                if (account != null && CancelableWaitForm.ProcessAction(this, () => items = (root = account.GetRoot()).GetCloudItems()))
                    m_folders[pane] = root;
            }
            catch (Exception ex)
            {
                ErrorForm.ShowError(this, ex.Message, ex);
            }
            FillList(pane, items);
        }

        public void RefreshList()
        {
            RefreshPane(m_pane);
            StorageFolder other = m_folders[1 - m_pane];
            if (other != null && CurrentFolder != null && other.GetSettings() == CurrentFolder.GetSettings() && other.GetFullPath() == CurrentFolder.GetFullPath())
                RefreshPane(1 - m_pane);
        }

        private void RefreshPane(int pane)
        {
            StorageItem[] items = null;
            try
            {
                if (m_folders[pane] != null)
                    items = m_folders[pane].GetCloudItems();
            }
            catch (Exception ex)
            {
                ErrorForm.ShowError(this, ex.Message, ex);
            }
            FillList(pane, items);
        }

        private void FillList(int pane, StorageItem[] items)
        {
            ListView list = m_lists[pane];
            StorageFolder folder = m_folders[pane];
            list.BeginUpdate();
            list.Items.Clear();
            try
            {
                if (folder != null && folder.Parent != null)
                    list.Items.Add(new ListViewItem(new[] { StringTable.ParentFolderText(), string.Empty, string.Empty, string.Empty }) { Tag = folder.Parent });

                foreach (StorageItem item in items ?? new StorageItem[0])
                {
                    var file = item as StorageFile;
                    list.Items.Add(new ListViewItem(new[]
                    {
                        item.GetDisplayName(),
                        file == null ? string.Empty : file.GetSize().ToString(),
                        file != null ? Resources.strFile : IsRoot(pane) ? (item.GetSettings() is GlacierSettings ? Resources.strVault : item is OpenStackContainerInfo || item is AzureContainer ? Resources.strContainer : Resources.strBucket) : Resources.strFolder,
                        item.GetModifyDate() == DateTime.MinValue ? string.Empty : item.GetModifyDate().ToString()
                    }) { Tag = item });
                }
            }
            catch (Exception ex)
            {
                ErrorForm.ShowError(this, ex.Message, ex);
            }
            finally
            {
                list.EndUpdate();
            }
            UpdateTab();
        }

        public void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                ErrorForm.ShowError(this, ex.Message, ex);
            }
            RefreshList();
        }

        private void SetActivePane(int pane)
        {
            m_pane = pane;
            for (int i = 0; i < m_accountPanels.Length; i++)
            {
                m_accountPanels[i].BackColor = i == pane ? SystemColors.GradientActiveCaption : SystemColors.Control;
            }
        }

        private void pane_Enter(object sender, EventArgs e)
        {
            SetActivePane(sender == listView || sender == accountComboBox ? 0 : 1);
        }

        private void listView_ItemActivate(object sender, EventArgs e)
        {
            var list = (ListView)sender;
            if (list.SelectedItems.Count != 1 || !(list.SelectedItems[0].Tag is StorageFolder))
                return;

            int pane = Array.IndexOf(m_lists, list);
            m_folders[pane] = (StorageFolder)list.SelectedItems[0].Tag;
            RefreshPane(pane);
        }

        private void fileMenu_DropDownOpening(object sender, EventArgs e)
        {
            newFolderMenuItem.Enabled = CurrentFolder != null && !IsCloudRoot;
            newBucketMenuItem.Enabled = IsCloudRoot && SelectedAccount is S3Storage;
            newVaultMenuItem.Enabled = IsCloudRoot && SelectedAccount is Glacier;
            newContainerMenuItem.Enabled = IsCloudRoot && SelectedAccount is ContainerSource;
            renameMenuItem.Enabled = deleteMenuItem.Enabled = SelectedItem != null;
            publicPrivateMenuItem.Enabled = SelectedItem is OpenStackContainerInfo;
            aclMenuItem.Enabled = SelectedItems.Count > 0 && SelectedAccount is S3Storage;
            copyToGlacierMenuItem.Enabled = (SelectedAccount is FileSystem || SelectedAccount is S3Storage) && SelectedItems.Any(item => item is StorageFile);
            getInventoryMenuItem.Enabled = jobStatusMenuItem.Enabled = SelectedVault != null;
            restoreMenuItem.Enabled = retrieveMenuItem.Enabled = SelectedItem is GlacierArchive;
            copyMenuItem.Enabled = moveMenuItem.Enabled = SelectedItems.Count > 0 && m_folders[1 - m_pane] != null;
            copyToMenuItem.Enabled = SelectedItems.Count > 0;
        }

        private void newFolderMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new NewFolder())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Run(() => CurrentFolder.CreateFolder(dialog.EnteredName));
            }
        }

        private void newBucketMenuItem_Click(object sender, EventArgs e)
        {
            if (SelectedAccount is AzureStorage)
            {
                NewAzureContainer();
                return;
            }

            var storage = (S3Storage)SelectedAccount;
            if (storage is B2Storage)
            {
                NewB2Bucket((B2Storage)storage);
                return;
            }
            if (storage is GoogleStorage)
            {
                NewGoogleBucket((GoogleStorage)storage);
                return;
            }

            using (var dialog = new NewBucket(ViewState.Hidden) { CloudInstance = storage })
            {
                dialog.FillLocations();
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Run(() => S3ConnectionFactory.GetPlainConnection(storage).CreateBucket(dialog.EnteredName, dialog.BucketLocation.GetCode(), dialog.IsObjectLockChecked, dialog.IsVersioningChecked, null));
            }
        }

        private void newVaultMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new NewVault())
            {
                dialog.SetLocation((Glacier)SelectedAccount);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Run(() => ((VaultRoot)CurrentFolder).CreateVault(dialog.SelectedLocation().GetCode(), dialog.EnteredName, null));
            }
        }

        private void renameMenuItem_Click(object sender, EventArgs e)
        {
            StorageItem item = SelectedItem;
            using (var dialog = new Rename())
            {
                dialog.SetName(item.GetName());
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Run(() => item.Rename(dialog.GetNewName()));
            }
        }

        private void deleteMenuItem_Click(object sender, EventArgs e)
        {
            StorageItem item = SelectedItem;
            if (!m_dontAskDelete)
            {
                bool dontAsk;
                if (MessageBoxDontAskAgain.ShowWithDontAskAgain(this, string.Format(Resources.strQuestionDelete, item.GetName()), out dontAsk) != DialogResult.Yes)
                    return;

                m_dontAskDelete = dontAsk;
            }
            Run(item.Delete);
        }

        private void aboutMenuItem_Click(object sender, EventArgs e)
        {
            using (var about = new About())
            {
                about.ApplyRegistration(LicenseManager2<ProductLicense>.IsRegistered());
                if (about.ShowDialog(this) != DialogResult.Retry)
                    return;
            }

            using (var activation = DisplayTextFormatter.CreateActivationDialog())
            {
                activation.ShowDialog(this);
            }
        }
    }
}
