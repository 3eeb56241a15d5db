using System.Windows.Forms;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class OnlyProVersion : BaseDialog
    {
        private Label lblMessage;
        protected LinkLabel LnkPurchaseWndExpActivedWnf;

        public OnlyProVersion()
        {
            InitializeComponent();
            lblMessage.Text = Resources.strFeatureAvailableOnlyInPro;
        }

        public static new void Show(IWin32Window owner)
        {
            using (var dialog = new OnlyProVersion())
            {
                dialog.ShowDialog(owner);
            }
        }

        private void LnkPurchaseWndExpActivedWnf_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DisplayTextFormatter.OpenUrl(OptionsFactory.BuyPage, false);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlyProVersion));
            this.lblMessage = new System.Windows.Forms.Label();
            this.LnkPurchaseWndExpActivedWnf = new System.Windows.Forms.LinkLabel();
            this.ButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // lblMessage
            // 
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.Name = "lblMessage";
            // 
            // linkPurchase
            // 
            resources.ApplyResources(this.LnkPurchaseWndExpActivedWnf, "linkPurchase");
            this.LnkPurchaseWndExpActivedWnf.Name = "linkPurchase";
            this.LnkPurchaseWndExpActivedWnf.TabStop = true;
            this.LnkPurchaseWndExpActivedWnf.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkPurchaseWndExpActivedWnf_LinkClicked);
            // 
            // OnlyProVersion
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LnkPurchaseWndExpActivedWnf);
            this.Controls.Add(this.lblMessage);
            this.Name = "OnlyProVersion";
            this.Controls.SetChildIndex(this.lblMessage, 0);
            this.Controls.SetChildIndex(this.LnkPurchaseWndExpActivedWnf, 0);
            this.ButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
