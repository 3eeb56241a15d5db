using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Base;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console.Options;

namespace TorbeRo.Explorer.Console.Controls
{
    public class CheckAccountsControl : UserControl
    {
        private IContainer components;
        private Label accountsLabel;
        private ListView accountsList;

        public event EventHandler Changed;

        public CheckAccountsControl()
        {
            InitializeComponent();
        }

        public SettingsCollection SelectedSettings
        {
            get
            {
                var selected = new SettingsCollection();
                foreach (ListViewItem item in accountsList.CheckedItems)
                {
                    selected.Add((Settings)item.Tag);
                }
                return selected;
            }
        }

        public void SetElements(CloudType[] cloudTypes)
        {
            accountsList.Items.Clear();
            foreach (Settings settings in OptionsFactory.Factory.Serializer.SettingsCollection)
            {
                if (Array.IndexOf(cloudTypes, settings.CloudType) >= 0)
                {
                    accountsList.Items.Add(new ListViewItem(settings.Name) { Tag = settings, Checked = true });
                }
            }
        }

        private void accountsList_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CheckAccountsControl));
            this.accountsLabel = new Label();
            this.accountsList = new ListView();
            this.SuspendLayout();
            resources.ApplyResources(this.accountsLabel, "accountsLabel");
            this.accountsLabel.Name = "accountsLabel";
            resources.ApplyResources(this.accountsList, "accountsList");
            this.accountsList.CheckBoxes = true;
            this.accountsList.Name = "accountsList";
            this.accountsList.UseCompatibleStateImageBehavior = false;
            this.accountsList.View = View.List;
            this.accountsList.ItemChecked += new ItemCheckedEventHandler(this.accountsList_ItemChecked);
            this.Controls.Add(this.accountsList);
            this.Controls.Add(this.accountsLabel);
            resources.ApplyResources(this, "$this");
            this.Name = "CheckAccountsControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
