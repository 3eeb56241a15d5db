/*
 * A checkbox that turns AES256 server-side encryption on or off, with a password box and an info
 * link that are enabled only while the box is checked. OnEncryptionCheckedChanged keeps those
 * enabled states in step and raises SettingsChanged, and password edits raise SettingsChanged too.
 * Callers read Encryption, EncryptionPassword and IsValid to collect the settings.
 */
using Localization;
using TorbeRo.S3Client.S3;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace TorbeRo.Shared.Controls
{
public class SSEOptions : UserControl
{
    private IContainer components;

    private TextBox passwordTextBox;

    private LinkLabel infoLinkLabel;

    private FlowLayoutPanel flowLayoutPanel;

    private PictureBox infoPictureBox;

    private ToolTip toolTip;

    private CheckBox encryptionCheckBox;

    [Localizable(true)]
    public string EncryptionCheckText
    {
        get
        {
            return this.encryptionCheckBox.Text;
        }
    }

    [Localizable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public ServerSideEncryption Encryption
    {
        get
        {
            if (!this.encryptionCheckBox.Checked)
            {
                return ServerSideEncryption.None;
            }
            return ServerSideEncryption.AES256;
        }
        set
        {
            // Only AES256 checks the box, and any other value leaves it as it is. The call after
            // it refreshes the enabled states either way.
            if (value == ServerSideEncryption.AES256)
            {
                this.encryptionCheckBox.Checked = true;
            }
            this.OnEncryptionCheckedChanged(null, null);
        }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Localizable(false)]
    public string EncryptionPassword
    {
        get
        {
            return this.passwordTextBox.Text.Trim();
        }
        set
        {
            // Null is stored as an empty string, so the trimmed getter never returns null.
            this.passwordTextBox.Text = (value ?? string.Empty);
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    [Localizable(false)]
    public bool IsValid
    {
        get
        {
            // A password of only spaces counts as empty, so "  " with encryption on is invalid.
            return !this.encryptionCheckBox.Checked || this.passwordTextBox.Text.Trim().Length > 0;
        }
    }

    public event EventHandler SettingsChanged;

    public SSEOptions()
    {
        this.InitializeComponent();
        this.encryptionCheckBox.Checked = false;
        // Called directly because setting Checked to false when it is already false raises no
        // CheckedChanged, and the password box must still start disabled.
        this.OnEncryptionCheckedChanged(null, null);
    }

    private void RaiseSettingsChanged()
    {
        if (this.SettingsChanged == null)
        {
            return;
        }
        this.SettingsChanged(this, EventArgs.Empty);
    }

    private void SSEOptions_Load(object sender, EventArgs e)
    {
        this.OnEncryptionCheckedChanged(null, null);
    }

    private void OnInfoLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // Opens the URL or path given by the string-table entry through the shell.
        Process.Start(StringTable.CachedString114());
    }

    private void OnPasswordTextChanged(object sender, EventArgs e)
    {
        this.RaiseSettingsChanged();
    }

    private void OnEncryptionCheckedChanged(object sender, EventArgs e)
    {
        bool isChecked = this.encryptionCheckBox.Checked;
        this.infoLinkLabel.Enabled = isChecked;
        this.passwordTextBox.Enabled = isChecked;
        this.RaiseSettingsChanged();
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
    /// Each control's properties come from the resource manager, keyed by the same string used as
    /// that control's Name.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(SSEOptions));
        this.passwordTextBox = new TextBox();
        this.infoLinkLabel = new LinkLabel();
        this.flowLayoutPanel = new FlowLayoutPanel();
        this.encryptionCheckBox = new CheckBox();
        this.infoPictureBox = new PictureBox();
        this.toolTip = new ToolTip(this.components);
        this.flowLayoutPanel.SuspendLayout();
        ((ISupportInitialize)this.infoPictureBox).BeginInit();
        base.SuspendLayout();
        componentResourceManager.ApplyResources(this.passwordTextBox, StringTable.CachedString115());
        this.passwordTextBox.Name = StringTable.CachedString115();
        this.passwordTextBox.TextChanged += new EventHandler(this.OnPasswordTextChanged);
        componentResourceManager.ApplyResources(this.infoLinkLabel, StringTable.CachedString116());
        this.infoLinkLabel.Name = StringTable.CachedString116();
        this.infoLinkLabel.TabStop = true;
        this.infoLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnInfoLinkClicked);
        this.flowLayoutPanel.Controls.Add(this.encryptionCheckBox);
        this.flowLayoutPanel.Controls.Add(this.infoPictureBox);
        this.flowLayoutPanel.Controls.Add(this.infoLinkLabel);
        this.flowLayoutPanel.Controls.Add(this.passwordTextBox);
        componentResourceManager.ApplyResources(this.flowLayoutPanel, StringTable.CachedString117());
        this.flowLayoutPanel.Name = StringTable.CachedString117();
        componentResourceManager.ApplyResources(this.encryptionCheckBox, StringTable.CachedString118());
        this.encryptionCheckBox.Name = StringTable.CachedString118();
        this.encryptionCheckBox.UseVisualStyleBackColor = true;
        this.encryptionCheckBox.CheckedChanged += new EventHandler(this.OnEncryptionCheckedChanged);
        componentResourceManager.ApplyResources(this.infoPictureBox, StringTable.CachedString119());
        this.flowLayoutPanel.SetFlowBreak(this.infoPictureBox, true);
        this.infoPictureBox.Name = StringTable.CachedString119();
        this.infoPictureBox.TabStop = false;
        this.toolTip.SetToolTip(this.infoPictureBox, componentResourceManager.GetString(StringTable.CachedString120()));
        componentResourceManager.ApplyResources(this, StringTable.CachedString7());
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.flowLayoutPanel);
        this.Name = StringTable.CachedString121();
        this.Load += new EventHandler(this.SSEOptions_Load);
        this.flowLayoutPanel.ResumeLayout(false);
        this.flowLayoutPanel.PerformLayout();
        ((ISupportInitialize)this.infoPictureBox).EndInit();
        base.ResumeLayout(false);
    }
}
}
