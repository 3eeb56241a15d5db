namespace TorbeRo.Shared.Dialogs
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using TorbeRo.Base.Options;
    using TorbeRo.Base.WebService;

    public class StoredAccountsForm : BaseDialog
    {
        private IContainer components;
        private CheckedListBox accountsList;
        private LinkLabel signOutLink;

        public event EventHandler SignOutRequested;

        public StoredAccountsForm()
        {
            InitializeComponent();
        }

        public List<StoredSettings> SelectedSettings
        {
            get
            {
                var selected = new List<StoredSettings>();
                foreach (StoredSettings settings in accountsList.CheckedItems)
                {
                    selected.Add(settings);
                }
                return selected;
            }
        }

        private void StoredAccountsForm_Load(object sender, EventArgs e)
        {
            accountsList.Items.AddRange(AccountService.GetDefault().GetStoredSettings().ToArray());
        }

        private void signOutLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (SignOutRequested != null)
            {
                SignOutRequested(this, EventArgs.Empty);
            }
            DialogResult = DialogResult.Cancel;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StoredAccountsForm));
            this.accountsList = new CheckedListBox();
            this.signOutLink = new LinkLabel();
            this.ButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.accountsList, "accountsList");
            this.accountsList.CheckOnClick = true;
            this.accountsList.Name = "accountsList";
            resources.ApplyResources(this.signOutLink, "signOutLink");
            this.signOutLink.Name = "signOutLink";
            this.signOutLink.TabStop = true;
            this.signOutLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.signOutLink_LinkClicked);
            this.ButtonsPanel.Controls.Add(this.signOutLink);
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.accountsList);
            this.Name = "StoredAccountsForm";
            this.Load += new EventHandler(this.StoredAccountsForm_Load);
            this.Controls.SetChildIndex(this.accountsList, 0);
            this.ButtonsPanel.ResumeLayout(false);
            this.ButtonsPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
