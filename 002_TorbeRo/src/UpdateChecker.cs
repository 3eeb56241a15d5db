/*
 * Checks in the background whether a newer product version is published and lets the user open the
 * download page. CheckForUpdates prepares a progress form and starts the lazily created worker.
 * The worker's OnDoWork queries product information, compares versions and marshals form changes
 * back to the owner's UI thread. The silent field is set before each run and read by the worker.
 * It decides whether the progress dialog appears, whether the new-version prompt may be skipped
 * and whether the user's choice is saved.
 */
using System.Windows.Forms;

using System;
using TorbeRo.Explorer.Console.Options;
using System.ComponentModel;
using TorbeRo.Explorer.Console;
using TorbeRo.Explorer.Console.Dialogs;
using TorbeRo.Base.WebService;
using TorbeRo.Shared.Dialogs;
using Properties = TorbeRo.Explorer.Console.Properties;

public class UpdateChecker
{
    /// <summary>
    /// Target of every Invoke; its notification item is shown or hidden after each successful
    /// check.
    /// </summary>
    private readonly ConsoleForm owner;
    private ErrorForm progressForm;
    private BackgroundWorker worker;
    private bool silent;

    public UpdateChecker(ConsoleForm consoleForm)
    {
        consoleForm.NewVersionNotification.Click += new EventHandler(OnNewVersionNotificationClick);
        owner = consoleForm;
    }

