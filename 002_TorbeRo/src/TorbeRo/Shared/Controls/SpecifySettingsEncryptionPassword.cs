/*
 * A wizard step that wraps a PasswordControl under a description label. It reports itself as
 * complete at all times and raises its completion handlers whenever the password changes. The
 * inner editor is reached through Editor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Localization;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Shared.Controls
{
	public class SpecifySettingsEncryptionPassword : UserControl, ICompletionSource
	{
		private EventHandler completed;

		private IContainer components;

		private PasswordControl passwordControl;

		private Label descriptionLabel;

		private TableLayoutPanel tableLayoutPanel;

		public PasswordControl Editor
		{
			get
			{
				return passwordControl;
			}
		}

		public SpecifySettingsEncryptionPassword()
		{
			InitializeComponent();
		}

		public bool IsCompleted() {
			// Always true, so this step never holds back completion. Any checking of the entered
			// password is left to whoever reads Editor.
			return true;
		}

		public void AddCompletedHandler(EventHandler handler)
		{
			completed += handler;
		}

		public void RemoveCompletedHandler(EventHandler handler)
		{
			completed -= handler;
		}

		private void OnPasswordChanged(object sender, EventArgs e) {
			if (completed != null)
			{
				completed(this, EventArgs.Empty);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			descriptionLabel = new Label();
			tableLayoutPanel = new TableLayoutPanel();
			passwordControl = new PasswordControl();
			tableLayoutPanel.SuspendLayout();
			SuspendLayout();
			descriptionLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			descriptionLabel.AutoSize = true;
			descriptionLabel.Location = new Point(3, 0);
			descriptionLabel.Margin = new Padding(3, 0, 0, 3);
			descriptionLabel.Name = StringTable.CachedString9();
			descriptionLabel.Size = new Size(459, 26);
			descriptionLabel.TabIndex = 0;
			descriptionLabel.Text = StringTable.CachedString110();
			tableLayoutPanel.AutoSize = true;
			tableLayoutPanel.ColumnCount = 1;
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
			tableLayoutPanel.Controls.Add(descriptionLabel, 0, 0);
			tableLayoutPanel.Controls.Add(passwordControl, 0, 1);
			tableLayoutPanel.Dock = DockStyle.Top;
			tableLayoutPanel.Location = new Point(0, 0);
			tableLayoutPanel.Name = StringTable.CachedString78();
			tableLayoutPanel.RowCount = 2;
			tableLayoutPanel.RowStyles.Add(new RowStyle());
			tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			tableLayoutPanel.Size = new Size(462, 87);
			tableLayoutPanel.TabIndex = 0;
			passwordControl.AutoSize = true;
			passwordControl.SetConfirmLabel(StringTable.CachedString85());
			passwordControl.Dock = DockStyle.Top;
			passwordControl.Location = new Point(3, 32);
			passwordControl.Margin = new Padding(3, 3, 0, 3);
			passwordControl.Name = StringTable.CachedString111();
			passwordControl.SetPasswordLabel(StringTable.CachedString112());
			passwordControl.Size = new Size(459, 52);
			passwordControl.TabIndex = 1;
			passwordControl.SetColumnLeft(108);
			passwordControl.AddChanged(new EventHandler(OnPasswordChanged));
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(tableLayoutPanel);
			Name = StringTable.CachedString113();
			Size = new Size(462, 153);
			tableLayoutPanel.ResumeLayout(false);
			tableLayoutPanel.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
