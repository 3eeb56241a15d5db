using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;

namespace TorbeRo.Explorer.Console.Dialogs
{
    /// <summary>
    /// Application about dialog.
    /// </summary>
    public partial class About : Form
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="About"/> class.
        /// </summary>
        public About()
        {
            InitializeComponent();
            // RefreshView writes to controls that InitializeComponent creates, so it must run
            // second.
            RefreshView();
        }

        /// <summary>
        /// Shows the registration state.
        /// </summary>
        /// <param name="registered">true if the product is registered.</param>
        public void ApplyRegistration(bool registered)
        {
            // Edition B only rewrites the caption and e-mail text and leaves visibility as
            // RefreshView set it. An unregistered product gets an empty e-mail.
            if (EditionFeatures.IsEditionB())
            {
                lblRegisteredTo.Text = registered ? Resources.strRegisteredTo : Resources.strIsNotRegistered;
                txtEmail.Text = registered ? LicenseData.Instance.UserEmail : string.Empty;
                return;
            }

            // Outside edition B, an admin only loses the register link here, and every other
            // control keeps the state RefreshView gave it.
            if (LicenseState.IsAdmin())
            {
                linkReg.Visible = false;
                return;
            }

            lblRegisteredTo.Text = registered ? Resources.strRegisteredTo : Resources.strIsNotRegistered;
            // When unregistered, the register link is moved up to the serial label's top so it
            // takes the row of the serial and e-mail boxes hidden below.
            if (registered)
                txtEmail.Text = LicenseData.Instance.UserEmail;
            else
                linkReg.Top = lblSerial.Top;

            // The e-mail and serial boxes and the register link are always shown in opposite
            // states.
            txtEmail.Visible = registered;
            txtSerial.Visible = registered;
            linkReg.Visible = !registered;
        }

        /// <summary>
        /// Sets the e-mail shown in the dialog.
        /// </summary>
        /// <param name="email">The e-mail.</param>
        public void SetEmail(string email)
        {
            // A null or empty value leaves the current text in place rather than blanking it.
            if (string.IsNullOrEmpty(email))
                return;

            txtEmail.Text = email;
        }

