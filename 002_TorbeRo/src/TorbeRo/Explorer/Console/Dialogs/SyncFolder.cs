/*
 * Window that shows the sync folder settings on a single tab built in code. At construction the
 * designer's placeholder tab is removed and replaced by a SyncSettingsTab. That tab is given the
 * options factory's sync folder settings collection and a SyncEditForm for editing entries. The
 * only button closes the form with a Cancel result.
 */
using System;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Explorer.Console.Dialogs.EditForm;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;
using Localization;

namespace TorbeRo.Explorer.Console.Dialogs
{
    /// <summary>
    /// Synchronous folder property form.
    /// </summary>
    public class SyncFolder : Form
    {
        private System.ComponentModel.IContainer components;
        protected TabControl SettingsTabs;
        protected TabPage DefaultTab;
        private Button btnCancel;

        /// <summary>
        /// Initialize new instance <see cref="SyncFolder"/>.
        /// </summary>
        public SyncFolder()
        {
            // The designer layout must exist before InitializeControls replaces its tabs.
            InitializeComponent();
            InitializeControls();
        }

        private void InitializeControls()
        {
            Icon = OptionsFactory.ProductIcon;
            // Clearing removes the designer's DefaultTab, so the tab added below is the only one
            // shown.
            SettingsTabs.TabPages.Clear();
            var tabPage = new TabPage(Resources.strSyncFolders);
            var syncSettingsTab = new SyncSettingsTab();
            tabPage.Controls.Add(syncSettingsTab);
            syncSettingsTab.Dock = DockStyle.Fill;
            syncSettingsTab.CaptionText = Resources.strSyncFoldersDescription;
            syncSettingsTab.LogoImage = Properties.Resources.folder_synch_32;
            syncSettingsTab.EditForm = new SyncEditForm();
            syncSettingsTab.SetQueue(OptionsFactory.Factory.SyncFolders.SettingsCollection);
            SettingsTabs.TabPages.Add(tabPage);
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SyncFolder));
            SettingsTabs = new TabControl();
            DefaultTab = new TabPage();
            btnCancel = new Button();
            SettingsTabs.SuspendLayout();
            SuspendLayout();
            // 
            // SettingsTabs
            // 
            resources.ApplyResources(SettingsTabs, StringTable.UC());
            SettingsTabs.Controls.Add(DefaultTab);
            SettingsTabs.Name = StringTable.UC();
            SettingsTabs.SelectedIndex = 0;
            // 
            // DefaultTab
            // 
            resources.ApplyResources(DefaultTab, StringTable.Uc());
            DefaultTab.Name = StringTable.Uc();
            DefaultTab.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, StringTable.Ry());
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Name = StringTable.Ry();
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // SyncFolder
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            Controls.Add(btnCancel);
            Controls.Add(SettingsTabs);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = StringTable.US();
            ShowInTaskbar = false;
            SettingsTabs.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
