/*
 * A control with a password box and a confirmation box. Text edits raise the Changed event unless
 * suspendEventHandling is set, and Reset and the first-focus clearing set it around their own text
 * assignments. The first time either box gets focus, both are cleared once and passwordSet becomes
 * true, so any prefilled text is discarded. Entering a box always raises Changed. PasswordsMatch
 * compares the trimmed contents of both boxes.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Localization;

namespace TorbeRo.Shared.Controls
{
	public class PasswordControl : UserControl
	{
		/// <summary>
		/// Stays false until the first focus enters either box, and only txt_Enter sets it, through
		/// the private setter.
		/// </summary>
		private bool passwordSet;
		/// <summary>
		/// While true, txt_TextChanged raises nothing, so programmatic text changes stay silent.
		/// </summary>
		private bool suspendEventHandling;
		private EventHandler changed;
		private IContainer components;
		private TextBox passwordTextBox;
		private Label confirmLabel;
		private TextBox confirmTextBox;
		private Label passwordLabel;
		private TableLayoutPanel tableLayoutPanel1;
		public bool IsPasswordSet()
		{
			return passwordSet;
		}

		private void SetPasswordSet(bool value)
		{
			passwordSet = value;
		}

		/// <summary>
		/// Compare-and-swap subscribe loop. It retries if the field changed between the snapshot
		/// and the exchange. RemoveChanged mirrors it.
		/// </summary>
		public void AddChanged(EventHandler value)
		{
			EventHandler eventHandler = changed;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
				eventHandler = Interlocked.CompareExchange(ref changed, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		public void RemoveChanged(EventHandler value)
		{
			EventHandler eventHandler = changed;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
				eventHandler = Interlocked.CompareExchange(ref changed, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		public PasswordControl()
		{
			InitializeComponent();
		}

		public string GetConfirmText()
		{
			return confirmTextBox.Text.Trim();
		}

		public string GetPasswordLabel()
		{
			return passwordLabel.Text;
		}

		public void SetPasswordLabel(string value)
		{
			passwordLabel.Text = value;
		}

		public string GetConfirmLabel()
		{
			return confirmLabel.Text;
		}

		public void SetConfirmLabel(string value)
		{
			confirmLabel.Text = value;
		}

		/// <summary>
		/// The finally block clears the suppression flag even if an assignment throws. passwordSet
		/// is left unchanged.
		/// </summary>
		public void Reset()
		{
			try
			{
				suspendEventHandling = true;
				confirmTextBox.Text = StringTable.CachedString82();
				passwordTextBox.Text = StringTable.CachedString82();
			}
			finally
			{
				suspendEventHandling = false;
			}
		}

		/// <summary>
		/// Both sides are trimmed, so two empty boxes match, and so do "a" and "a ".
		/// </summary>
		public bool PasswordsMatch()
		{
			return confirmTextBox.Text.Trim() == passwordTextBox.Text.Trim();
		}

		public int GetColumnLeft()
		{
			return confirmTextBox.Left;
		}

		public void SetColumnLeft(int value)
		{
			confirmTextBox.Left = value;
			passwordTextBox.Left = value;
			OnResize(EventArgs.Empty);
		}

		/// <summary>
		/// Widens both boxes from their Left to the control's right edge. For example, a Width of
		/// 348 and a Left of 93 give 255.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			confirmTextBox.Width = Width - confirmTextBox.Left;
			passwordTextBox.Width = Width - passwordTextBox.Left;
		}

		private void txt_TextChanged(object sender, EventArgs e)
		{
			if (!suspendEventHandling)
			{
				if (changed != null)
				{
					changed(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Clearing happens only on the first entry. Later entries keep the text but still notify
		/// subscribers.
		/// </summary>
		private void txt_Enter(object sender, EventArgs e)
		{
			if (!IsPasswordSet())
			{
				SetPasswordSet(true);
				suspendEventHandling = true;
				confirmTextBox.Text = string.Empty;
				passwordTextBox.Text = string.Empty;
				suspendEventHandling = false;
			}
			if (changed != null)
			{
				changed(this, EventArgs.Empty);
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

		/// <summary>
		/// Two-row table: row 0 holds the password label and box, and row 1 holds the confirmation
		/// label and box.
		/// </summary>
		private void InitializeComponent()
		{
			passwordTextBox = new System.Windows.Forms.TextBox();
			confirmLabel = new System.Windows.Forms.Label();
			confirmTextBox = new System.Windows.Forms.TextBox();
			passwordLabel = new System.Windows.Forms.Label();
			tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			tableLayoutPanel1.SuspendLayout();
			SuspendLayout();
			passwordTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			passwordTextBox.Location = new System.Drawing.Point(93, 3);
			passwordTextBox.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			passwordTextBox.Name = StringTable.CachedString83();
			passwordTextBox.Size = new System.Drawing.Size(255, 20);
			passwordTextBox.TabIndex = 1;
			passwordTextBox.UseSystemPasswordChar = true;
			passwordTextBox.TextChanged += new System.EventHandler(this.txt_TextChanged);
			passwordTextBox.Enter += new System.EventHandler(txt_Enter);
			confirmLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			confirmLabel.AutoSize = true;
			confirmLabel.Location = new System.Drawing.Point(0, 32);
			confirmLabel.Margin = new System.Windows.Forms.Padding(0);
			confirmLabel.Name = StringTable.CachedString84();
			confirmLabel.Size = new System.Drawing.Size(93, 13);
			confirmLabel.TabIndex = 2;
			confirmLabel.Text = StringTable.CachedString85();
			confirmTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			confirmTextBox.Location = new System.Drawing.Point(93, 29);
			confirmTextBox.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			confirmTextBox.Name = StringTable.CachedString86();
			confirmTextBox.Size = new System.Drawing.Size(255, 20);
			confirmTextBox.TabIndex = 3;
			confirmTextBox.UseSystemPasswordChar = true;
			confirmTextBox.TextChanged += new System.EventHandler(this.txt_TextChanged);
			confirmTextBox.Enter += new System.EventHandler(txt_Enter);
			passwordLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			passwordLabel.AutoSize = true;
			passwordLabel.Location = new System.Drawing.Point(0, 6);
			passwordLabel.Margin = new System.Windows.Forms.Padding(0);
			passwordLabel.Name = StringTable.CachedString87();
			passwordLabel.Size = new System.Drawing.Size(56, 13);
			passwordLabel.TabIndex = 0;
			passwordLabel.Text = StringTable.CachedString88();
			tableLayoutPanel1.AutoSize = true;
			tableLayoutPanel1.ColumnCount = 2;
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			tableLayoutPanel1.Controls.Add(passwordLabel, 0, 0);
			tableLayoutPanel1.Controls.Add(confirmTextBox, 1, 1);
			tableLayoutPanel1.Controls.Add(confirmLabel, 0, 1);
			tableLayoutPanel1.Controls.Add(passwordTextBox, 1, 0);
			tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			tableLayoutPanel1.Name = StringTable.CachedString78();
			tableLayoutPanel1.RowCount = 2;
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
			tableLayoutPanel1.Size = new System.Drawing.Size(348, 52);
			tableLayoutPanel1.TabIndex = 0;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(tableLayoutPanel1);
			base.Name = StringTable.CachedString89();
			base.Size = new System.Drawing.Size(348, 164);
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
