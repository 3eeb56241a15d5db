using System.Collections.Generic;
using System.Windows.Forms;
using TorbeRo.Client.IO;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class S3EditFormAdvanced : BaseDialog
    {
        private Label lblPrimaryRegion;
        private ComboBox cbxPrimaryRegion;
        private Label lblSessionToken;
        private TextBox txtSessionToken;

        public S3EditFormAdvanced()
        {
            InitializeComponent();
        }

        public string PrimaryRegion
        {
            get
            {
                var region = cbxPrimaryRegion.SelectedItem as RegionItem;
                return region == null ? null : region.Code;
            }
            set
            {
                cbxPrimaryRegion.SelectedIndex = 0;
                foreach (object item in cbxPrimaryRegion.Items)
                {
                    if (item is RegionItem && ((RegionItem)item).Code == value)
                        cbxPrimaryRegion.SelectedItem = item;
                }
            }
        }

        public string SessionToken
        {
            get { return txtSessionToken.Text.Trim().Length == 0 ? null : txtSessionToken.Text.Trim(); }
            set { txtSessionToken.Text = value; }
        }

        public void IniWith(S3Storage account)
        {
            Text = account.GetSettings().Name;
            foreach (KeyValuePair<BucketRegion, RegionDetails> region in account.GetLocations())
            {
                cbxPrimaryRegion.Items.Add(new RegionItem { Code = region.Key.GetCode(), Name = region.Value.GetName() });
            }
        }

        private class RegionItem
        {
            public string Code;
            public string Name;

            public override string ToString()
            {
                return Name + " (" + Code + ")";
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S3EditFormAdvanced));
            this.lblPrimaryRegion = new System.Windows.Forms.Label();
            this.cbxPrimaryRegion = new System.Windows.Forms.ComboBox();
            this.lblSessionToken = new System.Windows.Forms.Label();
            this.txtSessionToken = new System.Windows.Forms.TextBox();
            this.ButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPrimaryRegion
            // 
            resources.ApplyResources(this.lblPrimaryRegion, "lblPrimaryRegion");
            this.lblPrimaryRegion.Name = "lblPrimaryRegion";
            // 
            // cbxPrimaryRegion
            // 
            resources.ApplyResources(this.cbxPrimaryRegion, "cbxPrimaryRegion");
            this.cbxPrimaryRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPrimaryRegion.FormattingEnabled = true;
            this.cbxPrimaryRegion.Items.AddRange(new object[] {
            resources.GetString("cbxPrimaryRegion.Items")});
            this.cbxPrimaryRegion.Name = "cbxPrimaryRegion";
            // 
            // lblSessionToken
            // 
            resources.ApplyResources(this.lblSessionToken, "lblSessionToken");
            this.lblSessionToken.Name = "lblSessionToken";
            // 
            // txtSessionToken
            // 
            resources.ApplyResources(this.txtSessionToken, "txtSessionToken");
            this.txtSessionToken.Name = "txtSessionToken";
            // 
            // S3EditFormAdvanced
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtSessionToken);
            this.Controls.Add(this.lblSessionToken);
            this.Controls.Add(this.cbxPrimaryRegion);
            this.Controls.Add(this.lblPrimaryRegion);
            this.Name = "S3EditFormAdvanced";
            this.Controls.SetChildIndex(this.lblPrimaryRegion, 0);
            this.Controls.SetChildIndex(this.cbxPrimaryRegion, 0);
            this.Controls.SetChildIndex(this.lblSessionToken, 0);
            this.Controls.SetChildIndex(this.txtSessionToken, 0);
            this.ButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
