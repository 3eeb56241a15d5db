using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Localization;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console.Dialogs;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.S3Client.S3;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console
{
    public partial class ExplorerForm : Form
    {
        private StorageFolder m_folder;
        private bool m_dontAskDelete;

        public ExplorerForm()
        {
            InitializeComponent();
            Icon = OptionsFactory.ProductIcon;
            Text = OptionsFactory.ProductName;
            accountComboBox.AddSelectionChanged(OnAccountChanged);
            LoadAccounts();
            MIVEVOAccountForm.DefaultParentWindow = this;
            m_updateChecker = new UpdateChecker(this);
            Shown += delegate
            {
                promoControl.LoadPromo();
                if (OptionsFactory.Factory.Serializer.GeneralOptions.CheckForNewVersion)
                    m_updateChecker.CheckForUpdates(true);
            };
        }

        private void LoadAccounts()
        {
            Cloud account = accountComboBox.SelectedAccount;
            accountComboBox.LoadAccounts(OptionsFactory.Factory.Instances);
            accountComboBox.SelectedAccount = account;
        }

        private StorageFolder CurrentFolder => m_folder;

        private Cloud SelectedAccount => accountComboBox.SelectedAccount;

        private List<StorageItem> SelectedItems => listView.SelectedItems.Cast<ListViewItem>().Where(item => item.Text != StringTable.ParentFolderText()).Select(item => (StorageItem)item.Tag).ToList();

        private StorageItem SelectedItem
        {
            get
            {
                if (listView.SelectedItems.Count != 1 || listView.SelectedItems[0].Text == StringTable.ParentFolderText())
                    return null;

                return listView.SelectedItems[0].Tag as StorageItem;
            }
        }

        private bool IsCloudRoot
        {
            get { return m_folder != null && m_folder.Parent == null && !(accountComboBox.SelectedAccount is FileSystem || accountComboBox.SelectedAccount is FtpStorage || accountComboBox.SelectedAccount is SFTPStorage); }
        }

        private void OnAccountChanged(object sender, EventArgs e)
        {
            Cloud account = accountComboBox.SelectedAccount;
            m_folder = null;
            Run(() => m_folder = account == null ? null : account.GetRoot());
        }

        private void RefreshList()
        {
            listView.BeginUpdate();
            listView.Items.Clear();
            try
            {
                if (m_folder == null)
                    return;

                if (m_folder.Parent != null)
                    listView.Items.Add(new ListViewItem(new[] { StringTable.ParentFolderText(), string.Empty, string.Empty, string.Empty }) { Tag = m_folder.Parent });

                foreach (StorageItem item in m_folder.GetCloudItems())
                {
                    var file = item as StorageFile;
                    listView.Items.Add(new ListViewItem(new[]
                    {
                        item.GetDisplayName(),
                        file == null ? string.Empty : file.GetSize().ToString(),
                        file != null ? Resources.strFile : IsCloudRoot ? (item.GetSettings() is GlacierSettings ? Resources.strVault : item is OpenStackContainerInfo || item is AzureContainer ? Resources.strContainer : Resources.strBucket) : Resources.strFolder,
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
                listView.EndUpdate();
            }
        }

        private void Run(Action action)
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

        private void listView_ItemActivate(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count != 1 || !(listView.SelectedItems[0].Tag is StorageFolder))
                return;

            m_folder = (StorageFolder)listView.SelectedItems[0].Tag;
            RefreshList();
        }

        private void fileMenu_DropDownOpening(object sender, EventArgs e)
        {
            newFolderMenuItem.Enabled = m_folder != null && !IsCloudRoot;
            newBucketMenuItem.Enabled = IsCloudRoot && accountComboBox.SelectedAccount is S3Storage;
            newVaultMenuItem.Enabled = IsCloudRoot && accountComboBox.SelectedAccount is Glacier;
            newContainerMenuItem.Enabled = IsCloudRoot && SelectedAccount is ContainerSource;
            renameMenuItem.Enabled = deleteMenuItem.Enabled = SelectedItem != null;
            publicPrivateMenuItem.Enabled = SelectedItem is OpenStackContainerInfo;
            aclMenuItem.Enabled = SelectedItems.Count > 0 && SelectedAccount is S3Storage;
            copyToGlacierMenuItem.Enabled = (SelectedAccount is FileSystem || SelectedAccount is S3Storage) && SelectedItems.Any(item => item is StorageFile);
            getInventoryMenuItem.Enabled = jobStatusMenuItem.Enabled = SelectedVault != null;
            restoreMenuItem.Enabled = retrieveMenuItem.Enabled = SelectedItem is GlacierArchive;
        }

        private void newFolderMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new NewFolder())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Run(() => m_folder.CreateFolder(dialog.EnteredName));
            }
        }

        private void newBucketMenuItem_Click(object sender, EventArgs e)
        {
            if (SelectedAccount is AzureStorage)
            {
                NewAzureContainer();
                return;
            }

            var storage = (S3Storage)accountComboBox.SelectedAccount;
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
                dialog.SetLocation((Glacier)accountComboBox.SelectedAccount);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Run(() => ((VaultRoot)m_folder).CreateVault(dialog.SelectedLocation().GetCode(), dialog.EnteredName, null));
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