    public void CheckForUpdates(bool silentMode)
    {
        if (LicenseManager2<ProductLicense>.IsCustomProduct())
        {
            return;
        }
        // A request arriving while a check runs is dropped, and the running check keeps its own
        // silent setting.
        if (this.GetWorker().IsBusy)
        {
            return;
        }
        // Must be set before RunWorkerAsync, because OnDoWork reads it on the worker thread.
        this.silent = silentMode;
        this.progressForm = new ErrorForm();
        this.progressForm.Picture = Properties.Resources.checkingForUpdate;
        this.progressForm.MessageText = Properties.Resources.strCheckingForUpdate;
        this.progressForm.ShowProgressBar = true;
        this.progressForm.ShowDetailsButton = false;
        this.progressForm.ShowCloseButton = false;
        this.progressForm.AbortButtonText = Properties.Resources.strCancel;
        this.progressForm.CloseButtonText = Properties.Resources.strClose;
        this.progressForm.CenterAbortButton();
        // The query starts before the modal dialog is shown; the worker later sets the dialog's
        // result through Invoke, which closes it.
        this.GetWorker().RunWorkerAsync();
        if (this.silent)
        {
            return;
        }

        // Yes means a newer version was found, and the worker shows that prompt itself; No means
        // no newer version; any other result ends without a message.
        DialogResult result = this.progressForm.ShowDialog(owner);
        if (result != DialogResult.Yes)
        {
            if (result == DialogResult.No)
            {
                MessageBox.Show(owner, Properties.Resources.strNoNewVersions, owner.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            return;
        }
    }

    private void OpenDownloadPage()
    {
        // TrimEnd removes every trailing slash, so "site//" becomes "site" before the rest is
        // appended.
        string url = TorbeRo.Explorer.Product.Resources.WebSite.TrimEnd(new char[1] { '/' });
        url = url + Localization.StringTable.CachedString311() + Uri.EscapeDataString(TorbeRo.Explorer.Console.Options.OptionsFactory.ProductID);
        // User name and email are added, URL-escaped, only for Pro or activated installations.
        if (AddonCatalog.IsPro() || LicenseManager2<ProductLicense>.IsActivated)
        {
            string userName = LicenseData.Instance.UserName;
            string userEmail = LicenseData.Instance.UserEmail;
            url = url + Localization.StringTable.CachedString312() + Uri.EscapeDataString(userName);
            url = url + Localization.StringTable.CachedString313() + Uri.EscapeDataString(userEmail);
        }
        DisplayTextFormatter.OpenUrl(url, true);
    }

    /// <summary>
    /// Runs on the worker thread, so form changes go through the owner's Invoke.
    /// </summary>
    private void OnDoWork(object sender, DoWorkEventArgs e)
    {
        string text;
        string releaseDescription;
        bool flag = false;
        bool isServiceAvaible;
        try
        {
            ProductInformation productInfo = ProductInformation.GetProductInfo(new ProductInfoParameters
            {
                ProductID = OptionsFactory.ProductID,
                Alias = OptionsFactory.ProductAlias,
                LicenseActivateKey = LicenseData.Instance.ActivateKey
            });
            text = productInfo.lastVersion;
            // An empty version leaves flag false.
            if (!string.IsNullOrEmpty(text))
            {
                // System.Version compares numerically: 2.10.0 against an installed 2.9.0 gives
                // true. A malformed string throws here and takes the catch path.
                flag = new Version(text) > OptionsFactory.GetProductVersion();
            }
            releaseDescription = productInfo.releaseDescription;
            isServiceAvaible = true;
        }
        catch (Exception ex)
        {
            // On failure the notification item is left unchanged and no result is set, so a
            // visible dialog stays open in its error layout until the user closes it.
            ErrorLogger.LogError(ex);
            if (!this.silent)
            {
                if (this.owner.InvokeRequired)
                {
                    this.owner.Invoke(new MethodInvoker(delegate
                    {
                        this.progressForm.Picture = Properties.Resources.error;
                        this.progressForm.ShowProgressBar = false;
                        this.progressForm.ShowDetailsButton = true;
                        this.progressForm.ShowCloseButton = true;
                        this.progressForm.ShowAbortButton = false;
                        this.progressForm.SetException(ex.Message, ex.InnerException ?? ex);
                    }));
                }
                else
                {
                    this.progressForm.Picture = Properties.Resources.error;
                    this.progressForm.ShowProgressBar = false;
                    this.progressForm.ShowDetailsButton = true;
                    this.progressForm.ShowCloseButton = true;
                    this.progressForm.ShowAbortButton = false;
                    this.progressForm.SetException(ex.Message, ex.InnerException ?? ex);
                }
            }
            return;
        }
        // Hides the notification when no newer version was found, clearing one left by an earlier
        // check.
        this.owner.Invoke(new MethodInvoker(delegate
        {
            if (isServiceAvaible && flag)
            {
                this.owner.NewVersionNotification.ToolTipText = releaseDescription;
                this.owner.NewVersionNotification.Visible = true;
            }
            else
            {
                this.owner.NewVersionNotification.Visible = false;
            }
        }));
        if (!this.silent)
        {
            // Setting DialogResult closes the modal progress form and lets CheckForUpdates
            // continue.
            this.owner.Invoke(new MethodInvoker(delegate { this.progressForm.DialogResult = (flag ? DialogResult.Yes : DialogResult.No); }));
        }
        if (!flag)
        {
            return;
        }
        // The prompt is skipped only in silent mode, when the prompt option is off and the found
        // version equals the last accepted one.
        if (TorbeRo.Explorer.Console.Options.OptionsFactory.Factory.Serializer.GeneralOptions.ShowNewVersionDialog || !text.Equals(TorbeRo.Explorer.Console.Options.OptionsFactory.Factory.Serializer.GeneralOptions.LastAcceptedVersion) || !this.silent)
        {
            DialogResult dialogResult = DialogResult.None;
            bool dontShowAgain = false;
            if (this.owner.InvokeRequired)
            {
                this.owner.Invoke(new MethodInvoker(delegate
                {
                    dialogResult = NewVersion.ShowNewVersionDialog(this.owner, this.silent, out dontShowAgain, releaseDescription);
                }));
            }
            else
            {
                dialogResult = NewVersion.ShowNewVersionDialog(this.owner, this.silent, out dontShowAgain, releaseDescription);
            }
            if (dialogResult == DialogResult.Yes)
            {
                OpenDownloadPage();
            }
            // Only background checks save the choice: ticking the box stores this version as
            // accepted and turns the prompt off; otherwise the prompt is turned back on.
            if (this.silent)
            {
                TorbeRo.Explorer.Console.Options.OptionsFactory.Factory.Serializer.GeneralOptions.ShowNewVersionDialog = !dontShowAgain;
                if (dontShowAgain)
                {
                    TorbeRo.Explorer.Console.Options.OptionsFactory.Factory.Serializer.GeneralOptions.LastAcceptedVersion = text;
                }
                TorbeRo.Explorer.Console.Options.OptionsFactory.Factory.SaveSettings(false);
            }
        }
    }

    private void OnNewVersionNotificationClick(object sender, EventArgs e)
    {
        OpenDownloadPage();
    }

    /// <summary>
    /// Creates the single worker once and attaches OnDoWork once, so repeated checks reuse it and
    /// IsBusy reflects any check in progress.
    /// </summary>
    protected BackgroundWorker GetWorker()
    {
        if (worker == null)
        {
            worker = new BackgroundWorker();
            worker.DoWork += this.OnDoWork;
        }
        return worker;
    }
}
