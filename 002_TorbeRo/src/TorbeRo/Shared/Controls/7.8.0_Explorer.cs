/*
 * A WinForms user control that switches between two credential modes and, in the IAM mode, takes
 * an access key id and a secret key. The key boxes and their labels are enabled only while the IAM
 * radio button is checked, and the registration link is enabled only in the other mode. Each mode
 * switch and each key edit raises the Changed event, so a host can revalidate through
 * HasValidCredentials. SetColumnLeft and OnResize keep both text boxes starting at one column and
 * stretched to the control's right edge.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using TorbeRo.Client.Options;
using Localization;

namespace TorbeRo.Shared.Controls
{
	public class AmazonS3Credentials : UserControl
	{
		/// <summary>
		/// Subscribers are managed through AddChanged and RemoveChanged and notified by OnChanged.
		/// </summary>
		private EventHandler<EventArgs> changed;
		private IContainer components;
		private RadioButton s3ApiCredentialsRadioButton;
		private RadioButton iamCredentialsRadioButton;
		private LinkLabel registerAWSLinkLabel;
		private TextBox secretKeyTextBox;
		private Label secretKeyLabel;
		private Label keyIdLabel;
		private TextBox keyIdTextBox;
		private TableLayoutPanel tableLayoutPanel1;
		public AmazonS3Credentials()
		{
			InitializeComponent();
			// Applies the enable rules to the designer default, where the IAM button starts
			// checked. Nobody can have subscribed yet, so the Changed raise inside the handler
			// reaches no one.
			s3ApiCredentialsRadioButton_CheckedChanged(this, EventArgs.Empty);
			// Marks Up and Down as input keys so they reach the KeyUp handlers below instead of
			// being consumed as navigation keys.
			s3ApiCredentialsRadioButton.PreviewKeyDown += radioButton_PreviewKeyDown;
			iamCredentialsRadioButton.PreviewKeyDown += radioButton_PreviewKeyDown;
		}

		/// <summary>
		/// Lock-free subscribe: combine with a snapshot and publish it with CompareExchange,
		/// retrying if another thread replaced the field in between. RemoveChanged uses the same
		/// loop.
		/// </summary>
		public void AddChanged(EventHandler<EventArgs> value)
		{
			EventHandler<EventArgs> eventHandler = changed;
			EventHandler<EventArgs> eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler<EventArgs> value2 = (EventHandler<EventArgs>)Delegate.Combine(eventHandler2, value);
				eventHandler = Interlocked.CompareExchange(ref changed, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		public void RemoveChanged(EventHandler<EventArgs> value)
		{
			EventHandler<EventArgs> eventHandler = changed;
			EventHandler<EventArgs> eventHandler2;
			do
			{
				eventHandler2 = eventHandler;
				EventHandler<EventArgs> value2 = (EventHandler<EventArgs>)Delegate.Remove(eventHandler2, value);
				eventHandler = Interlocked.CompareExchange(ref changed, value2, eventHandler2);
			}
			while ((object)eventHandler != eventHandler2);
		}

		protected void OnChanged()
		{
			if (changed != null)
			{
				changed(this, EventArgs.Empty);
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Localizable(false)]
		[Browsable(false)]
		public string AccessKey
		{
			get
			{
				// The getter trims but the setter stores the raw value, so " abc " reads back as
				// "abc".
				return keyIdTextBox.Text.Trim();
			}
			set
			{
				keyIdTextBox.Text = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Localizable(false)]
		public string SecretKey
		{
			get
			{
				return secretKeyTextBox.Text.Trim();
			}
			set
			{
				secretKeyTextBox.Text = value;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Localizable(false)]
		public AmazonAuthTypes AuthType
		{
			get
			{
				if (iamCredentialsRadioButton.Checked)
				{
					return AmazonAuthTypes.IAMUserCredentials;
				}
				return AmazonAuthTypes.S3ApiCredentials;
			}
			set
			{
				// A value that matches neither member leaves both buttons unchecked, and the
				// getter then reports S3ApiCredentials.
				s3ApiCredentialsRadioButton.Checked = value == AmazonAuthTypes.S3ApiCredentials;
				iamCredentialsRadioButton.Checked = value == AmazonAuthTypes.IAMUserCredentials;
			}
		}

		public int GetColumnLeft()
		{
			return keyIdTextBox.Left;
		}

		public void SetColumnLeft(int value)
		{
			keyIdTextBox.Left = value;
			secretKeyTextBox.Left = value;
			OnResize(EventArgs.Empty);
		}

		/// <summary>
		/// Keys are required only in IAM mode. In the other mode this is true even when both boxes
		/// are empty.
		/// </summary>
		public bool HasValidCredentials()
		{
			if (!iamCredentialsRadioButton.Checked)
			{
				return true;
			}
			if (string.IsNullOrEmpty(secretKeyTextBox.Text.Trim()))
			{
				return false;
			}
			if (string.IsNullOrEmpty(keyIdTextBox.Text.Trim()))
			{
				return false;
			}
			return true;
		}

		private void registerAWSLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				Process.Start(StringTable.CachedString64());
			}
			catch (Exception exception)
			{
				if (AppContext.Logger != null)
				{
					AppContext.Logger.Error(StringTable.CachedString65(), exception);
				}
			}
		}

		/// <summary>
		/// Both radio buttons share this handler. A switch raises CheckedChanged on both of them,
		/// so Changed is raised twice per switch.
		/// </summary>
		private void s3ApiCredentialsRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			bool flag2 = iamCredentialsRadioButton.Checked;
			secretKeyTextBox.Enabled = flag2;
			keyIdTextBox.Enabled = flag2;
			secretKeyLabel.Enabled = flag2;
			keyIdLabel.Enabled = flag2;
			registerAWSLinkLabel.Enabled = !flag2;
			OnChanged();
		}

		private void awsIDTextBox_TextChanged(object sender, EventArgs e)
		{
			OnChanged();
		}

		private void awsAppTextBox_TextChanged(object sender, EventArgs e)
		{
			OnChanged();
		}

		/// <summary>
		/// Stretches each box to the right edge. For example, a Width of 338 and a Left of 112 give
		/// a width of 226. This is skipped in the designer so that stored sizes are not
		/// overwritten.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (!base.DesignMode)
			{
				secretKeyTextBox.Width = Width - secretKeyTextBox.Left;
				keyIdTextBox.Width = Width - keyIdTextBox.Left;
			}
		}

		public void FocusSecretKey()
		{
			secretKeyTextBox.Select();
		}

		public void FocusAccessKey()
		{
			keyIdTextBox.Select();
		}

		/// <summary>
		/// With only two options, Up or Down checks and focuses the other button.
		/// iamCredentialsRadioButton_KeyUp mirrors this.
		/// </summary>
		private void s3ApiCredentialsRadioButton_KeyUp(object sender, KeyEventArgs e)
		{
			Keys keyCode = e.KeyCode;
			if (keyCode == Keys.Up || keyCode == Keys.Down)
			{
				iamCredentialsRadioButton.Checked = true;
				iamCredentialsRadioButton.Focus();
			}
		}

		private void iamCredentialsRadioButton_KeyUp(object sender, KeyEventArgs e)
		{
			Keys keyCode = e.KeyCode;
			if (keyCode == Keys.Up || keyCode == Keys.Down)
			{
				s3ApiCredentialsRadioButton.Checked = true;
				s3ApiCredentialsRadioButton.Focus();
			}
		}

		private void radioButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			Keys keyCode = e.KeyCode;
			if (keyCode == Keys.Up || keyCode == Keys.Down)
			{
				e.IsInputKey = true;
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
		/// Table layout: the IAM radio button is in row 0, key id in row 1, secret key in row 2,
		/// the S3 radio button in row 3 and the link in row 4. Labels are in column 0, and column 1
		/// takes the remaining width.
		/// </summary>
		private void InitializeComponent()
		{
			s3ApiCredentialsRadioButton = new System.Windows.Forms.RadioButton();
			iamCredentialsRadioButton = new System.Windows.Forms.RadioButton();
			registerAWSLinkLabel = new System.Windows.Forms.LinkLabel();
			secretKeyTextBox = new System.Windows.Forms.TextBox();
			secretKeyLabel = new System.Windows.Forms.Label();
			keyIdLabel = new System.Windows.Forms.Label();
			keyIdTextBox = new System.Windows.Forms.TextBox();
			tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			tableLayoutPanel1.SuspendLayout();
			SuspendLayout();
			s3ApiCredentialsRadioButton.AutoSize = true;
			tableLayoutPanel1.SetColumnSpan(s3ApiCredentialsRadioButton, 2);
			s3ApiCredentialsRadioButton.Font = new System.Drawing.Font(StringTable.CachedString50(), 8.25f, System.Drawing.FontStyle.Bold);
			s3ApiCredentialsRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			s3ApiCredentialsRadioButton.Location = new System.Drawing.Point(3, 78);
			s3ApiCredentialsRadioButton.Name = StringTable.CachedString66();
			s3ApiCredentialsRadioButton.Size = new System.Drawing.Size(162, 17);
			s3ApiCredentialsRadioButton.TabIndex = 5;
			s3ApiCredentialsRadioButton.TabStop = true;
			s3ApiCredentialsRadioButton.Text = StringTable.CachedString67();
			s3ApiCredentialsRadioButton.UseVisualStyleBackColor = true;
			s3ApiCredentialsRadioButton.CheckedChanged += new System.EventHandler(s3ApiCredentialsRadioButton_CheckedChanged);
			s3ApiCredentialsRadioButton.KeyUp += new System.Windows.Forms.KeyEventHandler(s3ApiCredentialsRadioButton_KeyUp);
			iamCredentialsRadioButton.AutoSize = true;
			iamCredentialsRadioButton.Checked = true;
			tableLayoutPanel1.SetColumnSpan(iamCredentialsRadioButton, 2);
			iamCredentialsRadioButton.Font = new System.Drawing.Font(StringTable.CachedString50(), 8.25f, System.Drawing.FontStyle.Bold);
			iamCredentialsRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			iamCredentialsRadioButton.Location = new System.Drawing.Point(3, 3);
			iamCredentialsRadioButton.Name = StringTable.CachedString68();
			iamCredentialsRadioButton.Size = new System.Drawing.Size(182, 17);
			iamCredentialsRadioButton.TabIndex = 0;
			iamCredentialsRadioButton.TabStop = true;
			iamCredentialsRadioButton.Text = StringTable.CachedString69();
			iamCredentialsRadioButton.UseVisualStyleBackColor = true;
			iamCredentialsRadioButton.CheckedChanged += new System.EventHandler(s3ApiCredentialsRadioButton_CheckedChanged);
			iamCredentialsRadioButton.KeyUp += new System.Windows.Forms.KeyEventHandler(iamCredentialsRadioButton_KeyUp);
			registerAWSLinkLabel.AutoSize = true;
			tableLayoutPanel1.SetColumnSpan(registerAWSLinkLabel, 2);
			registerAWSLinkLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			registerAWSLinkLabel.LinkArea = new System.Windows.Forms.LinkArea(37, 43);
			registerAWSLinkLabel.Location = new System.Drawing.Point(26, 104);
			registerAWSLinkLabel.Margin = new System.Windows.Forms.Padding(26, 6, 0, 6);
			registerAWSLinkLabel.Name = StringTable.CachedString70();
			registerAWSLinkLabel.Size = new System.Drawing.Size(278, 17);
			registerAWSLinkLabel.TabIndex = 6;
			registerAWSLinkLabel.TabStop = true;
			registerAWSLinkLabel.Text = StringTable.CachedString71();
			registerAWSLinkLabel.UseCompatibleTextRendering = true;
			registerAWSLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(registerAWSLinkLabel_LinkClicked);
			secretKeyTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			secretKeyTextBox.Location = new System.Drawing.Point(112, 52);
			secretKeyTextBox.Name = StringTable.CachedString72();
			secretKeyTextBox.PasswordChar = '*';
			secretKeyTextBox.Size = new System.Drawing.Size(223, 20);
			secretKeyTextBox.TabIndex = 4;
			secretKeyTextBox.TextChanged += new System.EventHandler(awsAppTextBox_TextChanged);
			secretKeyLabel.AutoSize = true;
			secretKeyLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			secretKeyLabel.Location = new System.Drawing.Point(26, 55);
			secretKeyLabel.Margin = new System.Windows.Forms.Padding(26, 6, 18, 6);
			secretKeyLabel.Name = StringTable.CachedString73();
			secretKeyLabel.Size = new System.Drawing.Size(61, 13);
			secretKeyLabel.TabIndex = 3;
			secretKeyLabel.Text = StringTable.CachedString74();
			keyIdLabel.AutoSize = true;
			keyIdLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			keyIdLabel.Location = new System.Drawing.Point(26, 29);
			keyIdLabel.Margin = new System.Windows.Forms.Padding(26, 6, 18, 6);
			keyIdLabel.Name = StringTable.CachedString75();
			keyIdLabel.Size = new System.Drawing.Size(65, 13);
			keyIdLabel.TabIndex = 1;
			keyIdLabel.Text = StringTable.CachedString76();
			keyIdTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			keyIdTextBox.Location = new System.Drawing.Point(112, 26);
			keyIdTextBox.Name = StringTable.CachedString77();
			keyIdTextBox.Size = new System.Drawing.Size(223, 20);
			keyIdTextBox.TabIndex = 2;
			keyIdTextBox.TextChanged += new System.EventHandler(awsIDTextBox_TextChanged);
			tableLayoutPanel1.AutoSize = true;
			tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			tableLayoutPanel1.ColumnCount = 2;
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			tableLayoutPanel1.Controls.Add(registerAWSLinkLabel, 0, 4);
			tableLayoutPanel1.Controls.Add(s3ApiCredentialsRadioButton, 0, 3);
			tableLayoutPanel1.Controls.Add(secretKeyTextBox, 1, 2);
			tableLayoutPanel1.Controls.Add(secretKeyLabel, 0, 2);
			tableLayoutPanel1.Controls.Add(keyIdTextBox, 1, 1);
			tableLayoutPanel1.Controls.Add(keyIdLabel, 0, 1);
			tableLayoutPanel1.Controls.Add(iamCredentialsRadioButton, 0, 0);
			tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			tableLayoutPanel1.Name = StringTable.CachedString78();
			tableLayoutPanel1.RowCount = 5;
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.Size = new System.Drawing.Size(338, 127);
			tableLayoutPanel1.TabIndex = 0;
			base.Controls.Add(tableLayoutPanel1);
			base.Name = StringTable.CachedString79();
			base.Size = new System.Drawing.Size(338, 131);
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
