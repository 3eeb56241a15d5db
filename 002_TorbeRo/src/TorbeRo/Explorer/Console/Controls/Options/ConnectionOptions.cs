/*
 * Options page that edits retry, delay, thread-count, queue-display and proxy settings kept on
 * Factory.Serializer. PreInit copies the stored values into the controls, clamping any that would
 * fall outside a spinner's range, and Apply writes the controls back. The two are inverse
 * mappings, so changing one needs the matching change in the other. The CheckedChanged handlers
 * only enable or disable dependent controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Base.Options;
using static TorbeRo.Explorer.Console.Options.OptionsFactory;

namespace TorbeRo.Explorer.Console.Controls.Options
{
	public class ConnectionOptions : BaseOptions
	{
		private IContainer components;

		private Label _lblSleep;

		private NumericUpDown _sleep;

		private CheckBox _cbxUseRetry;

		private Label _labelRetryCount;

		private NumericUpDown _retryCount;

		private Label _lblThreadCount;

		private NumericUpDown _threadCount;

		private Panel _panel;

		private RadioButton _rbTotalProgressStyleOption;

		private RadioButton _rbDetailedMode;

		private GroupBox _grpProxy;

		private RadioButton _rbNoProxy;

		private RadioButton _rbSystemProxy;

		private RadioButton _rbManualProxy;

		private Label _lblProxyAddress;

		private TextBox _txtProxyAddress;

		private Label _lblProxyPort;

		private NumericUpDown _proxyPort;

		private Label _lblProxyUser;

		private TextBox _txtProxyUser;

		private Label _lblProxyPassword;

		private TextBox _txtProxyPassword;

		/// <summary>
		/// IsInit and IsChanged both return true unconditionally, so the page never reports itself
		/// unready or unchanged.
		/// </summary>
		public override bool IsInit
		{
			get
			{
				return true;
			}
		}

		public override bool IsChanged
		{
			get
			{
				return true;
			}
		}

		public ConnectionOptions()
		{
			this.InitializeComponent();
			// Apply and PreInit check the same AddonCatalog.IsPro() condition before touching
			// ThreadCount.
			if (AddonCatalog.IsPro())
			{
				this._threadCount.Visible = true;
				return;
			}
			this._lblThreadCount.Visible = false;
		}

		public override bool Apply()
		{
			// Unchecked retries are stored as 1 attempt, which LoadRetrySettings reads back as
			// unchecked; e.g. checked with 5 saves 5, unchecked saves 1 whatever the spinner
			// shows.
			Factory.Serializer.GeneralOptions.RetryAttempts = (this._cbxUseRetry.Checked ? ((int)this._retryCount.Value) : 1);
			Factory.Serializer.GeneralOptions.TimeBetweenRetryAttempts = (int)this._sleep.Value;
			if (AddonCatalog.IsPro())
			{
				Factory.Serializer.AdvancedOptions.ThreadCount = (int)this._threadCount.Value;
			}
			Factory.Serializer.GeneralOptions.QueueVisualMode = this.GetQueueMode();
			// The three proxy buttons map to two flags: none gives UseProxy false, system gives
			// UseProxy and UseDefault true, manual gives UseProxy true and UseDefault false.
			// Address, port and credentials are saved in every mode.
			var proxy = Factory.Serializer.Proxer;
			proxy.UseProxy = !this._rbNoProxy.Checked;
			proxy.UseDefault = this._rbSystemProxy.Checked;
			proxy.Address = this._txtProxyAddress.Text.Trim();
			proxy.Port = (int)this._proxyPort.Value;
			// A non-empty user name alone turns authentication on; a password with an empty user
			// still saves UseAuthentication false.
			proxy.UseAuthentication = this._txtProxyUser.Text.Length > 0;
			proxy.User = this._txtProxyUser.Text;
			proxy.Password = this._txtProxyPassword.Text;
			return true;
		}

		private QueueMode GetQueueMode()
		{
			return this._rbTotalProgressStyleOption.Checked ? QueueMode.SmoothProgress : QueueMode.Detailed;
		}

		private void SetQueueMode(QueueMode mode)
		{
			if (mode == QueueMode.Detailed)
			{
				this._rbDetailedMode.Checked = true;
			}
			if (mode == QueueMode.SmoothProgress)
			{
				this._rbTotalProgressStyleOption.Checked = true;
			}
		}

		public override void PreInit()
		{
			this.LoadRetrySettings();
			if (AddonCatalog.IsPro())
			{
				this._threadCount.Value = (decimal)Factory.Serializer.AdvancedOptions.ThreadCount;
			}
			this.SetQueueMode(Factory.Serializer.GeneralOptions.QueueVisualMode);
			var proxy = Factory.Serializer.Proxer;
			this._rbNoProxy.Checked = !proxy.UseProxy;
			this._rbSystemProxy.Checked = proxy.UseProxy && proxy.UseDefault;
			this._rbManualProxy.Checked = proxy.UseProxy && !proxy.UseDefault;
			this._txtProxyAddress.Text = proxy.Address;
			// Clamped because NumericUpDown rejects values outside Minimum and Maximum; a stored 0
			// shows as 1, and 70000 as 65535.
			this._proxyPort.Value = Math.Min(Math.Max(proxy.Port, 1), 65535);
			// Credentials are blanked when authentication is off, so the next Apply saves an empty
			// user and password.
			this._txtProxyUser.Text = proxy.UseAuthentication ? proxy.User : string.Empty;
			this._txtProxyPassword.Text = proxy.UseAuthentication ? proxy.Password : string.Empty;
		}

		private void LoadRetrySettings()
		{
			this._cbxUseRetry.Checked = (Factory.Serializer.GeneralOptions.RetryAttempts > 1);
			this._retryCount.Value = (decimal)Factory.Serializer.GeneralOptions.RetryAttempts;
			int timeBetweenRetryAttempts = Factory.Serializer.GeneralOptions.TimeBetweenRetryAttempts;
			// The stored delay is clamped into the spinner's 100 to 3600000 range; e.g. 50 shows
			// as 100 and the next Apply saves 100.
			if ((decimal)timeBetweenRetryAttempts > this._sleep.Maximum)
			{
				this._sleep.Value = this._sleep.Maximum;
				return;
			}
			if ((decimal)timeBetweenRetryAttempts < this._sleep.Minimum)
			{
				this._sleep.Value = this._sleep.Minimum;
				return;
			}
			this._sleep.Value = (decimal)timeBetweenRetryAttempts;
		}

		private void OnUseRetryCheckedChanged(object sender, EventArgs e)
		{
			this._labelRetryCount.Enabled = this._retryCount.Enabled = this._cbxUseRetry.Checked;
			this._lblSleep.Enabled = this._sleep.Enabled = this._cbxUseRetry.Checked;
		}

		private void OnProxyModeChanged(object sender, EventArgs e)
		{
			// Wired only to the manual button, whose CheckedChanged also fires when it loses its
			// check, so these fields are enabled only in manual mode.
			this._lblProxyAddress.Enabled = this._txtProxyAddress.Enabled = this._rbManualProxy.Checked;
			this._lblProxyPort.Enabled = this._proxyPort.Enabled = this._rbManualProxy.Checked;
			this._lblProxyUser.Enabled = this._txtProxyUser.Enabled = this._rbManualProxy.Checked;
			this._lblProxyPassword.Enabled = this._txtProxyPassword.Enabled = this._rbManualProxy.Checked;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets the ranges the clamping relies on (delay 100 to 3600000 in steps of 100, retries
		/// and threads from 1, port 1 to 65535 defaulting to 80), masks the password box and wires
		/// the handlers; text and positions come from the class resources.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ConnectionOptions));
			this._lblSleep = new Label();
			this._sleep = new NumericUpDown();
			this._cbxUseRetry = new CheckBox();
			this._labelRetryCount = new Label();
			this._retryCount = new NumericUpDown();
			this._lblThreadCount = new Label();
			this._threadCount = new NumericUpDown();
			this._panel = new Panel();
			this._rbTotalProgressStyleOption = new RadioButton();
			this._rbDetailedMode = new RadioButton();
			this._grpProxy = new GroupBox();
			this._rbNoProxy = new RadioButton();
			this._rbSystemProxy = new RadioButton();
			this._rbManualProxy = new RadioButton();
			this._lblProxyAddress = new Label();
			this._txtProxyAddress = new TextBox();
			this._lblProxyPort = new Label();
			this._proxyPort = new NumericUpDown();
			this._lblProxyUser = new Label();
			this._txtProxyUser = new TextBox();
			this._lblProxyPassword = new Label();
			this._txtProxyPassword = new TextBox();
			((ISupportInitialize)this.iconPicture).BeginInit();
			((ISupportInitialize)this._sleep).BeginInit();
			((ISupportInitialize)this._retryCount).BeginInit();
			((ISupportInitialize)this._threadCount).BeginInit();
			((ISupportInitialize)this._proxyPort).BeginInit();
			this._panel.SuspendLayout();
			this._grpProxy.SuspendLayout();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.titleLabel, "_ttHint");
			componentResourceManager.ApplyResources(this.descriptionLabel, "_pnlHelp");
			componentResourceManager.ApplyResources(this._lblSleep, "_lblSleep");
			this._lblSleep.Name = "_lblSleep";
			componentResourceManager.ApplyResources(this._sleep, "_sleep");
			this._sleep.Increment = new decimal(new int[]
			{
				100,
				0,
				0,
				0
			});
			this._sleep.Maximum = new decimal(new int[]
			{
				3600000,
				0,
				0,
				0
			});
			this._sleep.Minimum = new decimal(new int[]
			{
				100,
				0,
				0,
				0
			});
			this._sleep.Name = "_sleep";
			this._sleep.Value = new decimal(new int[]
			{
				100,
				0,
				0,
				0
			});
			componentResourceManager.ApplyResources(this._cbxUseRetry, "_cbxUseRetry");
			this._cbxUseRetry.Checked = true;
			this._cbxUseRetry.CheckState = CheckState.Checked;
			this._cbxUseRetry.Name = "_cbxUseRetry";
			this._cbxUseRetry.UseVisualStyleBackColor = true;
			this._cbxUseRetry.CheckedChanged += new EventHandler(this.OnUseRetryCheckedChanged);
			componentResourceManager.ApplyResources(this._labelRetryCount, "_labelRetryCount");
			this._labelRetryCount.Name = "_labelRetryCount";
			componentResourceManager.ApplyResources(this._retryCount, "_retryCount");
			this._retryCount.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this._retryCount.Name = "_retryCount";
			this._retryCount.Value = new decimal(new int[]
			{
				3,
				0,
				0,
				0
			});
			componentResourceManager.ApplyResources(this._lblThreadCount, "label1");
			this._lblThreadCount.Name = "label1";
			componentResourceManager.ApplyResources(this._threadCount, "_threadCount");
			this._threadCount.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this._threadCount.Name = "_threadCount";
			this._threadCount.Value = new decimal(new int[]
			{
				3,
				0,
				0,
				0
			});
			this._panel.Controls.Add(this._rbTotalProgressStyleOption);
			this._panel.Controls.Add(this._rbDetailedMode);
			componentResourceManager.ApplyResources(this._panel, "_panel");
			this._panel.Name = "_panel";
			componentResourceManager.ApplyResources(this._rbTotalProgressStyleOption, "_rbTotalProgressStyleOption");
			this._rbTotalProgressStyleOption.Name = "_rbTotalProgressStyleOption";
			this._rbTotalProgressStyleOption.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this._rbDetailedMode, "_rbDetailedMode");
			this._rbDetailedMode.Checked = true;
			this._rbDetailedMode.Name = "_rbDetailedMode";
			this._rbDetailedMode.TabStop = true;
			this._rbDetailedMode.UseVisualStyleBackColor = true;
			this._grpProxy.Controls.Add(this._rbNoProxy);
			this._grpProxy.Controls.Add(this._rbSystemProxy);
			this._grpProxy.Controls.Add(this._rbManualProxy);
			this._grpProxy.Controls.Add(this._lblProxyAddress);
			this._grpProxy.Controls.Add(this._txtProxyAddress);
			this._grpProxy.Controls.Add(this._lblProxyPort);
			this._grpProxy.Controls.Add(this._proxyPort);
			this._grpProxy.Controls.Add(this._lblProxyUser);
			this._grpProxy.Controls.Add(this._txtProxyUser);
			this._grpProxy.Controls.Add(this._lblProxyPassword);
			this._grpProxy.Controls.Add(this._txtProxyPassword);
			componentResourceManager.ApplyResources(this._grpProxy, "_grpProxy");
			this._grpProxy.Name = "_grpProxy";
			this._grpProxy.TabStop = false;
			componentResourceManager.ApplyResources(this._rbNoProxy, "_rbNoProxy");
			this._rbNoProxy.Name = "_rbNoProxy";
			this._rbNoProxy.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this._rbSystemProxy, "_rbSystemProxy");
			this._rbSystemProxy.Name = "_rbSystemProxy";
			this._rbSystemProxy.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this._rbManualProxy, "_rbManualProxy");
			this._rbManualProxy.Name = "_rbManualProxy";
			this._rbManualProxy.UseVisualStyleBackColor = true;
			this._rbManualProxy.CheckedChanged += new EventHandler(this.OnProxyModeChanged);
			componentResourceManager.ApplyResources(this._lblProxyAddress, "_lblProxyAddress");
			this._lblProxyAddress.Name = "_lblProxyAddress";
			componentResourceManager.ApplyResources(this._txtProxyAddress, "_txtProxyAddress");
			this._txtProxyAddress.Name = "_txtProxyAddress";
			componentResourceManager.ApplyResources(this._lblProxyPort, "_lblProxyPort");
			this._lblProxyPort.Name = "_lblProxyPort";
			componentResourceManager.ApplyResources(this._proxyPort, "_proxyPort");
			this._proxyPort.Maximum = new decimal(new int[]
			{
				65535,
				0,
				0,
				0
			});
			this._proxyPort.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this._proxyPort.Name = "_proxyPort";
			this._proxyPort.Value = new decimal(new int[]
			{
				80,
				0,
				0,
				0
			});
			componentResourceManager.ApplyResources(this._lblProxyUser, "_lblProxyUser");
			this._lblProxyUser.Name = "_lblProxyUser";
			componentResourceManager.ApplyResources(this._txtProxyUser, "_txtProxyUser");
			this._txtProxyUser.Name = "_txtProxyUser";
			componentResourceManager.ApplyResources(this._lblProxyPassword, "_lblProxyPassword");
			this._lblProxyPassword.Name = "_lblProxyPassword";
			componentResourceManager.ApplyResources(this._txtProxyPassword, "_txtProxyPassword");
			this._txtProxyPassword.Name = "_txtProxyPassword";
			this._txtProxyPassword.UseSystemPasswordChar = true;
			base.AutoScaleMode = AutoScaleMode.Inherit;
			base.Controls.Add(this._grpProxy);
			base.Controls.Add(this._panel);
			base.Controls.Add(this._lblThreadCount);
			base.Controls.Add(this._threadCount);
			base.Controls.Add(this._lblSleep);
			base.Controls.Add(this._sleep);
			base.Controls.Add(this._cbxUseRetry);
			base.Controls.Add(this._labelRetryCount);
			base.Controls.Add(this._retryCount);
			componentResourceManager.ApplyResources(this, "$this");
			base.Name = "_connectionOptions";
			base.Controls.SetChildIndex(this.iconPicture, 0);
			base.Controls.SetChildIndex(this.descriptionLabel, 0);
			base.Controls.SetChildIndex(this.titleLabel, 0);
			base.Controls.SetChildIndex(this._retryCount, 0);
			base.Controls.SetChildIndex(this._labelRetryCount, 0);
			base.Controls.SetChildIndex(this._cbxUseRetry, 0);
			base.Controls.SetChildIndex(this._sleep, 0);
			base.Controls.SetChildIndex(this._lblSleep, 0);
			base.Controls.SetChildIndex(this._threadCount, 0);
			base.Controls.SetChildIndex(this._lblThreadCount, 0);
			base.Controls.SetChildIndex(this._panel, 0);
			base.Controls.SetChildIndex(this._grpProxy, 0);
			((ISupportInitialize)this.iconPicture).EndInit();
			((ISupportInitialize)this._sleep).EndInit();
			((ISupportInitialize)this._retryCount).EndInit();
			((ISupportInitialize)this._threadCount).EndInit();
			((ISupportInitialize)this._proxyPort).EndInit();
			this._panel.ResumeLayout(false);
			this._panel.PerformLayout();
			this._grpProxy.ResumeLayout(false);
			this._grpProxy.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
