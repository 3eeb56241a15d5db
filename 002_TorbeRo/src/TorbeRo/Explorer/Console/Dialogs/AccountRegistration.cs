using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Base;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Explorer.Console.Dialogs.EditForm;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class AccountRegistration : BaseDialog
    {
        private IContainer components;
        private ListView providerList;
        private ColumnHeader nameColumn;
        private Panel tabPanel;
        private readonly Dictionary<CloudType, SettingsTab> m_tabs = new Dictionary<CloudType, SettingsTab>();

        public AccountRegistration()
        {
            InitializeComponent();
            Text = Resources.strAccountRegistration;
            providerList.SmallImageList = ProviderRegistry.GetSmallImageList();

            foreach (KeyValuePair<CloudType, ProviderDefinition> provider in ProviderRegistry.GetProviders())
            {
                if (provider.Value.GetEditFormType() == null)
                    continue;

                providerList.Items.Add(new ListViewItem(provider.Value.GetName(), provider.Key.ToString()) { Tag = provider.Key });
            }

            providerList.Items[0].Selected = true;
        }

        private void providerList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (providerList.SelectedItems.Count == 0)
                return;

            CloudType cloudType = (CloudType)providerList.SelectedItems[0].Tag;
            SettingsTab tab;
            if (!m_tabs.TryGetValue(cloudType, out tab))
            {
                ProviderDefinition provider = ProviderRegistry.GetProviders()[cloudType];
                tab = (SettingsTab)Activator.CreateInstance(provider.GetSettingsTabType() ?? typeof(SettingsTab));
                BaseEditForm editForm = (BaseEditForm)Activator.CreateInstance(provider.GetEditFormType());
                editForm.SetCloudType(cloudType);
                tab.EditForm = editForm;
                tab.CaptionText = provider.GetRegisteredAccountsText() ?? provider.GetName();
                tab.LogoImage = provider.GetLargeImage();
                tab.DefaultNewTitle = provider.GetAddAccountTitle();
                tab.DefaultNewSubtitle = provider.GetName();
                tab.DefaultEditTitle = provider.GetEditAccountTitle();
                tab.DefaultEditSubtitle = provider.GetName();
                tab.LoadSettings(OptionsFactory.Factory.Serializer.SettingsCollection, cloudType);
                tab.Dock = DockStyle.Fill;
                tabPanel.Controls.Add(tab);
                m_tabs.Add(cloudType, tab);
            }
            tab.BringToFront();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (SettingsTab tab in m_tabs.Values)
                {
                    tab.EditForm.Dispose();
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountRegistration));
            this.providerList = new System.Windows.Forms.ListView();
            this.nameColumn = new System.Windows.Forms.ColumnHeader();
            this.tabPanel = new System.Windows.Forms.Panel();
            this.ButtonsPanel.SuspendLayout();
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
            // ButtonsPanel
            // 
            resources.ApplyResources(this.ButtonsPanel, "ButtonsPanel");
            // 
            // providerList
            // 
            resources.ApplyResources(this.providerList, "providerList");
            this.providerList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameColumn});
            this.providerList.FullRowSelect = true;
            this.providerList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.providerList.HideSelection = false;
            this.providerList.MultiSelect = false;
            this.providerList.Name = "providerList";
            this.providerList.UseCompatibleStateImageBehavior = false;
            this.providerList.View = System.Windows.Forms.View.Details;
            this.providerList.SelectedIndexChanged += new System.EventHandler(this.providerList_SelectedIndexChanged);
            // 
            // nameColumn
            // 
            resources.ApplyResources(this.nameColumn, "nameColumn");
            // 
            // tabPanel
            // 
            resources.ApplyResources(this.tabPanel, "tabPanel");
            this.tabPanel.Name = "tabPanel";
            // 
            // AccountRegistration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabPanel);
            this.Controls.Add(this.providerList);
            this.Name = "AccountRegistration";
            this.Controls.SetChildIndex(this.ButtonsPanel, 0);
            this.Controls.SetChildIndex(this.providerList, 0);
            this.Controls.SetChildIndex(this.tabPanel, 0);
            this.ButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
