using System;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class OnlyProVersion : BaseDialog
    {
        private PictureBox picPro;
        protected LinkLabel LnkPurchaseWndExpActivedWnf;
        protected Button LnkPurchaseProduct;

        public OnlyProVersion()
        {
            InitializeComponent();
        }

        public static new void Show(IWin32Window owner)
        {
            using (var dialog = new OnlyProVersion())
            {
                dialog.ShowDialog(owner);
            }
        }

        protected void Init()
        {
            AcceptButton = LnkPurchaseProduct;
            CancelButton = btnCancel;
        }

        private void Purchase(object sender, EventArgs e)
        {
            DisplayTextFormatter.OpenUrl(OptionsFactory.BuyPage, false);
            Close();
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlyProVersion));
            this.picPro = new System.Windows.Forms.PictureBox();
            this.LnkPurchaseWndExpActivedWnf = new System.Windows.Forms.LinkLabel();
            this.LnkPurchaseProduct = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picPro)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Visible = false;
            // 
            // picPro
            // 
            this.picPro.Image = global::TorbeRo.Explorer.Console.Properties.Resources.options;
            resources.ApplyResources(this.picPro, "picPro");
            this.picPro.Name = "picPro";
            this.picPro.TabStop = false;
            // 
            // linkPurchase
            // 
            resources.ApplyResources(this.LnkPurchaseWndExpActivedWnf, "linkPurchase");
            this.LnkPurchaseWndExpActivedWnf.Name = "linkPurchase";
            this.LnkPurchaseWndExpActivedWnf.TabStop = true;
            this.LnkPurchaseWndExpActivedWnf.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Purchase);
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.LnkPurchaseProduct, "buttonOk");
            this.LnkPurchaseProduct.Name = "buttonOk";
            this.LnkPurchaseProduct.UseVisualStyleBackColor = true;
            this.LnkPurchaseProduct.Click += new System.EventHandler(this.Purchase);
            // 
            // OnlyProVersion
            // 
            this.ButtonsPanel.Controls.Add(this.LnkPurchaseProduct);
            this.Controls.Add(this.LnkPurchaseWndExpActivedWnf);
            this.Controls.Add(this.picPro);
            resources.ApplyResources(this, "$this");
            this.Name = "OnlyProVersion";
            ((System.ComponentModel.ISupportInitialize)(this.picPro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
