/*
 * Purchase prompt whose link text shows a day count. OK opens the purchase URL in a browser and
 * Cancel just closes. ShowPurchase logs the count, builds the dialog, sets the label and shows it
 * modally.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Properties;
using Localization;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class BuyProduct : Form
    {
        private IContainer components;
        private PictureBox pictureBox1;
        protected LinkLabel linkPurchase;
        protected Button buttonOk;
        protected Button buttonCancel;

        public void SetPriceLabel(int days)
        {
            // The days value is format argument 0 of the resource string, so 14 puts 14 into the
            // text.
            linkPurchase.Text = string.Format(Resources.strPurchaseProduct, days);
        }

        public BuyProduct()
        {
            InitializeComponent();
        }

        public static DialogResult ShowPurchase(IWin32Window parent, int days)
        {
            ErrorLogger.Info(StringTable.PurchaseLogPrefix() + days.ToString() + StringTable.PurchaseLogSuffix());
            BuyProduct dlg = new BuyProduct();
            dlg.SetPriceLabel(days);
            return dlg.ShowDialog(parent);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // A failure to open the URL is only logged, and the OK button's DialogResult still
            // closes the dialog.
            try
            {
                DisplayTextFormatter.OpenUrl(FieldLockPolicy<LicenseType>.GetPurchaseUrl(), true);
            }
            catch (Exception ex)
            {
                ErrorLogger.Warn(StringTable.PurchaseUrlFailed(), ex);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuyProduct));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.linkPurchase = new System.Windows.Forms.LinkLabel();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::TorbeRo.Explorer.Console.Properties.Resources.Warning_32x32;
            resources.ApplyResources(this.pictureBox1, StringTable.GetString624());
            this.pictureBox1.Name = StringTable.GetString624();
            this.pictureBox1.TabStop = false;
            // 
            // linkPurchase
            // 
            resources.ApplyResources(this.linkPurchase, StringTable.PurchaseLinkKey());
            this.linkPurchase.Name = StringTable.PurchaseLinkKey();
            this.linkPurchase.UseCompatibleTextRendering = true;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOk, StringTable.PurchaseButtonKey());
            this.buttonOk.Name = StringTable.PurchaseButtonKey();
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, StringTable.GetString434());
            this.buttonCancel.Name = StringTable.GetString434();
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // BuyProduct
            // 
            this.AcceptButton = this.buttonOk;
            resources.ApplyResources(this, StringTable.CachedString7());
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.linkPurchase);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.BuyProductName();
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
