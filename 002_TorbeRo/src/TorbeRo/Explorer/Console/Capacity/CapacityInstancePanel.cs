using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Explorer.Console.Options;

namespace TorbeRo.Explorer.Console.Capacity
{
    public class CapacityInstancePanel : UserControl
    {
        private IContainer components = null;
        private Label lblAccount;
        private AccountComboBox accountComboBox;
        private ProgressBar progressBar;
        private Button btnCancel;
        private bool m_busy;

        public event ItemSelectedHandler ItemSelected;

        public event EventHandler InstanceChanged;

        public CapacityInstancePanel()
        {
            InitializeComponent();
            if (DisplayTextFormatter.IsDesignTime())
                return;

            accountComboBox.AddSelectionChanged(OnAccountChanged);
        }

        public CloudAccount SelectedInstance
        {
            get { return accountComboBox.SelectedAccount; }
        }

        public bool IsBusy
        {
            get { return m_busy; }
        }

        public void SelectInstance(CloudAccount instance)
        {
            accountComboBox.SelectedAccount = instance;
            if (SelectedInstance == instance && ItemSelected != null)
                ItemSelected(this, new TaggedEventArgs(instance.ToString(), instance));
        }

        public void SetBusy(bool busy)
        {
            m_busy = busy;
            progressBar.Visible = btnCancel.Visible = busy;
        }

        public void SetSelectionEnabled(bool enabled)
        {
            accountComboBox.Enabled = enabled;
        }

        public void SetProgress(int percent)
        {
            progressBar.Value = percent;
        }

        private void OnAccountChanged(object sender, EventArgs e)
        {
            if (InstanceChanged != null)
                InstanceChanged(this, EventArgs.Empty);

            if (SelectedInstance != null && ItemSelected != null)
                ItemSelected(this, new TaggedEventArgs(SelectedInstance.ToString(), SelectedInstance));
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (InstanceChanged != null)
                InstanceChanged(this, EventArgs.Empty);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CapacityInstancePanel));
            this.lblAccount = new System.Windows.Forms.Label();
            this.accountComboBox = new TorbeRo.Explorer.Console.Controls.AccountComboBox(OptionsFactory.Factory.Instances);
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.btnCancel = new System.Windows.Forms.Button();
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
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // CapacityInstancePanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.accountComboBox);
            this.Controls.Add(this.lblAccount);
            this.Name = "CapacityInstancePanel";
            this.ResumeLayout(false);
        }
    }
}
