using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using TorbeRo.Shared.Dialogs.Activation;

namespace TorbeRo.Shared.Controls.Activation
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Windows.Forms;
    using TorbeRo.Base.Helpers;

    [System.Reflection.Obfuscation(ApplyToMembers = false, Exclude = true)]
    public partial class RequestTrial : ActivationControlBase
    {
        /// <summary>
        /// Gets or sets a value indicating whether [editions visible].
        /// </summary>
        /// <value><c>true</c> if [editions visible]; otherwise, <c>false</c>.</value>
        public static bool IsVisibleEditionsLink = true;

        /// <summary>
        /// Null until AvailableEditions receives a non-empty list. ProductEdition's setter depends
        /// on that.
        /// </summary>
        private List<ComboBoxEditionItem> m_editionsDataSource;
        private bool m_useEdition;
        private bool m_isSwitchTrialMode;

        /// <summary>
        /// Gets or sets the trial activation code.
        /// </summary>
        /// <value>
        /// The trial activation code.
        /// </value>
        /// <inheritdoc />
        [Localizable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
         Browsable(false)]
        public override string TrialActivationCode
        {
            // Trimmed on read, so surrounding spaces never reach the request. The setter maps null
            // to empty, so the text box never holds null.
            get => txtTrialActivationCode.Text.Trim();
            set => txtTrialActivationCode.Text = value ?? string.Empty;
        }

        /// <summary>
        /// Gets or sets the product edition.
        /// </summary>
        /// <value>
        /// The product edition.
        /// </value>
        /// <inheritdoc />
        [Browsable(false),
            Localizable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Edition ProductEdition
        {
            // Comes from the ProductEdition member of the selected ComboBoxEditionItem, through
            // the ValueMember set in AvailableEditions.
            get => (Edition) cmbEditions.SelectedValue;
            set
            {
                // Before a list is bound there is nothing to select, so the value is dropped, not
                // kept for later.
                if (m_editionsDataSource == null) return;

                // Find returns null when no item matches the requested edition, and that clears
                // the selection.
                cmbEditions.SelectedItem = m_editionsDataSource.Find(new ComboBoxEditionItem(value).Match);

                // An edition not in the list falls back to the first entry.
                if (cmbEditions.SelectedIndex < 0) cmbEditions.SelectedIndex = 0;
            }
        }

        /// <summary>Gets or sets a value indicating the  Switch Trial mode or Start TRIAL mode</summary>
        /// <value><c>true</c> if [EnableSwitchTrialMode]; otherwise, <c>false</c>.</value>
        [Localizable(false),
         Browsable(false),
         DefaultValue(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool SwitchTrialEditionMode
        {
            get => m_isSwitchTrialMode;
            set => m_isSwitchTrialMode = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [allow activation code].
        /// </summary>
        /// <value><c>true</c> if [allow activation code]; otherwise, <c>false</c>.</value>
        /// <inheritdoc />
        [Browsable(false),
         Localizable(false),
         DefaultValue(false),
         DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool AllowTrialActivationCode
        {
            get => base.AllowTrialActivationCode;
            set
            {
                base.AllowTrialActivationCode = value;
                // Applied at once, so the panels and the prompt follow the new setting without
                // waiting for Selected.
                ShowHideActivationCode();
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is valid.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </value>
        /// <inheritdoc />
        public override bool IsValid => true;

        /// <summary>
        /// Sets the available editions.
        /// </summary>
        /// <value>The available editions.</value>
        /// <inheritdoc />
        public override List<string> AvailableEditions
        {
            set
            {
                // The base keeps the list before the early return, so an empty list is stored too.
                base.AvailableEditions = value;

                // A null or empty list hides the edition picker. DoOperation then calls the
                // overload that takes no edition.
                if (value == null || value.Count < 1)
                {
                    tableLayoutPanel.Visible = false;
                    m_useEdition = false;

                    lblEnterEmail.Text = m_resourceManager.GetString("strEnterEmailClickStartTrial",
                        CultureInfo.CurrentUICulture);

                    return;
                }

                // Offers only editions that are both licensable and named in the list, matched by
                // their ToString text, in GetLicensableEditions order. Names that match no
                // licensable edition are dropped.
                m_editionsDataSource =
                    LicenseActivation.GetLicensableEditions()
                        .Where(aId => value.Contains(aId.ToString()))
                        .Select(aId => new ComboBoxEditionItem(aId))
                        .ToList();

                // These must match ComboBoxEditionItem property names. They are set before
                // DataSource, so the binding uses them.
                cmbEditions.DisplayMember = "DisplayName";
                cmbEditions.ValueMember = "ProductEdition";
                cmbEditions.DataSource = m_editionsDataSource;

                cmbEditions_SelectedIndexChanged(this, EventArgs.Empty);

                lblEnterEmail.Text = m_resourceManager.GetString("strEnterEmailSpecifyEdition",
                    CultureInfo.CurrentUICulture);

                tableLayoutPanel.Visible = true;
                // Decides which RequestTrialEx overload DoOperation calls and which prompt
                // HideTrialActivationCode restores.
                m_useEdition = true;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RequestTrial"/> class.
        /// </summary>
        public RequestTrial()
        {
            InitializeComponent();
            // The static flag is read only here, so changing it affects only controls created
            // afterwards.
            lnkEditions.Visible = IsVisibleEditionsLink;
        }

        /// <summary>
        /// Called when this instance is selected.
        /// </summary>
        /// <inheritdoc />
        public override void Selected() => ShowHideActivationCode();

        /// <summary>
        /// Gets the name of the button.
        /// </summary>
        /// <returns></returns>
        /// <inheritdoc />
        public override string GetButtonName() => m_resourceManager.GetString(SwitchTrialEditionMode
            ? "strSwitchEdition"
            : "strStartTrial", CultureInfo.CurrentUICulture);

        /// <summary>
        /// Gets the name of the dialog.
        /// </summary>
        /// <returns></returns>
        /// <inheritdoc />
        public override string GetDialogName() => m_resourceManager.GetString(SwitchTrialEditionMode
            ? "strSwitchTrialEdition"
            : "strRequestTrial", CultureInfo.CurrentUICulture);

        /// <summary>
        /// Activates user.
        /// </summary>
        /// <inheritdoc />
        public override void DoOperation()
        {
            // Only the field of the active mode is checked: the code in code mode, the email
            // otherwise. A failure returns before any operation event is raised.
            if (m_useTrialActivationCode)
            {
                if (!IsTrialActivationCodeOK()) return;
            }
            else if (!IsEmailOK()) return;

            // Stops before OnOperationStarted, so no started/stopped pair is raised for this
            // failure.
            if (string.IsNullOrEmpty(LicenseActivation.GetEnvironmentKey()))
            {
                Logger.Error("An error occurred on getting environment details.");
                MessageBox.Show(this, string.Format(
                        m_resourceManager.GetString("strErrorOnGettingEnvironmentDetails", CultureInfo.CurrentUICulture),
                        LicenseActivation.LicenseActivationSupportEmail),
                    GetDialogName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // From here on, every path must end in OnOperationStopped, and each continuation below
            // calls it.
            OnOperationStarted();

            // Edition and code are read here on the UI thread and handed to the task as plain
            // strings. In email mode the code is empty.
            string productEditionName = ProductEdition == null ? string.Empty : ProductEdition.ToString();
            var activationCode = m_useTrialActivationCode ? TrialActivationCode : string.Empty;
            // Taken before the task starts, so both continuations run on the UI thread where
            // MessageBox and the operation events are raised.
            var uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();

            var requestTask = Task.Factory.StartNew(
                    () =>
                    {
                        // Sets the worker thread's UI culture, so culture-dependent text produced
                        // on this thread follows the chosen language instead of the thread
                        // default.
                        if (!string.IsNullOrEmpty(CurrentLanguage))
                        {
                            var setCurrentLanguage = CurrentLanguage;

                            // These two codes are swapped for their alternative form before
                            // CultureInfo is built from them.
                            if (setCurrentLanguage == Consts.LanguageCodeSpain1)
                            {
                                setCurrentLanguage = Consts.LanguageCodeSpain2;
                            }

                            if (setCurrentLanguage == Consts.LanguageCodePortugueseBrazil1)
                            {
                                setCurrentLanguage = Consts.LanguageCodePortugueseBrazil2;
                            }

                            // An unknown culture name throws here. That faults the task, and the
                            // OnlyOnFaulted continuation handles it.
                            Thread.CurrentThread.CurrentUICulture = new CultureInfo(setCurrentLanguage);
                        }

                        // The edition overload takes the selected edition name plus an extra empty
                        // argument. Without editions, the shorter overload is used.
                        var res = m_useEdition
                            ? LicenseActivation.RequestTrialEx(Email,
                                productEditionName, string.Empty,
                                SelectActivation.ShowThanksForActivation, out string reason, out DateTime? expirationDate,
                                activationCode)
                            : LicenseActivation.RequestTrialEx(Email, string.Empty,
                                SelectActivation.ShowThanksForActivation,
                                out reason, out expirationDate, activationCode);

                        // Pairs the success flag with the reason text, which the UI continuation
                        // shows on failure.
                        return new Tuple<bool, string>(res, reason);
                    });

            requestTask.ContinueWith(
                    task =>
                    {
                        if (task.Result.Item1)
                        {
                            // On success, Stopped is raised before Completed.
                            OnOperationStopped();
                            OnOperationCompleted();
                        }
                        else
                        {
                            // The reason text is shown exactly as the request returned it.
                            MessageBox.Show(this, task.Result.Item2, GetDialogName(), MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            OnOperationStopped();
                        }
                    }, CancellationToken.None, TaskContinuationOptions.NotOnFaulted, uiScheduler);

            // Handles a fault, where the other continuation is skipped.
            requestTask.ContinueWith(
                    task =>
                    {
                        var msg = m_resourceManager.GetString("strUnexpectedError", CultureInfo.CurrentUICulture);

                        if (task.Exception != null)
                        {
                            // Task.Exception is an AggregateException, and its inner exception
                            // carries the thrown message. That message is only logged; the user
                            // sees the generic support text.
                            msg = task.Exception.InnerException == null
                                ? task.Exception.Message
                                : task.Exception.InnerException.Message;
                        }

                        Logger.ErrorFormat("RequestTrial: {0}", msg);

                        MessageBox.Show(this, string.Format(
                                m_resourceManager.GetString("strErrorOnRecivingTrialLicense",
                                    CultureInfo.CurrentUICulture), LicenseActivation.LicenseActivationSupportEmail),
                            GetDialogName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        OnOperationStopped();
                    }, CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, uiScheduler);
        }

        /// <summary>
        /// Focuses the trial activation code field.
        /// </summary>
        /// <inheritdoc />
        protected override void TrialActivationCodeFocus() => txtTrialActivationCode.Focus();

        /// <summary>
        /// Shows the trial activation code.
        /// </summary>
        /// <inheritdoc />
        protected override void ShowTrialActivationCode()
        {
            // Switches DoOperation to validate and send the code instead of the email.
            lblEnterEmail.Text = m_resourceManager.GetString("strEnterCodeStartTrial", CultureInfo.CurrentUICulture);
            m_useTrialActivationCode = true;
            panelEmail.Visible = false;
            panelTrialActivationCode.Visible = true;
        }

        /// <summary>
        /// Hides the trial activation code.
        /// </summary>
        /// <inheritdoc />
        protected override void HideTrialActivationCode()
        {
            // Restores the prompt AvailableEditions chose for the current edition setting.
            lblEnterEmail.Text = m_resourceManager.GetString(m_useEdition
                ? "strEnterEmailSpecifyEdition"
                : "strEnterEmailClickStartTrial", CultureInfo.CurrentUICulture);

            m_useTrialActivationCode = false;
            panelEmail.Visible = true;
            panelTrialActivationCode.Visible = false;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cmbEditions control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cmbEditions_SelectedIndexChanged(object sender, EventArgs e)
        {
        }       

        /// <summary>
        /// Handles the LinkClicked event of the lnkOfflineActivation control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
        private void lnkOfflineActivation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes the typed code even when the email panel is shown.
            ShowOfflineActivationDialog(null, ProductEdition, AllowTrialActivationCode, TrialActivationCode);
        }

        /// <summary>
        /// Handles the LinkClicked event of the lnkEditions control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
        private void lnkEditions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start runs on its own thread, so the UI thread never waits for it. Failures
            // are only logged.
            var th = new Thread(() =>
            {
                try
                {
                    Process.Start(Consts.LinkUrlComparissonTable);
                }
                catch
                {
                    Logger.ErrorFormat(Consts.ErrorOpenLinkComparisonTable, Consts.LinkUrlComparissonTable);
                }
            });

            th.Start();
        }

        /// <summary>
        /// Handles the LinkClicked event of the lnkActivationCode control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
        private void lnkActivationCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HideTrialActivationCode();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
