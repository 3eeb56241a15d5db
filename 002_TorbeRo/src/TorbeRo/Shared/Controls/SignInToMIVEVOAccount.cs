/*
 * A sign-in panel with user name and password boxes, which also acts as an ICompletionSource. Each
 * edit refreshes the sign-in button and raises the completion handlers. Clicking the button runs
 * AccountService sign-in through CancelableWaitForm, and SignInRequested is raised only if that
 * returns true. Separate links raise CreateAccountRequested or open a forgot-password dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorbeRo.Shared.Dialogs;
using Localization;

namespace TorbeRo.Shared.Controls
{
public class SignInToMIVEVOAccount : UserControl, ICompletionSource
{
    private Label userNameLabel;

    private TextBox userNameTextBox;

    private Label titleLabel;

    private Label descriptionLabel;

    private TextBox passwordTextBox;

    private Label passwordLabel;

    private Button signInButton;

    private LinkLabel createAccountLinkLabel;

    private LinkLabel forgotPasswordLinkLabel;

    private EventHandler completed;

    private IContainer components;

    public event EventHandler SignInRequested;

    public event EventHandler CreateAccountRequested;

    public SignInToMIVEVOAccount()
    {
        this.InitializeComponent();
    }

    public string UserName
    {
        get
        {
            // Both properties trim their values, so a name or password made only of spaces counts
            // as empty.
            return this.userNameTextBox.Text.Trim();
        }
        set
        {
            userNameTextBox.Text = value;
        }
    }

    public string Password
    {
        get
        {
            return passwordTextBox.Text.Trim();
        }
        set
        {
            passwordTextBox.Text = value;
        }
    }

    public void FocusUserNameBox()
    {
        // The button state is refreshed here as well, because setting values before the control is
        // shown may leave it stale.
        this.UpdateSignInButton();
        this.userNameTextBox.Focus();
    }

	private void UpdateSignInButton() {
		signInButton.Enabled = IsCompleted();
	}

	private void OnSignInClick(object sender, System.EventArgs e) {
		try
		{
			Action action = new Action(PerformSignIn);
			// A false result means sign-in did not finish, so SignInRequested is not raised. An
			// exception from the action is logged and shown in ErrorForm.
			if (!CancelableWaitForm.ProcessAction(this, action))
			{
				return;
			}
			if (SignInRequested != null)
			{
				SignInRequested(this, EventArgs.Empty);
			}
		}
        catch (Exception value)
        {
            AppContext.Logger.Error(value);
            ErrorForm.ShowError(this, value.Message, value);
        }
	}

	private void OnUserNameChanged(object sender, System.EventArgs e) {
		UpdateSignInButton();
		// Completion handlers run after every change, and they query IsCompleted themselves.
		if (completed != null) completed(this, EventArgs.Empty);
	}

	private void OnPasswordChanged(object sender, System.EventArgs e) {
		UpdateSignInButton();
		if (completed != null) completed(this, EventArgs.Empty);
	}

	private void OnCreateAccountClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
		if (CreateAccountRequested != null)
		{
			CreateAccountRequested(this, EventArgs.Empty);
		}
	}

    public bool IsCompleted()
    {
        return !string.IsNullOrEmpty(UserName) && !string.IsNullOrEmpty(Password);
    }

    public void AddCompletedHandler(EventHandler handler)
    {
        this.completed += handler;
    }

    public void RemoveCompletedHandler(EventHandler handler)
    {
        this.completed -= handler;
    }

    private void OnForgotPasswordClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        ForgotPasswordDlg forgotPasswordDlg = new ForgotPasswordDlg();
        try
        {
            // The reset is sent only when the dialog closes with OK. The finally block disposes
            // the dialog on every path.
            if (forgotPasswordDlg.ShowDialog() == DialogResult.OK)
            {
                AccountService.Instance.SendPassword(forgotPasswordDlg.EMail);
                // The message box takes its title from the text of the form that hosts this
                // control.
                MessageBox.Show(UiStrings.Resources_PasswordSent, this.FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        finally
        {
            forgotPasswordDlg.Dispose();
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
        this.userNameLabel = new Label();
        this.userNameTextBox = new TextBox();
        this.titleLabel = new Label();
        this.descriptionLabel = new Label();
        this.passwordTextBox = new TextBox();
        this.passwordLabel = new Label();
        this.signInButton = new Button();
        this.createAccountLinkLabel = new LinkLabel();
        this.forgotPasswordLinkLabel = new LinkLabel();
        base.SuspendLayout();
        this.userNameLabel.AutoSize = true;
        this.userNameLabel.Location = new Point(33, 69);
        this.userNameLabel.Name = StringTable.CachedString90();
        this.userNameLabel.Size = new Size(35, 13);
        this.userNameLabel.TabIndex = 0;
        this.userNameLabel.Text = StringTable.CachedString91();
        this.userNameTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        this.userNameTextBox.Location = new Point(95, 66);
        this.userNameTextBox.Name = StringTable.CachedString92();
        this.userNameTextBox.Size = new Size(326, 20);
        this.userNameTextBox.TabIndex = 1;
        this.userNameTextBox.TextChanged += new EventHandler(this.OnUserNameChanged);
        this.titleLabel.AutoSize = true;
        this.titleLabel.Font = new Font(StringTable.CachedString93(), 9f, FontStyle.Bold, GraphicsUnit.Point, 204);
        this.titleLabel.Location = new Point(3, 12);
        this.titleLabel.Name = StringTable.CachedString94();
        this.titleLabel.Size = new Size(170, 15);
        this.titleLabel.TabIndex = 2;
        this.titleLabel.Text = StringTable.CachedString103();
        this.descriptionLabel.AutoSize = true;
        this.descriptionLabel.Location = new Point(3, 43);
        this.descriptionLabel.Name = StringTable.CachedString96();
        this.descriptionLabel.Size = new Size(336, 13);
        this.descriptionLabel.TabIndex = 3;
        this.descriptionLabel.Text = StringTable.CachedString97();
        this.passwordTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        this.passwordTextBox.Location = new Point(95, 92);
        this.passwordTextBox.Name = StringTable.CachedString86();
        this.passwordTextBox.Size = new Size(326, 20);
        this.passwordTextBox.TabIndex = 5;
        this.passwordTextBox.UseSystemPasswordChar = true;
        this.passwordTextBox.TextChanged += new EventHandler(this.OnPasswordChanged);
        this.passwordLabel.AutoSize = true;
        this.passwordLabel.Location = new Point(33, 96);
        this.passwordLabel.Name = StringTable.CachedString87();
        this.passwordLabel.Size = new Size(56, 13);
        this.passwordLabel.TabIndex = 4;
        this.passwordLabel.Text = StringTable.CachedString88();
        this.signInButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        this.signInButton.Location = new Point(346, 118);
        this.signInButton.Name = StringTable.CachedString104();
        this.signInButton.Size = new Size(75, 23);
        this.signInButton.TabIndex = 6;
        this.signInButton.Text = StringTable.CachedString105();
        this.signInButton.UseVisualStyleBackColor = true;
        this.signInButton.Click += new EventHandler(this.OnSignInClick);
        this.createAccountLinkLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        this.createAccountLinkLabel.AutoSize = true;
        this.createAccountLinkLabel.Location = new Point(310, 153);
        this.createAccountLinkLabel.Name = StringTable.CachedString100();
        this.createAccountLinkLabel.Size = new Size(111, 13);
        this.createAccountLinkLabel.TabIndex = 7;
        this.createAccountLinkLabel.TabStop = true;
        this.createAccountLinkLabel.Text = StringTable.CachedString106();
        this.createAccountLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnCreateAccountClicked);
        this.forgotPasswordLinkLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        this.forgotPasswordLinkLabel.AutoSize = true;
        this.forgotPasswordLinkLabel.Location = new Point(294, 175);
        this.forgotPasswordLinkLabel.Name = StringTable.CachedString107();
        this.forgotPasswordLinkLabel.Size = new Size(91, 13);
        this.forgotPasswordLinkLabel.TabIndex = 8;
        this.forgotPasswordLinkLabel.TabStop = true;
        this.forgotPasswordLinkLabel.Text = StringTable.CachedString108();
        this.forgotPasswordLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnForgotPasswordClicked);
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.forgotPasswordLinkLabel);
        this.Controls.Add(this.createAccountLinkLabel);
        this.Controls.Add(this.signInButton);
        this.Controls.Add(this.passwordTextBox);
        this.Controls.Add(this.passwordLabel);
        this.Controls.Add(this.descriptionLabel);
        this.Controls.Add(this.titleLabel);
        this.Controls.Add(this.userNameTextBox);
        this.Controls.Add(this.userNameLabel);
        this.Name = StringTable.CachedString109();
        this.Size = new Size(424, 306);
        base.ResumeLayout(false);
        base.PerformLayout();
    }

    private void PerformSignIn()
    {
        // Uses the trimmed UserName and Password.
        AccountService.Instance.SignIn(this.UserName, this.Password);
    }
}
}
