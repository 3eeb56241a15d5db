/*
 * Variant of the OnlyProVersion dialog that applies its own resources to the inherited purchase
 * link and button, then calls Init from the base. ShowInvalidation creates it and shows it modally
 * over the owner.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Localization;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class OnlyProInvalidation : OnlyProVersion
    {
        private IContainer components;

        public OnlyProInvalidation()
        {
            InitializeComponent();
            Init();
        }

        public static void ShowInvalidation(IWin32Window owner)
        {
            OnlyProInvalidation dlg = new OnlyProInvalidation();
            dlg.ShowDialog(owner);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlyProInvalidation));
            this.SuspendLayout();
            resources.ApplyResources(this.LnkPurchaseWndExpActivedWnf, StringTable.PurchaseLinkKey());
            resources.ApplyResources(this.LnkPurchaseProduct, StringTable.PurchaseButtonKey());
            // 
            // OnlyProInvalidation
            // 
            resources.ApplyResources(this, StringTable.CachedString7());
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = StringTable.OnlyProInvalidationName();
            this.ResumeLayout(false);
        }
    }
}
