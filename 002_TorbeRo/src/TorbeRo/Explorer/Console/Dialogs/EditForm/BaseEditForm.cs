using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorbeRo.Base;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class BaseEditForm : BaseDialog
    {
        protected CloudType m_cloudType;
        protected bool m_isEditMode;
        private bool m_isValid = true;
        protected Panel headerPanel;
        protected PictureBox pbHeader;
        protected Label lblHeader;
        protected Label description;
        protected Label lblDescription;
        protected Label lineTop;
        protected Panel separatorPanel;
        protected Panel buttonPanel;
        protected Panel buttonsPanelRight;
        protected Button cancelButton;
        protected Button btnTest;
        protected LinkLabel lnkHelp;
        protected Label lblInfo;
        protected Label lblInfoText;
        protected Label lblError;

        public BaseEditForm()
        {
            InitializeComponent();
        }

        protected CloudType CurCloudType
        {
            get { return GetCloudType(); }
        }

        public string FormTitle
        {
            set { lblHeader.Text = value; }
        }

        public Image NavigationImage
        {
            set { pbHeader.Image = value; }
        }

        protected bool OKButtonVisible
        {
            set { btnOK.Visible = value; }
        }

        protected bool ValidateName
        {
            set
            {
                lblError.Visible = !value;
                btnOK.Enabled = value;
            }
        }

        public virtual CloudType GetCloudType()
        {
            return m_cloudType;
        }

        public virtual void SetCloudType(CloudType value)
        {
            m_cloudType = value;
        }

        protected virtual Settings CreateSettings()
        {
            return (Settings)Activator.CreateInstance(ProviderRegistry.GetProviders()[GetCloudType()].GetSettingsType());
        }

        public virtual ISettings GetSettings()
        {
            return CreateSettings();
        }

        public virtual void SetSettings(ISettings settings)
        {
            m_isEditMode = settings != null;
        }

        public bool CreateNew()
        {
            return !m_isEditMode;
        }

        public bool IsEditMode()
        {
            return m_isEditMode;
        }

        protected void SetReadOnly(bool value)
        {
            m_isEditMode = value;
        }

        protected void ResetForm()
        {
            m_isEditMode = false;
        }

        protected void SetupHeader()
        {
            headerPanel.Visible = true;
        }

        protected void InitializeUI()
        {
            SetupHeader();
            SetImage(ProviderRegistry.GetProviders()[GetCloudType()].GetLargeImage());
        }

        protected void SetDescription(string text)
        {
            description.Text = text;
        }

        protected void UpdateDescription(string text)
        {
            SetDescription(text);
        }

        protected void UpdateDescription(bool valid)
        {
            SetInfoPanelVisible(valid);
        }

        protected void SetInfoPanelVisible(bool valid)
        {
            m_isValid = valid;
            lblError.Visible = !valid;
        }

        protected void SetImage(Image image)
        {
            pbHeader.Image = image;
        }

        protected void SetItems(Image image)
        {
            SetImage(image);
        }

        protected void SetOkButtonEnabled(bool enabled)
        {
            btnOK.Enabled = enabled;
        }

        protected void EnableOk(bool enabled)
        {
            btnOK.Enabled = enabled;
        }

        protected void EnableOkButton(bool enabled)
        {
            btnOK.Enabled = enabled;
        }

        protected void UpdateOkButton(bool enabled)
        {
            btnOK.Enabled = enabled;
        }

        protected void EnableNickname(bool enabled)
        {
            btnOK.Enabled = enabled;
        }

        protected bool OkEnabled()
        {
            return btnOK.Enabled;
        }

        protected void EnableButtons(bool enabled)
        {
            btnOK.Enabled = enabled;
            btnTest.Enabled = enabled;
        }

        protected void SetTestMode(bool editMode)
        {
            m_isEditMode = editMode;
            btnTest.Visible = true;
        }

        protected void TestConnection(bool editMode)
        {
            SetTestMode(editMode);
        }

        protected void EnableEndpointControls(bool editMode)
        {
            SetTestMode(editMode);
        }

        protected void SetTestEnable(bool enabled)
        {
            btnTest.Enabled = enabled;
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            using (AttemptToConnect dialog = new AttemptToConnect { Argument = GetSettings() })
            {
                dialog.DoWorkHandler += OnTestConnection;
                dialog.ShowDialog(this);
            }
        }

        private void OnTestConnection(object sender, DoWorkEventArgs e)
        {
            try
            {
                SettingsInstanceFactory.Create((Settings)((object[])e.Argument)[0]).GetRoot().GetCloudItems();
            }
            catch (Exception ex)
            {
                e.Result = ex;
            }
        }

        protected bool IsServerValid()
        {
            return m_isValid;
        }

        protected bool IsValidSettings()
        {
            return m_isValid;
        }

        protected bool CheckValidName()
        {
            return ValidateChildren();
        }

        protected override void OnLoad(EventArgs e)
        {
            headerPanel.Width = lineTop.Width = ClientSize.Width;
            lblHeader.Width = description.Width = ClientSize.Width - 78;
            pbHeader.Left = ClientSize.Width - 44;
            lblError.Top = ButtonsPanel.Top - 24;
            btnTest.Top = ButtonsPanel.Top + 10;
            headerPanel.SendToBack();
            btnTest.BringToFront();
            base.OnLoad(e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible)
            {
                DialogResult = DialogResult.None;
            }
            base.OnVisibleChanged(e);
        }

        private void InitializeComponent()
        {
            this.headerPanel = new System.Windows.Forms.Panel();
            this.pbHeader = new System.Windows.Forms.PictureBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.description = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lineTop = new System.Windows.Forms.Label();
            this.separatorPanel = new System.Windows.Forms.Panel();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.buttonsPanelRight = new System.Windows.Forms.Panel();
            this.cancelButton = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.lnkHelp = new System.Windows.Forms.LinkLabel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblInfoText = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbHeader)).BeginInit();
            this.SuspendLayout();
            // 
            // headerPanel
            // 
            this.headerPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(460, 60);
            // 
            // pbHeader
            // 
            this.pbHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbHeader.BackColor = System.Drawing.SystemColors.Window;
            this.pbHeader.Location = new System.Drawing.Point(416, 14);
            this.pbHeader.Name = "pbHeader";
            this.pbHeader.Size = new System.Drawing.Size(32, 32);
            this.pbHeader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbHeader.TabStop = false;
            // 
            // lblHeader
            // 
            this.lblHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHeader.BackColor = System.Drawing.SystemColors.Window;
            this.lblHeader.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
            this.lblHeader.Location = new System.Drawing.Point(12, 8);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(394, 18);
            // 
            // description
            // 
            this.description.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.description.BackColor = System.Drawing.SystemColors.Window;
            this.description.Location = new System.Drawing.Point(24, 28);
            this.description.Name = "description";
            this.description.Size = new System.Drawing.Size(382, 30);
            // 
            // lineTop
            // 
            this.lineTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lineTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lineTop.Location = new System.Drawing.Point(0, 60);
            this.lineTop.Name = "lineTop";
            this.lineTop.Size = new System.Drawing.Size(460, 2);
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(12, 66);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(0, 0);
            // 
            // separatorPanel
            // 
            this.separatorPanel.Name = "separatorPanel";
            this.separatorPanel.Size = new System.Drawing.Size(0, 0);
            this.separatorPanel.Visible = false;
            // 
            // buttonPanel
            // 
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(0, 0);
            this.buttonPanel.Visible = false;
            // 
            // buttonsPanelRight
            // 
            this.buttonsPanelRight.Name = "buttonsPanelRight";
            this.buttonsPanelRight.Size = new System.Drawing.Size(0, 0);
            this.buttonsPanelRight.Visible = false;
            // 
            // cancelButton
            // 
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(0, 0);
            this.cancelButton.Visible = false;
            // 
            // btnTest
            // 
            this.btnTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTest.Location = new System.Drawing.Point(12, 346);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(110, 25);
            this.btnTest.Text = "Test connection";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Visible = false;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // lnkHelp
            // 
            this.lnkHelp.Location = new System.Drawing.Point(12, 300);
            this.lnkHelp.Name = "lnkHelp";
            this.lnkHelp.Size = new System.Drawing.Size(200, 17);
            this.lnkHelp.Visible = false;
            // 
            // lblInfo
            // 
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(0, 0);
            this.lblInfo.Visible = false;
            // 
            // lblInfoText
            // 
            this.lblInfoText.Name = "lblInfoText";
            this.lblInfoText.Size = new System.Drawing.Size(0, 0);
            this.lblInfoText.Visible = false;
            // 
            // lblError
            // 
            this.lblError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(12, 306);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(436, 17);
            this.lblError.Text = Resources.strEmpty;
            this.lblError.Visible = false;
            // 
            // BaseEditForm
            // 
            this.ClientSize = new System.Drawing.Size(460, 380);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.lblInfoText);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lnkHelp);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.buttonsPanelRight);
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.separatorPanel);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lineTop);
            this.Controls.Add(this.pbHeader);
            this.Controls.Add(this.description);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.headerPanel);
            this.Name = "BaseEditForm";
            ((System.ComponentModel.ISupportInitialize)(this.pbHeader)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