        /// <summary>
        /// Sets the caption of the key row.
        /// </summary>
        /// <param name="caption">The caption.</param>
        public void SetKeyCaption(string caption)
        {
            // A null or empty caption keeps the existing label text.
            if (string.IsNullOrEmpty(caption))
                return;

            lblSerial.Text = caption;
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        protected void RefreshView()
        {
            Text = string.Format(Resources.strAbout, OptionsFactory.ProductName);

            Icon = Options.OptionsFactory.ProductIcon;
            labelPackageName.Text = OptionsFactory.ProductName;

            // The read-only, borderless text boxes take the form's back color so their values sit
            // on the dialog like plain labels.
            txtSerial.BackColor = BackColor;
            txtEmail.BackColor = BackColor;
            txtRegTrial.BackColor = BackColor;
            txtExpiryDate.BackColor = BackColor;

            linkWeb.Text = Product.Resources.WebSite;

            btnBuyKey.Visible = true;

            // The maintenance line shows only for a registered product, but the check button also
            // shows when the activation client's JustMaintenance is SubscriptionLevel.Available.
            lblMaintenance.Visible = LicenseManager2<ProductLicense>.IsRegistered();
            btnIsRegistered.Visible = LicenseManager2<ProductLicense>.IsRegistered() ||
                ((ActivationClient)LicenseManager2<ProductLicense>.Manager).JustMaintenance == SubscriptionLevel.Available;

            // UpdateMaintenanceLabel returns at once for editions A and B, whose maintenance
            // controls the edition branch below hides anyway.
            UpdateMaintenanceLabel();
            SetBanner();

            BuildLabel.Text = string.Format(Resources.strBuild, OptionsFactory.GetProductVersion());
            labelCopyright.Text = Product.Resources.CopyrightText;

            // For a non-admin, the method ends here, before any edition or license branch, after
            // setting the register link text and hiding the serial and expiry labels.
            if (!LicenseState.IsAdmin())
            {
                linkReg.Text = Resources.strRegister;
                lblSerial.Visible = false;
                expireDateLabel.Visible = false;
                return;
            }

            // Editions A and B hide the serial, expiry, buy and maintenance controls. The
            // registered-to row stays only for edition B.
            if (EditionFeatures.IsEditionA() || EditionFeatures.IsEditionB())
            {
                expireDateLabel.Visible = false;
                lblRegisteredTo.Visible = EditionFeatures.IsEditionB();
                txtEmail.Visible = EditionFeatures.IsEditionB();
                lblSerial.Visible = false;
                txtSerial.Visible = false;
                btnBuyKey.Visible = false;
                lblMaintenance.Visible = false;
                btnIsRegistered.Visible = false;
                return;
            }

            // trialEnd may be null. Each branch below checks for that before casting it to
            // DateTime.
            var trialEnd = LicenseManager2<ProductLicense>.ExpirationDate;

            //Registered. Show registration row
            if (LicenseManager2<ProductLicense>.IsRegistered())
            {
                lblRegisteredTo.Visible = true;
                expireDateLabel.Visible = false;
                txtEmail.Visible = true;
                txtSerial.Visible = true;
                txtEmail.Text = LicenseData.Instance.UserEmail;
                txtSerial.Text = LicenseData.Instance.ActivateKey;
                // With an expiration date, the trial row shows that date in long form. Without
                // one, the row's label and box are hidden.
                if (trialEnd != null)
                {
                    lblRegTrial.Visible = true;
                    txtRegTrial.Visible = true;
                    txtExpiryDate.Visible = true;
                    txtRegTrial.Text = ((DateTime)trialEnd).ToLongDateString();
                    return;
                }
                lblRegTrial.Visible = false;
                txtRegTrial.Visible = false;
                return;
            }

            // In trial mode the expiry label shows the long date, or an empty date part when none
            // is set, and all registration fields are hidden.
            if (((ActivationClient)LicenseManager2<ProductLicense>.Manager).Trial)
            {
                expireDateLabel.Text = string.Format(Resources.strLabelTrialExpiresOn,
                    trialEnd == null ? string.Empty : ((DateTime)trialEnd).ToLongDateString());
                lblRegisteredTo.Visible = false;
                txtEmail.Visible = false;
                txtSerial.Visible = false;
                lblSerial.Visible = false;
                return;
            }

            // Neither registered nor in trial: every registration and expiry control is hidden.
            expireDateLabel.Visible = false;
            lblRegisteredTo.Visible = false;
            txtEmail.Visible = false;
            lblSerial.Visible = false;
            txtSerial.Visible = false;
        }

        private void UpdateMaintenanceLabel()
        {
            if (EditionFeatures.IsEditionA() || EditionFeatures.IsEditionB())
                return;

            var expirationDate = LicenseManager2<ProductLicense>.License.MaintenanceExpirationDate;
            // A date earlier than now counts as expired. For example, a maintenance date of
            // yesterday picks strMaintenanceExpiredOn with red text, and a date next month picks
            // strMaintenanceExpiresOn in the normal control text color.
            bool isExpired = expirationDate < DateTime.Now;
            lblMaintenance.Text = string.Format(isExpired ? Resources.strMaintenanceExpiredOn: Resources.strMaintenanceExpiresOn,
                expirationDate.ToShortDateString());
            lblMaintenance.ForeColor = isExpired ? Color.Red : SystemColors.ControlText;
        }

        /// <summary>
        /// The argument means busy: SetEnabled(true) disables OK and buy-key, and SetEnabled(false)
        /// enables them again.
        /// </summary>
        private void SetEnabled(bool enabled)
        {
			btnOK.Enabled = !enabled;
            btnBuyKey.Enabled = !enabled;
        }

		/// <summary>
		/// Sets the product banner.
		/// </summary>
		private void SetBanner()
		{
			// Replaces the header image set in the designer with the banner from OptionsFactory.
			panelHeader.BackgroundImage = Options.OptionsFactory.DialogTopBanner;
		}

        /// <summary>
        /// Handles the Click event of the linkWeb control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
        private void OnWebClick(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            DisplayTextFormatter.OpenUrl(Product.Resources.WebSite, true);
        }

		/// <summary>
		/// Handles the LinkClicked event of the linkEnterMaintenanceKey.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
        private void OnEnterMaintenanceKeyClick(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens MaintenanceKey.pdf from the application's startup folder. Any failure is
                // shown in an error box captioned with the dialog title.
                Process.Start(Application.StartupPath + "\\MaintenanceKey.pdf");
            }
            catch(Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

		/// <summary>
		/// Handles the LinkRegisterClicked event of the linkReg.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
        private void OnRegisterClick(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Setting Retry ends a modal ShowDialog call, and the caller decides what registration
            // step follows.
            DialogResult = DialogResult.Retry;
        }

        /// <summary>
        /// Set while a license check is running, so repeated clicks return early. Whichever
        /// continuation runs clears it.
        /// </summary>
        private bool isActivatingKey;
		/// <summary>
		/// Handles the Click event of the btnIsRegistered.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnIsRegisteredClick(object sender, System.EventArgs e)
        {
            if (isActivatingKey)
                return;

            isActivatingKey = true;
            SetEnabled(true);
            // The original button caption is kept so both continuations can restore it.
            var redText = btnIsRegistered.Text;
            btnIsRegistered.Image = Resources.process4;
            btnIsRegistered.Text = Resources.strActivating;
            
            // Both continuations are scheduled on the UI synchronization context because they
            // touch controls and show message boxes.
            var currentSchduler = TaskScheduler.FromCurrentSynchronizationContext();
            // The result is a pair: Item1 tells success, and Item2 holds the message to show.
            var task = LicenseService.CheckLicenseAsync();
            // Runs when the task did not fault. It restores the button, clears the flag and calls
            // RefreshView before the message box, so the dialog already shows the new license
            // state behind it. Success logs info and adds the restart notice; otherwise it logs an
            // error and shows Item2.
            task.ContinueWith(_ =>
            {
                SetEnabled(false);
                btnIsRegistered.Image = null;
                btnIsRegistered.Text = redText;
                isActivatingKey = false;
                RefreshView();
                if (_.Result.Item1)
                {
                    ErrorLogger.Info(Resources.iStatStart);

                    MessageBox.Show(this, _.Result.Item2 + Environment.NewLine + Resources.RestartRequired, Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    ErrorLogger.Error(Resources.bStatFail, _.Result.Item2);

                    MessageBox.Show(this, _.Result.Item2, Text, MessageBoxButtons.OK,
						MessageBoxIcon.Error);
                }

            }, System.Threading.CancellationToken.None, TaskContinuationOptions.NotOnFaulted, currentSchduler);

            // Runs only on a fault. It restores the button but does not call RefreshView. It shows
            // the inner exception message from the flattened AggregateException in place of
            // strFailedActivateKey and logs the exception.
            task.ContinueWith(_ => {
                SetEnabled(false);
                btnIsRegistered.Image = null;
                btnIsRegistered.Text = redText;
                isActivatingKey = false;
                var message = Resources.strFailedActivateKey;
                if (_.Exception != null)
                {
                    var ae = _.Exception.Flatten();
                    message = ae.InnerException.Message;
                    ErrorLogger.Error(Resources.bStatsFail, ae);
                }
                MessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }, System.Threading.CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, currentSchduler);
        }

        /// <summary>
        /// Handles the Click event of the btnBuyKey control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnBuyKeyClick(object sender, EventArgs e)
        {
            // Opens the buy page from OptionsFactory, as OnWebClick does for the web site.
            DisplayTextFormatter.OpenUrl(OptionsFactory.BuyPage, true);
        }
    }
}
