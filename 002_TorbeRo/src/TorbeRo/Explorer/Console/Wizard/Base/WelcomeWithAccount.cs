using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Explorer.Console.Options;

namespace TorbeRo.Explorer.Console.Wizard.Base
{
    public class WelcomeWithAccount : TorbeRo.Wizard.WelcomeStep
    {
        private IContainer components;
        protected Label lblAccount;
        protected AccountComboBox accountComboBox;

        public WelcomeWithAccount()
        {
            InitializeComponent();
            accountComboBox.LoadFilteredAccounts(OptionsFactory.Factory.Instances, new System.Collections.Generic.List<TorbeRo.Base.CloudType> { TorbeRo.Base.CloudType.S3 });
        }

        public CloudAccount Account
        {
            get { return accountComboBox.SelectedAccount; }
            set { accountComboBox.SelectedAccount = value; }
        }

        public override bool IsValid
        {
            get { return Account != null; }
        }

        private void accountComboBox_SelectionChanged(object sender, System.EventArgs e)
        {
            UpdateIsValid();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelcomeWithAccount));
            this.lblAccount = new System.Windows.Forms.Label();
            this.accountComboBox = new TorbeRo.Explorer.Console.Controls.AccountComboBox();
            this.SuspendLayout();
            // 
            // lblAccount
            // 
            resources.ApplyResources(this.lblAccount, "lblAccount");
            this.lblAccount.Name = "lblAccount";
            // 
            // accountComboBox
            // 
            resources.ApplyResources(this.accountComboBox, "accountComboBox");
            this.accountComboBox.Name = "accountComboBox";
            this.accountComboBox.AddSelectionChanged(new System.EventHandler(this.accountComboBox_SelectionChanged));
            // 
            // WelcomeWithAccount
            // 
            this.Controls.Add(this.accountComboBox);
            this.Controls.Add(this.lblAccount);
            resources.ApplyResources(this, "$this");
            this.Name = "WelcomeWithAccount";
            this.Controls.SetChildIndex(this.lblAccount, 0);
            this.Controls.SetChildIndex(this.accountComboBox, 0);
            this.ResumeLayout(false);
        }
    }
}
