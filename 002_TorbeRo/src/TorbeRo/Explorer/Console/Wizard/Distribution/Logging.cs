/*
 * Wizard step that wraps a DistributionLogging control and moves logging settings between it and
 * LoggingConfig2 or LoggingConfig objects. Load resets the control and fills its bucket list. The
 * Set methods push values in, and GetLoggingSettings and SummaryText read them back. Validity
 * comes from the control, and its Checked event is forwarded as OnChanged.
 */
using System;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Wizard.Base;

namespace TorbeRo.Explorer.Console.Wizard.Distribution
{
	/// <summary>
	/// Step with logging options
	/// </summary>
	public class Logging : WizardStep
	{
		private System.ComponentModel.IContainer components;
		private TorbeRo.Explorer.Console.Controls.DistributionLogging _loggingControl;

		public Logging()
		{
			InitializeComponent();
		}

        public LoggingConfig2 GetLoggingSettings()
		{
			// Only a null bucket yields no settings object. An empty bucket string still produces
			// one, with Enabled read separately, so a disabled config can still be returned.
			if (GetLogBucket() == null)
			{
				return null;
			}
			var logging = new LoggingConfig2();
			logging.Enabled = this.IsLoggingEnabled();
			logging.Prefix = GetLogPrefix();
			logging.Bucket = GetLogBucket();
			return logging;
		}

	    public void SetLoggingSettings(LoggingConfig2 policy)
	    {
	        // A null policy resets the control to disabled, with empty prefix and bucket.
	        if (policy == null)
	        {
	            SetLoggingEnabled(false);
	            SetLogPrefix(string.Empty);
	            SetLogBucket(string.Empty);
	            return;
	        }
	        SetLoggingEnabled(policy.Enabled);
	        SetLogPrefix(policy.Prefix);
	        SetLogBucket(policy.Bucket);
	    }
		
        /// <summary>
        /// Same reset and copy as SetLoggingSettings, for the LoggingConfig type.
        /// </summary>
        public void SetLoggingConfig(LoggingConfig policy)
		{
			if (policy == null)
			{
				SetLoggingEnabled(false);
				SetLogPrefix(string.Empty);
				SetLogBucket(string.Empty);
				return;
			}
			SetLoggingEnabled(policy.Enabled);
			SetLogPrefix(policy.Prefix);
			SetLogBucket(policy.Bucket);
		}

		public bool IsLoggingEnabled()
		{
			return _loggingControl.LoggingEnabled;
		}

		public void SetLoggingEnabled(bool value)
		{
			_loggingControl.LoggingEnabled = value;
		}

		public string GetLogBucket()
		{
			return _loggingControl.LogBucket;
		}

		public void SetLogBucket(string value)
		{
			_loggingControl.LogBucket = value;
		}

		public string GetLogPrefix()
		{
			return _loggingControl.LogPrefix;
		}

		public void SetLogPrefix(string value)
		{
			_loggingControl.LogPrefix = value;
		}


		#region Private member
		public override string SummaryText
		{
			get
			{
				// The format takes one argument: the log-to line when enabled, or the no-log text
				// otherwise. When enabled, a prefix line follows after a newline.
				string formatString = Properties.Resources.strLoggingSummary;

				if (IsLoggingEnabled())
				{
					formatString = string.Format(formatString, string.Format(Properties.Resources.strLoggingSummaryLogTo, GetLogBucket())) +
						Environment.NewLine;
					formatString += string.Format(Properties.Resources.strLoggingSummaryPrefix, GetLogPrefix());
				}
				else
				{
					formatString = string.Format(formatString, Properties.Resources.strLoggingSummaryNoLog);
				}
				return formatString;
			}
		}


		public override bool IsValid
		{
			get
			{
				// The step is valid exactly when the logging control reports valid.
				return _loggingControl.IsValid;
			}
		}

		public void Load(FolderItem curFolder, BucketNode bucket)
		{
			// Clears the control, then sets the folder and default bucket before LoadBuckets is
			// called.
			_loggingControl.Clear();
			_loggingControl.RootFolder = curFolder;
			// A null bucket node gives an empty default bucket name.
			_loggingControl.DefaultBucket = bucket == null ? string.Empty : bucket.Name;
			_loggingControl.LoadBuckets();
		}

		private void _loggingControl_OnChecked(object sender, EventArgs e)
		{
			OnChanged();
		}
		#endregion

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Logging));
			this._loggingControl = new TorbeRo.Explorer.Console.Controls.DistributionLogging();
			this.SuspendLayout();
			// 
			// _loggingControl
			// 
			this._loggingControl.DefaultBucket = null;
			resources.ApplyResources(this._loggingControl, Localization.StringTable.GetString635());
			this._loggingControl.Name = Localization.StringTable.GetString635();
			this._loggingControl.Checked += new EventHandler(this._loggingControl_OnChecked);
			// 
			// Logging
			// 
			resources.ApplyResources(this, Localization.StringTable.CachedString7());
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this._loggingControl);
			this.Name = Localization.StringTable.GetString636();
			this.ResumeLayout(false);
		}
	}
}
