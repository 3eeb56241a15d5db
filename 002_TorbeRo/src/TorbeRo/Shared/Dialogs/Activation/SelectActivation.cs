using TorbeRo.Shared.Controls.Activation;

namespace TorbeRo.Shared.Dialogs.Activation
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public partial class SelectActivation : Form
    {
        public static AppLog Logger;
        public static ActivationClient LicenseActivation;
        public static ILicenseData LicenseSettings;
        public static bool ShowThanksForActivation;

        private readonly string m_selectFormat;
        private string m_baseName = string.Empty;
        private bool m_showBuyButton = true;
        private bool m_showTrialLicenseLinks;
        private ActivationType.ActivationTypeEnum m_type;
        private bool m_allowTrialActivationCode;
        private string m_trialActivationCode;

        public event EventHandler ReportIssueLinkClicked;
        public event EventHandler ProxySettingsLinkClicked;

        public SelectActivation()
        {
            InitializeComponent();
            m_selectFormat = lblSelect.Text;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ActivationControlBase CurrentActivationControl { get; private set; }

        [Localizable(false), DefaultValue("")]
        public string BaseName
        {
            get => m_baseName;
            set
            {
                m_baseName = value;
                lblSelect.Text = string.Format(m_selectFormat, value);
            }
        }

        [DefaultValue(null)]
        public Image DialogTopBanner
        {
            get => panelBanner.BackgroundImage;
            set => panelBanner.BackgroundImage = value;
        }

        [DefaultValue(true)]
        public bool ShowBuyButton
        {
            get => m_showBuyButton;
            set => btnBuy.Visible = m_showBuyButton = value;
        }

        [DefaultValue("")]
        public string BuyPage { get; set; }

        public string ActivationFreeTitle
        {
            get => rbFree.Text;
            set => rbFree.Text = value;
        }

        public string ActivationFreeRestriction
        {
            get => lblFreeRestriction.Text;
            set => lblFreeRestriction.Text = value;
        }

        [DefaultValue(false)]
        public bool AllowTrialActivationCode
        {
            get => m_allowTrialActivationCode;
            set
            {
                m_allowTrialActivationCode = value;
                if (CurrentActivationControl != null) CurrentActivationControl.AllowTrialActivationCode = value;
            }
        }

        [DefaultValue(null)]
        public string TrialActivationCode
        {
            get => m_trialActivationCode;
            set
            {
                m_trialActivationCode = value;
                if (CurrentActivationControl != null) CurrentActivationControl.TrialActivationCode = value;
            }
        }

        [DefaultValue(false)]
        public bool ShowTrialLicenseLinks
        {
            get => m_showTrialLicenseLinks;
            set => lnkTrial.Visible = m_showTrialLicenseLinks = value;
        }

        [DefaultValue(false)]
        public bool ContinueTrialMode { get; set; }

        public void SetActivationControl(ActivationType.ActivationTypeEnum type, bool allowChange)
        {
            m_type = type;
            panelSelect.Visible = allowChange;
            rbFree.Checked = type == ActivationType.ActivationTypeEnum.Free;
            rbTrial.Checked = type == ActivationType.ActivationTypeEnum.Trial;
            rbPro.Checked = type == ActivationType.ActivationTypeEnum.Pro;
            lnkTrial.Visible = ShowTrialLicenseLinks && type == ActivationType.ActivationTypeEnum.Free;

            if (CurrentActivationControl != null)
            {
                panelControl.Controls.Remove(CurrentActivationControl);
                CurrentActivationControl.Dispose();
            }

            var control = CreateActivationControl(type);
            control.Dock = DockStyle.Fill;
            control.AllowTrialActivationCode = AllowTrialActivationCode;
            control.TrialActivationCode = TrialActivationCode;
            control.AvailableEditions = null;
            control.OperationStarted += OnOperationStarted;
            control.OperationStopped += OnOperationStopped;
            control.OperationCompleted += OnOperationCompleted;
            CurrentActivationControl = control;
            panelControl.Controls.Add(control);

            lblCaption.Text = control.GetDialogName();
            btnOK.Text = control.GetButtonName();
            control.Selected();
        }

        protected virtual ActivationControlBase CreateActivationControl(ActivationType.ActivationTypeEnum type)
        {
            switch (type)
            {
                case ActivationType.ActivationTypeEnum.Trial:
                    return new RequestTrial();
                case ActivationType.ActivationTypeEnum.Pro:
                    return new RegisterPro();
                default:
                    return new RegisterFree();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (CurrentActivationControl == null)
            {
                SetActivationControl(ContinueTrialMode ? ActivationType.ActivationTypeEnum.Trial : ActivationType.ActivationTypeEnum.Free, true);
            }

            lnkReportIssue.Visible = ReportIssueLinkClicked != null;
            lnkProxySettings.Visible = ProxySettingsLinkClicked != null;
        }

        private void OnOperationStarted(object sender, EventArgs e)
        {
            UseWaitCursor = true;
            panelSelect.Enabled = panelButtons.Enabled = false;
        }

        private void OnOperationStopped(object sender, EventArgs e)
        {
            UseWaitCursor = false;
            panelSelect.Enabled = panelButtons.Enabled = true;
        }

        private void OnOperationCompleted(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void rbType_CheckedChanged(object sender, EventArgs e)
        {
            var radio = (RadioButton)sender;
            var type = radio == rbTrial ? ActivationType.ActivationTypeEnum.Trial
                : radio == rbPro ? ActivationType.ActivationTypeEnum.Pro : ActivationType.ActivationTypeEnum.Free;
            if (!radio.Checked || type == m_type) return;

            SetActivationControl(type, true);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            CurrentActivationControl.DoOperation();
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            var url = BuyPage;
            new Thread(() =>
            {
                try
                {
                    Process.Start(url);
                }
                catch (Exception ex)
                {
                    Logger.Error(url, ex);
                }
            }).Start();
        }

        private void lnkTrial_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetActivationControl(ActivationType.ActivationTypeEnum.Trial, panelSelect.Visible);
        }

        private void lnkReportIssue_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ReportIssueLinkClicked?.Invoke(this, EventArgs.Empty);
        }

        private void lnkProxySettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ProxySettingsLinkClicked?.Invoke(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
