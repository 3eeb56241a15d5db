using System;
using System.Drawing;
using System.Windows.Forms;
using TorbeRo.Base;
using TorbeRo.Client.Options;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class BaseEditForm : BaseDialog
    {
        protected CloudType m_cloudType;
        protected bool m_isEditMode;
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
            return m_isEditMode;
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

        protected void SetInfoPanelVisible(bool visible)
        {
            lblInfoText.Visible = visible;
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

        protected void SetTestMode(bool enabled)
        {
            btnTest.Visible = enabled;
        }

        protected void TestConnection(bool enabled)
        {
            SetTestMode(enabled);
        }

        protected void SetTestEnable(bool enabled)
        {
            btnTest.Enabled = enabled;
        }

        protected bool IsServerValid()
        {
            return ValidateChildren();
        }

        protected bool IsValidSettings()
        {
            return ValidateChildren();
        }

        protected bool CheckValidName()
        {
            return ValidateChildren();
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
            this.headerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
            this.headerPanel.Controls.Add(this.description);
            this.headerPanel.Controls.Add(this.lblHeader);
            this.headerPanel.Controls.Add(this.pbHeader);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(460, 60);
            // 
            // pbHeader
            // 
            this.pbHeader.Location = new System.Drawing.Point(412, 14);
            this.pbHeader.Name = "pbHeader";
            this.pbHeader.Size = new System.Drawing.Size(32, 32);
            this.pbHeader.TabStop = false;
            // 
            // lblHeader
            // 
            this.lblHeader.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
            this.lblHeader.Location = new System.Drawing.Point(12, 8);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(390, 18);
            // 
            // description
            // 
            this.description.Location = new System.Drawing.Point(24, 28);
            this.description.Name = "description";
            this.description.Size = new System.Drawing.Size(378, 28);
            // 
            // lineTop
            // 
            this.lineTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lineTop.Location = new System.Drawing.Point(0, 60);
            this.lineTop.Name = "lineTop";
            this.lineTop.Size = new System.Drawing.Size(460, 2);
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(12, 68);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(436, 16);
            // 
            // separatorPanel
            // 
            this.separatorPanel.Name = "separatorPanel";
            this.separatorPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // buttonPanel
            // 
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // buttonsPanelRight
            // 
            this.buttonsPanelRight.Name = "buttonsPanelRight";
            this.buttonsPanelRight.Size = new System.Drawing.Size(0, 0);
            // 
            // cancelButton
            // 
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(0, 0);
            this.cancelButton.Visible = false;
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(12, 300);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 23);
            this.btnTest.Visible = false;
            // 
            // lnkHelp
            // 
            this.lnkHelp.Location = new System.Drawing.Point(12, 276);
            this.lnkHelp.Name = "lnkHelp";
            this.lnkHelp.Size = new System.Drawing.Size(200, 16);
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(12, 256);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(436, 16);
            // 
            // lblInfoText
            // 
            this.lblInfoText.Location = new System.Drawing.Point(12, 236);
            this.lblInfoText.Name = "lblInfoText";
            this.lblInfoText.Size = new System.Drawing.Size(436, 16);
            this.lblInfoText.Visible = false;
            // 
            // lblError
            // 
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(12, 216);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(436, 16);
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
            this.Controls.Add(this.headerPanel);
            this.Name = "BaseEditForm";
            ((System.ComponentModel.ISupportInitialize)(this.pbHeader)).EndInit();
            this.headerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
