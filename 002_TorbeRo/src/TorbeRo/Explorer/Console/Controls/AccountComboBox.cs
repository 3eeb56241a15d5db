/*
 * A WinForms user control that wraps a WheelSafeComboBox listing Cloud accounts with provider
 * icons, headed by a placeholder row that reads either the select-account prompt or, with
 * ShowAllAccounts set, the all-accounts entry. LoadAccounts and LoadFilteredAccounts rebuild the
 * list under _lockTask with _updating raised, so the SelectedIndexChanged handler ignores the
 * rebuild. The drop-down and selection handlers remove the prompt once a real account is chosen
 * and restore it when nothing is selected. Each path ends in OnAccountChanged, which notifies
 * subscribers only when SelectedAccount differs from the last value it reported. ShowAllAccounts
 * must be set before loading, because the placeholder text is chosen at load time.
 */
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console.Options;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace TorbeRo.Explorer.Console.Controls
{
    public class AccountComboBox : UserControl
    {
        readonly object _lockTask = new object();
        readonly string _strSelectAccount = Properties.Resources.strSelectAccount;
        readonly string _strAllAccounts = Properties.Resources.strAllAccounts;
        /// <summary>
        /// Last account reported to subscribers. It starts as null, so a selection that resolves to
        /// null is not reported until a real account has been.
        /// </summary>
        object _prev;
        IContainer components;
        EventHandler onSelectedIndexChange;
        WheelSafeComboBox cbxCloudAccounts;
        /// <summary>
        /// Backs ShowAllAccounts. It picks the placeholder text and makes DropDownClosed report
        /// without restoring the prompt.
        /// </summary>
        bool _handleChanges;
        /// <summary>
        /// Set while items are rebuilt or the prompt is removed, so SelectedIndexChanged returns
        /// without reporting.
        /// </summary>
        bool _updating;

        public AccountComboBox()
        {
            InitializeComponent();
            cbxCloudAccounts.SetImageList(ProviderRegistry.GetSmallImageList());
        }

        /// <summary>
        /// The options argument is only null-checked. The list loaded is every factory instance
        /// whose settings have CloudType S3, and nothing is loaded inside the designer.
        /// </summary>
        public AccountComboBox(AccountList options)
            : this()
        {
            if (DisplayTextFormatter.IsDesignTime())
                return;

            if (options != null)
            {
                AccountList opts = new AccountList();
                foreach (Cloud op in (List<Cloud>)OptionsFactory.Factory.Instances)
                {
                    if (op.GetSettings().CloudType == Base.CloudType.S3)
                        opts.Add(op);
                }

                LoadAccounts(opts);
            }
        }

        public void LoadAccounts(AccountList account)
        {
            lock (_lockTask)
            {
                _updating = true;
                this.cbxCloudAccounts.BeginUpdate();
                this.cbxCloudAccounts.ClearItems();
                // The placeholder always occupies index 0, with image index -1, so it is drawn
                // without an icon.
                if (_handleChanges)
                    cbxCloudAccounts.AddItem(_strAllAccounts, -1);
                else
                    cbxCloudAccounts.AddItem(_strSelectAccount, -1);


                foreach (Cloud o in (List<Cloud>)account)
                {
                    // Icons are keyed by the cloud type name. IndexOfKey gives -1 for an unknown
                    // type, so that account shows no icon.
                    cbxCloudAccounts.AddItem(o, ProviderRegistry.GetSmallImageList().Images.IndexOfKey(o.GetSettings().CloudType.ToString()));
                }

                cbxCloudAccounts.SelectedIndex = 0;
                this.cbxCloudAccounts.EndUpdate();
                _updating = false;
            }

            // This runs after _updating is cleared, so it raises a reported change. With the
            // placeholder plus one account, Count is 2 and the single account is selected
            // automatically.
            if (cbxCloudAccounts.Items.Count == 2)
            {
                cbxCloudAccounts.SelectedIndex = 1;
            }
        }

        public void LoadFilteredAccounts(AccountList accounts, List<Base.CloudType> cloudTypes)
        {
            lock (_lockTask)
            {
                _updating = true;
                this.cbxCloudAccounts.BeginUpdate();
                this.cbxCloudAccounts.ClearItems();
                if (_handleChanges)
                    cbxCloudAccounts.AddItem(_strAllAccounts, -1);
                else
                    cbxCloudAccounts.AddItem(_strSelectAccount, -1);


                foreach (Cloud account in (List<Cloud>)accounts)
                {
                    // Accounts with null settings are skipped rather than dereferenced.
                    if (account.GetSettings() != null && cloudTypes.Contains(account.GetSettings().CloudType))
                        cbxCloudAccounts.AddItem(account, ProviderRegistry.GetSmallImageList().Images.IndexOfKey(account.GetSettings().CloudType.ToString()));
                }

                cbxCloudAccounts.SelectedIndex = 0;
                this.cbxCloudAccounts.EndUpdate();
                _updating = false;
            }

            if (cbxCloudAccounts.Items.Count == 2)
            {
                cbxCloudAccounts.SelectedIndex = 1;
            }
        }

        void OnAccountChanged()
        {
            if (onSelectedIndexChange == null) return;
            // This is a reference comparison. It stops a second report when both DropDownClosed
            // and SelectedIndexChanged fire for the same choice.
            if (_prev == SelectedAccount)
                return;

            onSelectedIndexChange(this, EventArgs.Empty);
            _prev = SelectedAccount;
        }

        /// <summary>
        /// Opening the list drops the prompt row so it cannot be picked. The all-accounts row is
        /// kept.
        /// </summary>
        void cbxCloudAccounts_DropDown(object sender, EventArgs e)
        {
            if (cbxCloudAccounts.Items.Count > 0
                && cbxCloudAccounts.Items[0].ToString() == _strSelectAccount)
            {
                cbxCloudAccounts.RemoveItemAt(0);
            }
        }

        private void cbxCloudAccounts_DropDownClosed(object sender, EventArgs e)
        {
            if (_handleChanges)
            {
                OnAccountChanged();
                return;
            }

            // If removing the prompt left nothing selected, the prompt is reinserted at the top
            // and reselected.
            if (cbxCloudAccounts.SelectedIndex < 0)
            {
                cbxCloudAccounts.BeginUpdate();
                if (cbxCloudAccounts.Items.Count > 0)
                {
                    if (cbxCloudAccounts.Items[0].ToString() != _strSelectAccount)
                        cbxCloudAccounts.InsertItem(0, _strSelectAccount, -1);
                    cbxCloudAccounts.SelectedIndex = 0;
                }
                cbxCloudAccounts.EndUpdate();
            }
            else
            {
                OnAccountChanged();
            }
        }

        void cbxCloudAccounts_SelectedIndexChanged(object sender, EventArgs e)
        {
            lock (_lockTask)
            {
                if (_updating) return;
            }

            // Changes while the list is open are ignored. DropDownClosed reports the final choice.
            if (cbxCloudAccounts.DroppedDown) return;
            // Removing the prompt shifts every index down by one. For example, with prompt, A and
            // B, choosing index 2 (B) would leave B at index 1, so the saved item is reselected
            // while _updating is set.
            if (cbxCloudAccounts.SelectedIndex > 0
                && cbxCloudAccounts.Items.Count > 0
                && cbxCloudAccounts.Items[0].ToString() == _strSelectAccount)
            {
                object selected = cbxCloudAccounts.SelectedItem;
                _updating = true;
                cbxCloudAccounts.RemoveItemAt(0);
                cbxCloudAccounts.SelectedItem = selected;
                _updating = false;
            }


            OnAccountChanged();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountComboBox));
            this.cbxCloudAccounts = new WheelSafeComboBox();
            this.SuspendLayout();

            resources.ApplyResources(this.cbxCloudAccounts, "cbxCloudAccounts");
            this.cbxCloudAccounts.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxCloudAccounts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCloudAccounts.FormattingEnabled = true;
            this.cbxCloudAccounts.Name = "cbxCloudAccounts";
            this.cbxCloudAccounts.DropDown += new System.EventHandler(this.cbxCloudAccounts_DropDown);
            this.cbxCloudAccounts.SelectedIndexChanged += new System.EventHandler(this.cbxCloudAccounts_SelectedIndexChanged);
            this.cbxCloudAccounts.DropDownClosed += new System.EventHandler(this.cbxCloudAccounts_DropDownClosed);
            //
            // DS3_Account2Cmbx
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbxCloudAccounts);
            this.Name = "DS3_Account2Cmbx";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 当前账户
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Cloud SelectedAccount
        {
            get
            {
                // Either placeholder row maps to null, so callers see only real accounts.
                if (cbxCloudAccounts.SelectedIndex == 0 && cbxCloudAccounts.Items[0].ToString() == _strSelectAccount)
                {
                    return null;
                }
                if (cbxCloudAccounts.SelectedIndex == 0 && cbxCloudAccounts.Items[0].ToString() == _strAllAccounts)
                {
                    return null;
                }

                return (Cloud)cbxCloudAccounts.SelectedItem;
            }
            set 
            {
                // Null is ignored, so the setter cannot clear the selection.
                if (value == null)
                    return;

                cbxCloudAccounts.SelectedItem = value;                    
            }
        }
 
        /// <summary>
        /// Must be set before LoadAccounts or LoadFilteredAccounts runs to affect the placeholder.
        /// </summary>
        [DefaultValue(false)]
        public bool ShowAllAccounts
        {
            get { return _handleChanges; }
            set { _handleChanges = value; }
        }

        /// <summary>
        /// Lock-free subscription. It combines the handler with a snapshot, and CompareExchange
        /// installs the result only if the field still holds that snapshot; otherwise it retries
        /// with the newer value.
        /// </summary>
        public void AddSelectionChanged(EventHandler value)
        {
            var curevent = this.onSelectedIndexChange;
            EventHandler assumed;
            do
            {
                assumed = curevent;
                EventHandler v = (EventHandler)Delegate.Combine(assumed, value);
                curevent = System.Threading.Interlocked.CompareExchange(ref this.onSelectedIndexChange, v, assumed);
            } while (curevent != assumed);
        }

        public void RemoveSelectionChanged(EventHandler value)
        {
            var curevent = this.onSelectedIndexChange;
            EventHandler assumed;
            do
            {
                assumed = curevent;
                // Removing the last handler leaves null, after which OnAccountChanged returns
                // early.
                EventHandler v = (EventHandler)Delegate.Remove(assumed, value);
                curevent = Interlocked.CompareExchange(ref this.onSelectedIndexChange, v, assumed);
            } while (curevent != assumed);
        }
    }
}
