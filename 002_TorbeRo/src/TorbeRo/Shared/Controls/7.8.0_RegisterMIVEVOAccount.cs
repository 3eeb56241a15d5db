/*
 * A control that takes an email address and registers it with AccountService. Clicking Register
 * validates the address, runs SendRegistration through CancelableWaitForm.ProcessAction, and on
 * success shows a confirmation and raises SignInRequested with the address. The abort link raises
 * SignInRequested with an empty string instead. IsCompleted is true when the trimmed address is
 * non-empty, and that result drives whether the Register button is enabled. Completed handlers can
 * be attached and detached through the ICompletionSource methods.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using TorbeRo.Shared.Dialogs;
using Localization;


namespace TorbeRo.Shared.Controls
{
	public class RegisterMIVEVOAccount : UserControl, ICompletionSource
	{
		/// <summary>
		/// The text argument is the registered address after success, or empty when the user
		/// aborts. Handlers can tell the two cases apart by that value.
		/// </summary>
		private EventHandler<TextEventArgs> signInRequested;
		private EventHandler completed;
		private IContainer components;
		private Label label1;
		private TextBox emailTextBox;
		private Label label2;
		private Label label3;
		private Button registerButton;
		private LinkLabel abortLinkLabel;
		/// <summary>
		/// Lock-free subscribe through a CompareExchange retry loop. The remove method and both
		/// completed-handler methods use the same pattern.
		/// </summary>
		public void AddSignInRequested(EventHandler<TextEventArgs> value)
		{
			EventHandler<TextEventArgs> eventHandler = signInRequested;
			EventHandler<TextEventArgs> eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler<TextEventArgs> value2 = (EventHandler<TextEventArgs>)Delegate.Combine(eventHandler2, value);
				eventHandler = Interlocked.CompareExchange(ref signInRequested, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		public void RemoveSignInRequested(EventHandler<TextEventArgs> value)
		{
			EventHandler<TextEventArgs> eventHandler = signInRequested;
			EventHandler<TextEventArgs> eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler<TextEventArgs> value2 = (EventHandler<TextEventArgs>)Delegate.Remove(eventHandler2, value);
				eventHandler = Interlocked.CompareExchange(ref signInRequested, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		public RegisterMIVEVOAccount()
		{
			InitializeComponent();
		}

		public string GetUsername()
		{
			return emailTextBox.Text.Trim();
		}

		public void SetUsername(string value)
		{
			emailTextBox.Text = value;
		}

		/// <summary>
		/// Recomputes the Register button's state from the current text, for hosts that need to
		/// refresh it explicitly.
		/// </summary>
		public void RefreshState()
		{
			UpdateEnabled();
		}

		private void UpdateEnabled()
		{
			registerButton.Enabled = IsCompleted();
		}

		/// <summary>
		/// An invalid address shows an error and stops before any service call. If ProcessAction
		/// returns false, nothing further happens. Any exception from these steps is logged and
		/// shown through ErrorForm instead of escaping the click handler.
		/// </summary>
		private void registerButton_Click(object sender, EventArgs e)
		{
			try
			{
				if (!ConfigContentProcessor.ValidateEmail(GetUsername()))
				{
					// The dialog caption comes from the hosting form's text.
					MessageBox.Show(string.Format(UiStrings.Resources_EMailAddressInvalid, GetUsername()), FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				Action action = SendRegistration;
				if (CancelableWaitForm.ProcessAction(this, action))
				{
					MessageBox.Show(string.Format(UiStrings.Resources_AccountRegistered, GetUsername()), Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					OnSignInRequested(GetUsername());
				}
			}
			catch (Exception ex)
			{
				AppContext.Logger.Error(ex);
				ErrorForm.ShowError(this, ex.Message, ex);
			}
		}

		/// <summary>
		/// The button is enabled only for non-empty trimmed text. For example, "   " disables it.
		/// </summary>
		private void emailTextBox_TextChanged(object sender, EventArgs e)
		{
			UpdateEnabled();
			registerButton.Enabled = emailTextBox.Text.Trim().Length > 0;
		}

		/// <summary>
		/// Raised only if there is at least one subscriber. Each call wraps the text in a new
		/// TextEventArgs.
		/// </summary>
		private void OnSignInRequested(string e)
		{
			if (signInRequested != null)
			{
				signInRequested(this, new TextEventArgs(e));
			}
		}

		private void abortLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			OnSignInRequested(string.Empty);
		}

		/// <summary>
		/// Whitespace-only input counts as not completed because GetUsername trims it.
		/// </summary>
		public bool IsCompleted()
		{
			return !string.IsNullOrEmpty(GetUsername());
		}

		public void AddCompletedHandler(EventHandler value)
		{
			EventHandler eventHandler = completed;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
				eventHandler = Interlocked.CompareExchange(ref completed, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		public void RemoveCompletedHandler(EventHandler value)
		{
			EventHandler eventHandler = completed;
			EventHandler eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
				eventHandler = Interlocked.CompareExchange(ref completed, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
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
		/// Absolute layout. The email box and Register button are anchored so that they follow the
		/// right edge.
		/// </summary>
		private void InitializeComponent()
		{
			label1 = new System.Windows.Forms.Label();
			emailTextBox = new System.Windows.Forms.TextBox();
			label2 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			registerButton = new System.Windows.Forms.Button();
			abortLinkLabel = new System.Windows.Forms.LinkLabel();
			SuspendLayout();
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(33, 69);
			label1.Name = StringTable.CachedString90();
			label1.Size = new System.Drawing.Size(35, 13);
			label1.TabIndex = 0;
			label1.Text = StringTable.CachedString91();
			emailTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			emailTextBox.Location = new System.Drawing.Point(95, 66);
			emailTextBox.Name = StringTable.CachedString92();
			emailTextBox.Size = new System.Drawing.Size(326, 20);
			emailTextBox.TabIndex = 1;
			emailTextBox.TextChanged += new System.EventHandler(this.emailTextBox_TextChanged);
			label2.AutoSize = true;
			label2.Font = new System.Drawing.Font(StringTable.CachedString93(), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
			label2.Location = new System.Drawing.Point(3, 12);
			label2.Name = StringTable.CachedString94();
			label2.Size = new System.Drawing.Size(248, 15);
			label2.TabIndex = 2;
			label2.Text = StringTable.CachedString95();
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(3, 43);
			label3.Name = StringTable.CachedString96();
			label3.Size = new System.Drawing.Size(336, 13);
			label3.TabIndex = 3;
			label3.Text = StringTable.CachedString97();
			registerButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			registerButton.Location = new System.Drawing.Point(346, 92);
			registerButton.Name = StringTable.CachedString98();
			registerButton.Size = new System.Drawing.Size(75, 23);
			registerButton.TabIndex = 6;
			registerButton.Text = StringTable.CachedString99();
			registerButton.UseVisualStyleBackColor = true;
			registerButton.Click += new System.EventHandler(this.registerButton_Click);
			abortLinkLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			abortLinkLabel.AutoSize = true;
			abortLinkLabel.Location = new System.Drawing.Point(280, 118);
			abortLinkLabel.Name = StringTable.CachedString100();
			abortLinkLabel.Size = new System.Drawing.Size(141, 13);
			abortLinkLabel.TabIndex = 7;
			abortLinkLabel.TabStop = true;
			abortLinkLabel.Text = StringTable.CachedString101();
			abortLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.abortLinkLabel_LinkClicked);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(abortLinkLabel);
			base.Controls.Add(registerButton);
			base.Controls.Add(label3);
			base.Controls.Add(label2);
			base.Controls.Add(emailTextBox);
			base.Controls.Add(label1);
			base.Name = StringTable.CachedString102();
			base.Size = new System.Drawing.Size(424, 306);
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// This is the action that ProcessAction runs. The address is read from the text box at the
		/// moment it executes.
		/// </summary>
		private void SendRegistration()
		{
			AccountService.Instance.Register(GetUsername());
		}
	}
}
