using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorbeRo.Client.Command;
using TorbeRo.Client.Compare;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console.Controls.TabControl;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Controls
{
    public class SyncSettingsTab : SettingsTab
    {
        private IContainer components;
        private Button btnSyncNow;

        public SyncSettingsTab()
        {
            InitializeComponent();
            var images = new ImageList();
            images.ImageSize = new Size(32, 32);
            images.ColorDepth = ColorDepth.Depth32Bit;
            images.Images.Add(Resources.folder_synch_32);
            settingsList.LargeImageList = images;
        }

        public void SetQueue(List<SyncFolderSettings> pairs)
        {
            settingsList.Items.Add(Resources.strNewSyncFolder, 0);
            foreach (SyncFolderSettings pair in pairs)
            {
                AddSettingsItem(pair);
            }
        }

        protected override int GetImageIndex(ISettings settings)
        {
            return 0;
        }

        protected override void RemoveSettingsFromFactory(ISettings settings)
        {
            OptionsFactory.Factory.SyncFolders.SettingsCollection.Remove((SyncFolderSettings)settings);
            OptionsFactory.Factory.SyncFolders.Save();
        }

        protected override void EditSettings(ISettings settings, ListViewItem item)
        {
            EditForm.SetSettings(settings);
            EditForm.Text = settings == null ? Resources.strAddSyncFolders : Resources.strEditSyncFolders;
            EditForm.FormTitle = settings == null ? Resources.strAddSyncFolders : Resources.strEditSyncFolders;
            if (EditForm.ShowDialog(this) != DialogResult.OK)
                return;

            var pair = (SyncFolderSettings)EditForm.GetSettings();
            if (settings == null)
            {
                AddSettingsItem(pair);
                OptionsFactory.Factory.SyncFolders.SettingsCollection.Add(pair);
            }
            else
            {
                item.Text = pair.Name;
                settings.PopulateFrom(pair);
            }
            OptionsFactory.Factory.SyncFolders.Save();
        }

        private void settingsList_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnSyncNow.Enabled = settingsList.SelectedItems.Count == 1 && settingsList.SelectedItems[0].Tag != null;
        }

        private void btnSyncNow_Click(object sender, EventArgs e)
        {
            var pair = (SyncFolderSettings)settingsList.SelectedItems[0].Tag;
            try
            {
                var settings = new SyncSettings
                {
                    Direction = pair.Direction,
                    FolderLeft = AdvancedTabControl.GetAccountFromConnectionString(pair.LeftAccount).GetFolder(pair.LeftPath, false),
                    FolderRight = AdvancedTabControl.GetAccountFromConnectionString(pair.RightAccount).GetFolder(pair.RightPath, false),
                    IncludeSubfolders = pair.IncludeSubfolders,
                    DeleteOnTarget = pair.DeleteOnTarget
                };
                var argument = new CopyArgument(CommandType.SyncFolders, null);
                argument.SetSource(settings.FolderLeft);
                argument.SetDestination(settings.FolderRight);
                argument.SetSyncSettings(settings);
                CommandExecutor.Instance.RunCommand(new DefaultCommandFactory(), argument, false);
            }
            catch (Exception ex)
            {
                ErrorForm.ShowError(this, ex.Message, ex);
            }
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(SyncSettingsTab));
            this.btnSyncNow = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnSyncNow
            // 
            resources.ApplyResources(this.btnSyncNow, "btnSyncNow");
            this.btnSyncNow.Enabled = false;
            this.btnSyncNow.Name = "btnSyncNow";
            this.btnSyncNow.Text = Resources.strSyncNow;
            this.btnSyncNow.UseVisualStyleBackColor = true;
            this.btnSyncNow.Click += new System.EventHandler(this.btnSyncNow_Click);
            // 
            // settingsList
            // 
            this.settingsList.SelectedIndexChanged += new System.EventHandler(this.settingsList_SelectedIndexChanged);
            // 
            // SyncSettingsTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSyncNow);
            this.Name = "SyncSettingsTab";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
