/*
 * Options page for the logging level and log file path in Factory.Serializer.LoggingOptions, plus
 * a link that opens the diagnostic report dialog. The constructor fills the level list, PreInit
 * selects the stored level and path, and Apply reads the selected LogLevelItem and the path back.
 * Selection relies on LogLevelItem.Equals, which lets a bare LoggingLevel match a list entry. A
 * note is shown while the Trace entry is selected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorbeRo.Base;
using TorbeRo.Client;
using TorbeRo.Explorer.Console.Dialogs;
using static TorbeRo.Explorer.Console.Options.OptionsFactory;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Controls;
using Localization;

namespace TorbeRo.Explorer.Console.Controls.Options
{
	public class DiagnosticOptions : BaseOptions
	{
		private IContainer components;

		private Label _lbl1;

		private ComboBox _lstLogLevel;

		private Button _btnSelectLogPath;

		private Label _lblLogPath;

		private TextBox _txtLogPath;

		private LinkLabel _lnkLabel;

		private OpenFileDialog _sfd;

		private NoteControl _noLogNote;

		public DiagnosticOptions()
		{
			this.InitializeComponent();
			this.FillLogLevels();
			// The link text is replaced only for these two editions; otherwise it keeps its
			// resource text.
			this._noLogNote.NoteText = Resources.strDebugLevelNote;
			if (EditionFeatures.IsEditionA() || EditionFeatures.IsEditionB())
			{
				this._lnkLabel.Text = Resources.lnkSaveDiagnosticLogs;
			}
		}

		/// <summary>
		/// When the link is hidden, the note takes its vertical position so no gap is left.
		/// </summary>
		public void SetInitialized(bool value)
		{
			this._lnkLabel.Visible = value;
			if (!value)
			{
				this._noLogNote.Top = this._lnkLabel.Top;
			}
		}

		/// <summary>
		/// Runs from the constructor, so the list reflects the stored level at construction time.
		/// The Trace entry is added only when Trace is already the stored level, so it cannot
		/// otherwise be chosen.
		/// </summary>
		private void FillLogLevels()
		{
			this._lstLogLevel.Items.Clear();
			this._lstLogLevel.Items.Add(new DiagnosticOptions.LogLevelItem(LoggingLevel.Fatal, Resources.strNoLog));
			this._lstLogLevel.Items.Add(new DiagnosticOptions.LogLevelItem(LoggingLevel.Info, Resources.strLowLevel));
			this._lstLogLevel.Items.Add(new DiagnosticOptions.LogLevelItem(LoggingLevel.Debug, Resources.strHighLevel));
			this.AddDebugLevel();
		}

		public override void PreInit()
		{
			// A bare LoggingLevel is assigned here; a stored level between Info and Error has no
			// entry of its own and selects the Info entry through LogLevelItem.Equals, so Apply
			// then saves Info.
			this._lstLogLevel.SelectedItem = Factory.Serializer.LoggingOptions.LoggingLevel;
			this._txtLogPath.Text = Factory.Serializer.LoggingOptions.LogPath;
		}

		private void AddDebugLevel()
		{
			if (Factory.Serializer.LoggingOptions.LoggingLevel == LoggingLevel.Trace)
			{
				this._lstLogLevel.Items.Add(new DiagnosticOptions.LogLevelItem(LoggingLevel.Trace, Resources.strDebugLevel));
			}
		}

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

		public override bool Apply()
		{
			Factory.Serializer.LoggingOptions.LoggingLevel = ((DiagnosticOptions.LogLevelItem)this._lstLogLevel.SelectedItem).GetLevel();
			Factory.Serializer.LoggingOptions.LogPath = this._txtLogPath.Text;
			return true;
		}

		private void OnSelectLogPathClick(object sender, EventArgs e)
		{
			// The chosen path is taken only on OK; cancelling leaves the text box unchanged.
			LogFileSaveDialog saveDialog = new LogFileSaveDialog();
			saveDialog.SetFileName(this._txtLogPath.Text);
			saveDialog.SetDefaultExt(Localization2.StringTable.aEF());
			saveDialog.SetFilter(Resources.strLogFilesFilter);
			saveDialog.SetTitle(Resources.strSaveLogsFileDialogTitle);
			if (saveDialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			this._txtLogPath.Text = saveDialog.GetFileName();
		}

		private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Diagnostic.ShowReportDialog(this, false);
		}

		private void OnLogLevelChanged(object sender, EventArgs e)
		{
			DiagnosticOptions.LogLevelItem item = (DiagnosticOptions.LogLevelItem)this._lstLogLevel.SelectedItem;
			if (item != null)
			{
				this._noLogNote.Visible = (item.GetLevel() == LoggingLevel.Trace);
			}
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
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(DiagnosticOptions));
			this._lbl1 = new Label();
			this._lstLogLevel = new ComboBox();
			this._btnSelectLogPath = new Button();
			this._lblLogPath = new Label();
			this._txtLogPath = new TextBox();
			this._lnkLabel = new LinkLabel();
			this._sfd = new OpenFileDialog();
			this._noLogNote = new NoteControl();
			((ISupportInitialize)this.iconPicture).BeginInit();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.titleLabel, "_ttHint");
			componentResourceManager.ApplyResources(this.descriptionLabel, "_pnlHelp");
			componentResourceManager.ApplyResources(this._lbl1, "_lbl1");
			this._lbl1.Name = "_lbl1";
			componentResourceManager.ApplyResources(this._lstLogLevel, "_lstLogLevel");
			this._lstLogLevel.DropDownStyle = ComboBoxStyle.DropDownList;
			this._lstLogLevel.FormattingEnabled = true;
			this._lstLogLevel.Name = "_lstLogLevel";
			this._lstLogLevel.SelectedIndexChanged += new EventHandler(this.OnLogLevelChanged);
			componentResourceManager.ApplyResources(this._btnSelectLogPath, "_btnSelectLogPath");
			this._btnSelectLogPath.Name = "_btnSelectLogPath";
			this._btnSelectLogPath.UseVisualStyleBackColor = true;
			this._btnSelectLogPath.Click += new EventHandler(this.OnSelectLogPathClick);
			componentResourceManager.ApplyResources(this._lblLogPath, "_lblLogPath");
			this._lblLogPath.Name = "_lblLogPath";
			componentResourceManager.ApplyResources(this._txtLogPath, "_txtLogPath");
			this._txtLogPath.Name = "_txtLogPath";
			componentResourceManager.ApplyResources(this._lnkLabel, "_lnkLabel");
			this._lnkLabel.Name = "_lnkLabel";
			this._lnkLabel.TabStop = true;
			this._lnkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
			this._sfd.CheckFileExists = false;
			this._sfd.CheckPathExists = false;
			componentResourceManager.ApplyResources(this._sfd, "_sfd");
			componentResourceManager.ApplyResources(this._noLogNote, "_noLogNote");
			this._noLogNote.BackColor = Color.Transparent;
			this._noLogNote.Name = "_noLogNote";
			base.AutoScaleMode = AutoScaleMode.Inherit;
			base.Controls.Add(this._lbl1);
			base.Controls.Add(this._lstLogLevel);
			base.Controls.Add(this._txtLogPath);
			base.Controls.Add(this._noLogNote);
			base.Controls.Add(this._lblLogPath);
			base.Controls.Add(this._lnkLabel);
			base.Controls.Add(this._btnSelectLogPath);
			componentResourceManager.ApplyResources(this, "$this");
			base.Name = "_diagnosticOptions";
			base.Controls.SetChildIndex(this._btnSelectLogPath, 0);
			base.Controls.SetChildIndex(this._lnkLabel, 0);
			base.Controls.SetChildIndex(this._lblLogPath, 0);
			base.Controls.SetChildIndex(this._noLogNote, 0);
			base.Controls.SetChildIndex(this._txtLogPath, 0);
			base.Controls.SetChildIndex(this._lstLogLevel, 0);
			base.Controls.SetChildIndex(this._lbl1, 0);
			base.Controls.SetChildIndex(this.iconPicture, 0);
			base.Controls.SetChildIndex(this.descriptionLabel, 0);
			base.Controls.SetChildIndex(this.titleLabel, 0);
			((ISupportInitialize)this.iconPicture).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Pairs a level with its display text; ToString supplies the text the ComboBox shows.
		/// </summary>
		private class LogLevelItem
		{
			public LogLevelItem(LoggingLevel level, string text)
			{
				this.text = text;
				this.level = level;
			}

			public LoggingLevel GetLevel()
			{
				return this.level;
			}

			public override string ToString()
			{
				return this.text;
			}

			public override bool Equals(object obj)
			{
				if (obj is DiagnosticOptions.LogLevelItem)
				{
					return this.GetLevel() == ((DiagnosticOptions.LogLevelItem)obj).GetLevel();
				}
				if (obj is LoggingLevel)
				{
					LoggingLevel loggingLevel = (LoggingLevel)obj;
					// Any level in the Info to Error range compares equal to the Info entry; other
					// levels must match exactly, e.g. Debug matches only the Debug entry.
					if (loggingLevel >= LoggingLevel.Info && loggingLevel <= LoggingLevel.Error)
					{
						return this.GetLevel() == LoggingLevel.Info;
					}
					return this.GetLevel() == loggingLevel;
				}
				return base.Equals(obj);
			}

			private readonly LoggingLevel level;

			private readonly string text;
		}
	}
}
