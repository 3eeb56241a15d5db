using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Base.Options;
using TorbeRo.Explorer.Console.Options.OptionsFactory;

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
			if (AddonCatalog.A())
			{
				this._threadCount.Visible = true;
				return;
			}
			this._lblThreadCount.Visible = false;
		}

		public override bool Apply()
		{
			Factory.Serializer.GeneralOptions.RetryAttempts = (this._cbxUseRetry.Checked ? ((int)this._retryCount.Value) : 1);
			Factory.Serializer.GeneralOptions.TimeBetweenRetryAttempts = (int)this._sleep.Value;
			if (AddonCatalog.A())
			{
				Factory.Serializer.AdvancedOptions.ThreadCount = (int)this._threadCount.Value;
			}
			Factory.Serializer.GeneralOptions.QueueVisualMode = this.GetQueueMode();
			return true;
		}

		private QueueMode GetQueueMode()
		{
			return QueueMode.Detailed;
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
			if (AddonCatalog.A())
			{
				this._threadCount.Value = (decimal)Factory.Serializer.AdvancedOptions.ThreadCount;
			}
			this.SetQueueMode(Factory.Serializer.GeneralOptions.QueueVisualMode);
		}

		private void LoadRetrySettings()
		{
			this._cbxUseRetry.Checked = (Factory.Serializer.GeneralOptions.RetryAttempts > 1);
			this._retryCount.Value = (decimal)Factory.Serializer.GeneralOptions.RetryAttempts;
			int timeBetweenRetryAttempts = Factory.Serializer.GeneralOptions.TimeBetweenRetryAttempts;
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

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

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
			((ISupportInitialize)this.iconPicture).BeginInit();
			((ISupportInitialize)this._sleep).BeginInit();
			((ISupportInitialize)this._retryCount).BeginInit();
			((ISupportInitialize)this._threadCount).BeginInit();
			this._panel.SuspendLayout();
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
			base.AutoScaleMode = AutoScaleMode.Inherit;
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
			((ISupportInitialize)this.iconPicture).EndInit();
			((ISupportInitialize)this._sleep).EndInit();
			((ISupportInitialize)this._retryCount).EndInit();
			((ISupportInitialize)this._threadCount).EndInit();
			this._panel.ResumeLayout(false);
			this._panel.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
