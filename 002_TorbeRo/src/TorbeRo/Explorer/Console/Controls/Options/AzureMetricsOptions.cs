/*
 * Lets the user view and edit an account's metrics settings. InitDoWork fetches the account's
 * metrics configuration on a background worker. InitCompleted then fills the checkboxes and
 * retention value from it on the UI thread. The two CheckedChanged handlers keep the dependent
 * controls enabled or disabled. GetNextPage writes the control states back into that same
 * configuration object and wraps it in an update command for the account's root.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using TorbeRo.Base.Azure;
using TorbeRo.Client.Command;
using TorbeRo.Shared.Dialogs;
using TorbeRo.Explorer.Console.Properties;

namespace TorbeRo.Explorer.Console.Controls.Options
{
	public partial class AzureMetricsOptions : BaseOptions
	{
		private IContainer components;
		private MetricsConfiguration accountMetricsOptions;

		private AccountProfile Account;

		public AzureMetricsOptions()
		{
			InitializeComponent();
		}

		public AccountProfile GetAccount()
		{
			return Account;
		}

		public void SetAccount(AccountProfile value)
		{
			Account = value;

			if (Account != null)
			{
				// The title text is used as a format string, and the account's hierarchy name
				// fills its placeholder.
				titleLabel.Text = string.Format(titleLabel.Text, (Account as INamedHierarchyNode).Name);
			}
		}

		private void Edited(object sender, EventArgs e)
		{
			if (IsInit)
			{
				SetChanged(true);
			}
		}

		public override bool CanNavigate()
		{
			return true;
		}

		/// <summary>
		/// Puts either the fetched configuration or the thrown exception in e.Result, so
		/// InitCompleted can tell them apart by type; with no account the result stays null.
		/// </summary>
		public override void InitDoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				if (GetAccount() != null)
				{
					e.Result = GetAccount().GetMetricInfoOptions();
				}
			}
			catch (Exception exc)
			{
				e.Result = exc;
			}

			// Cancellation is checked only after the fetch returns, so the fetch itself is not
			// interrupted.
			if (((BackgroundWorker)sender).CancellationPending)
			{
				e.Cancel = true;
			}
		}

		public override void InitCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Cancelled)
			{
				return;
			}

			if (e.Result is Exception)
			{
				ErrorForm.ShowError(this, Resources.strOperationCompleteWithErrors, (Exception)e.Result);
				// The page is still marked initialized after an error, and the controls keep their
				// designer values.
				SetInitialized(true);
			}
			else
			{
				chkAzureUsage.Enabled = true;

				accountMetricsOptions = (MetricsConfiguration)e.Result;

				// These assignments fire the change handlers, which update enabled states;
				// SetInitialized is called only after all four values are set.
				chkAzureUsage.Checked = accountMetricsOptions.GetSettings().GetProcessStorageTracking();
				chkUsageByBuckets.Checked = accountMetricsOptions.GetSettings().GetByBucketsMetrics();
				chkDays.Checked = accountMetricsOptions.GetSettings().GetDataProtectionResolutionSettings()
					.GetUserConfiguredProtectionData();
				ndnRetention.Value =
					accountMetricsOptions.GetSettings().GetDataProtectionResolutionSettings().GetBackupPeriod();

				SetInitialized(true);
			}
		}

		public override bool Apply()
		{
			return true;
		}

		public override ClientCommand GetNextPage()
		{
			List<CommandItem> accounts = new List<CommandItem>();
			accounts.Add((CommandItem)((CloudAccount)GetAccount()).GetRoot());

			accountMetricsOptions.GetSettings().SetProcessStorageTracking(chkAzureUsage.Checked);
			// By-buckets is saved as on only when usage tracking is also on; buckets checked with
			// usage unchecked is stored as false.
			accountMetricsOptions.GetSettings().SetByBucketsMetrics(chkUsageByBuckets.Checked && chkAzureUsage.Checked);
			accountMetricsOptions.GetSettings().GetDataProtectionResolutionSettings().SetUserConfiguredProtectionData(chkDays.Checked);
			accountMetricsOptions.GetSettings().GetDataProtectionResolutionSettings().SetBackupPeriod((int)ndnRetention.Value);

			return new ClientCommand(accounts, CommandType.CommandUpdateAzureMetricInfo, null, null,
				accountMetricsOptions);
		}

		private void ServiceHierarchyCheckedChanged(object sender, EventArgs e)
		{
			chkUsageByBuckets.Enabled = chkAzureUsage.Checked;
			chkDays.Enabled = chkAzureUsage.Checked;

			// The retention controls need both boxes checked; for example, usage on with days off
			// disables them.
			lblDataRetention.Enabled = ndnRetention.Enabled = chkAzureUsage.Checked && chkDays.Checked;

			if (IsInit)
			{
				SetChanged(true);
			}
		}

		private void chkDays_CheckedChanged(object sender, EventArgs e)
		{
			lblDataRetention.Enabled = ndnRetention.Enabled = chkAzureUsage.Checked && chkDays.Checked;

			if (IsInit)
			{
				SetChanged(true);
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
	}
}
