/*
 * Runs a wizard that creates or updates an import or export job through welcome, manifest,
 * advanced options, address and finish steps. One options object, _model, is shared by the
 * manifest, options and address steps, so each edits the same data. The address step's Next saves
 * it, sends the create or update request and then fetches a shipping label. The Next button
 * follows blockNextStep and the validity of the manifest and address steps through
 * ValidateAddress. For a newly created job, the finish step and the closing prompt let the user
 * save the signature file, and the last manifest location is written back to the general options
 * on close.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Wizard.Base;
using TorbeRo.Explorer.Console.Wizard.Steps;
using TorbeRo.S3Client.ImportExport;
using TorbeRo.S3Client.ImportExport.Data;
using TorbeRo.Shared.Dialogs;
using Properties = TorbeRo.Explorer.Console.Properties;

public class ImportExportWizard : WizardLauncher
{
    /// <summary>
    /// Job title or id. Null or empty means a new job is created; otherwise it is the id passed to
    /// UpdateJob.
    /// </summary>
    private string _title;

    private NewWelcome _welcomeStep;
    private NewManifest _manifestStep;
    private Address _addressStep;
    private NewFinish _finishStep;
    private ImportAdvancedOptions _importAdvancedOptionsStep;
    private ExportAdvancedOptions _exportAdvancedOptionsStep;

    private bool _isExport;
    /// <summary>
    /// ExportJobOptions for an export job, otherwise AdvancedOptions2. The casts to
    /// ExportJobOptions below depend on this.
    /// </summary>
    private AdvancedOptions2 _model;
    private string _manifestPath;
    /// <summary>
    /// Keeps Next disabled while the manifest is loading or just after a file or path has been
    /// chosen, until a later change event clears it.
    /// </summary>
    private bool blockNextStep;
    private CredentialsProvider _credentials;
    private CloudFrontClient _client;
    /// <summary>
    /// Starts true and becomes false only after a job is created; saving the signature file sets it
    /// back. While it is false, closing on the finish step asks to save the signature.
    /// </summary>
    private bool _isFinished = true;

    public string ManifestPath
    {
        get
        {
            return _manifestPath;
        }

        set
        {
            _manifestPath = value;
        }
    }

    /// <summary>
    /// Setting the name also retitles the form; null gives the generic import or export title.
    /// </summary>
    public string JobName
    {
        get
        {
            return _title;
        }

        set
        {
            _title = value;
            GetForm().Text = _isExport ? (value != null ? string.Format(Properties.Resources.strUpdateExportJobWizardName, value) : Properties.Resources.strExportWizardName) : (value != null ? string.Format(Properties.Resources.strUpdateImportJobWizardName, value) : Properties.Resources.strImportWizardName);
        }
    }

    /// <summary>
    /// Builds no steps and no model.
    /// </summary>
    public ImportExportWizard()
    {
    }

    public ImportExportWizard(bool isExport, string jobTitle, CredentialsProvider credentials, CloudFrontClient client)
    {
        _credentials = credentials;
        _client = client;
        _isExport = isExport;

        _model = _isExport ? new ExportJobOptions() : new AdvancedOptions2();
        _model.ProductName = OptionsFactory.ProductName;
        _title = jobTitle;

        GetForm().Icon = OptionsFactory.ProductIcon;
        if (_isExport)
        {
            GetForm().Text = _title != null ? string.Format(Properties.Resources.strUpdateExportJobWizardName, _title) : Properties.Resources.strExportWizardName;
        }
        else
        {
            GetForm().Text = _title != null ? string.Format(Properties.Resources.strUpdateImportJobWizardName, _title) : Properties.Resources.strImportWizardName;
        }

        _welcomeStep = new NewWelcome(_isExport, _title != null);
        GetForm().GetWizard().AddStep(_welcomeStep);

        _manifestStep = _isExport ? new NewExportManifest(_title != null, _title, _credentials, _client) : new NewManifest(_title != null, _title, _credentials, _client);
        _manifestStep.Settings = _model;
        _manifestStep.LoadCompleted += new EventHandler(ManifestStep_LoadCompleted);
        _manifestStep.ButtonNextClick += new ClosingHandler(ManifestStep_ButtonNextClick);
        _manifestStep.Changed += new EventHandler(ManifestStep_Changed);
        _manifestStep.FileSelected += new EventHandler(ManifestStep_FileSelected);

        // For exports, choosing a path blocks Next in the same way as choosing a file.
        if (_isExport)
            _manifestStep.PathSelected += new EventHandler(ManifestStep_FileSelected);

        GetForm().GetWizard().AddStep(_manifestStep);

        if (_isExport)
        {
            _exportAdvancedOptionsStep = new ExportAdvancedOptions();
            _exportAdvancedOptionsStep.Options = (ExportJobOptions)_model;
            GetForm().GetWizard().AddStep(_exportAdvancedOptionsStep);
            _exportAdvancedOptionsStep.Changed += new EventHandler(AdvancedOptionsStep_Changed);
        }
        else
        {
            _importAdvancedOptionsStep = new ImportAdvancedOptions();
            GetForm().GetWizard().AddStep(_importAdvancedOptionsStep);
            _importAdvancedOptionsStep.Options = _model;
            _importAdvancedOptionsStep.Changed += new EventHandler(AdvancedOptionsStep_Changed);
        }

        _addressStep = new Address(_isExport);
        // The address step starts read-only and is linked to the shared model.
        _addressStep.IsReadOnly = true;
        _addressStep.Manifest = _model;
        _addressStep.Changed += new EventHandler(AddressStep_Changed);
        _addressStep.ButtonPreviousClick += new ClosingHandler(AddressStep_ButtonPreviousClick);
        _addressStep.ButtonNextClick += new ClosingHandler(AddressStep_ButtonNextClick);
        GetForm().GetWizard().AddStep(_addressStep);

        _finishStep = new NewFinish();
        _finishStep.StepEntered += new EventHandler(FinishStep_Entered);
        _finishStep.AddFinished(new EventHandler(FinishStep_Finished));
        GetForm().GetWizard().AddStep(_finishStep);

        // Finishing the wizard offers to save the manifest, and closing may prompt for the
        // signature file.
        GetForm().Finish += new EventHandler(Wizard_Finish);
        GetForm().Closing += new CancelEventHandler(ImportExportWizard_Closing);

        // Load the Default Location From Settings
        _manifestPath = OptionsFactory.Factory.Serializer.GeneralOptions.ImportExportManifestLocation;
    }

    /// <summary>
    /// Once the manifest has loaded into the shared model, the options and address steps refresh
    /// their fields from it.
    /// </summary>
    private void ManifestStep_LoadCompleted(object sender, EventArgs e)
    {
        if (_isExport)
            _exportAdvancedOptionsStep.LoadOptions();
        else
            _importAdvancedOptionsStep.LoadOptions();

        _addressStep.LoadFromManifest();
    }

    private void ManifestStep_FileSelected(object sender, EventArgs e)
    {
        blockNextStep = true;
    }

    private void AdvancedOptionsStep_Changed(object sender, EventArgs e)
    {
        blockNextStep = false;
        ValidateAddress();
    }

    /// <summary>
    /// Valid and loading blocks Next; not loading unblocks it. Invalid while loading leaves the
    /// flag as it was.
    /// </summary>
    private void ManifestStep_Changed(object sender, EventArgs e)
    {
        if (_manifestStep.IsValid && _manifestStep.IsLoading)
        {
            blockNextStep = true;
        }
        if (!_manifestStep.IsLoading)
        {
            blockNextStep = false;
        }
        ValidateAddress();
    }

    /// <summary>
    /// Next is enabled only when nothing blocks it and both the manifest and address steps report
    /// valid.
    /// </summary>
    private void ValidateAddress()
    {
        GetForm().NextEnabled = !blockNextStep && _manifestStep.IsValid && _addressStep.IsValid;
    }

    /// <summary>
    /// Commits the manifest step into the shared model and gives its manifest lines to the address
    /// step.
    /// </summary>
    private void ManifestStep_ButtonNextClick(CancelEventArgs e)
    {
        _manifestStep.ApplyToSettings();
        _addressStep.manifestLines = _manifestStep.ManifestLines;
    }

    private void AddressStep_ButtonPreviousClick(CancelEventArgs e)
    {
        _addressStep.SaveToManifest();
        GetForm().NextButton.Text = Properties.Resources.strNext;
    }

    private void AddressStep_Changed(object sender, EventArgs e)
    {
        if (_manifestStep.IsLoading)
        {
            blockNextStep = true;
        }
        else
        {
            blockNextStep = false;
        }
        ValidateAddress();
    }

    /// <summary>
    /// A failed create or update sets e.Cancel so the wizard stays on the address step. A failed
    /// label fetch is only logged and shown, so the wizard still moves on.
    /// </summary>
    private void AddressStep_ButtonNextClick(CancelEventArgs e)
    {
        _addressStep.SaveToManifest();
        ImportExportClient client = new ImportExportClient((CloudFrontClient)_manifestStep.SelectedAccount);

        GetForm().Cursor = Cursors.WaitCursor;
        try
        {
            bool isJobSaved = false;
            string jobId = string.Empty;
            if (string.IsNullOrEmpty(_title))
            {
                try
                {
                    bool isDoNotEncrypt = false;
                    CreateJobResult jobResult = client.CreateJob(_isExport ? JobType.Export : JobType.Import, _addressStep.GetManifestText(), isDoNotEncrypt, null);
                    _finishStep.SetCreatedJob(jobResult);
                    // Only a created job carries a signature file, so only this path marks the
                    // wizard as unfinished.
                    _isFinished = false;
                    isJobSaved = true;
                    jobId = jobResult.JobId;
                }
                catch (Exception exception)
                {
                    e.Cancel = true;
                    ErrorLogger.Error(Localization.StringTable.GetString406(), exception);
                    ErrorForm.ShowError(GetForm(), Properties.Resources.strCreateJobRequestFailed, exception);
                }
            }
            else
            {
                try
                {
                    _finishStep.SetUpdatedJob(client.UpdateJob(_title, _addressStep.GetManifestText(), _isExport ? JobType.Export : JobType.Import, null));
                    isJobSaved = true;
                    jobId = _title;
                }
                catch (Exception exception)
                {
                    e.Cancel = true;
                    ErrorLogger.Error(Localization.StringTable.GetString407(), exception);
                    ErrorForm.ShowError(GetForm(), Properties.Resources.strUpdateJobRequestFailed, exception);
                }
            }

            if (isJobSaved)
            {
                try
                {
                    // When the label URL parses into a bucket and key, it is replaced by an HTTPS
                    // link built for that object that expires one day from now.
                    string labelUrl = client.GetShippingLabel(jobId, _addressStep.Line1, _addressStep.Notes, _addressStep.State, _addressStep.City, _addressStep.Country, _addressStep.Line2, _addressStep.ZipCode, _addressStep.Phone, _addressStep.Email, _addressStep.Fax, null).ShippingLabelURL;
                    string bucketName, key;
                    if (CloudFrontClientFactory.TryParseUrl(labelUrl, out bucketName, out key))
                    {
                        labelUrl = new S3File((CloudFrontClient)_manifestStep.SelectedAccount, bucketName, key).GetUrl(UrlType.HTTPS, string.Empty, DateTime.Now.AddDays(1d), false, false);
                    }
                    _finishStep.SetLinkTarget(labelUrl);
                }
                catch (Exception exception)
                {
                    ErrorLogger.Error(Localization.StringTable.GetString408(), exception);
                    ErrorForm.ShowError(GetForm(), Localization.StringTable.GetString409(), exception);
                }
            }
        }
        finally
        {
            GetForm().Cursor = Cursors.Default;
        }
    }

    void Wizard_Finish(object sender, EventArgs e)
    {
        SaveManifestFile(null);
    }

    private void ImportExportWizard_Closing(object sender, CancelEventArgs e)
    {
        // Prompts only for a created job whose signature file is unsaved while the finish step is
        // showing. Passing e lets a cancelled save dialog stop the close.
        if (!_isFinished && GetForm().CurrentStep is NewFinish)
        {
            GetForm().FinishVisible = false;
            if (DialogResult.Yes == MessageBox.Show(GetForm(), string.Format(Properties.Resources.strDoYouWantToSaveSignature, _finishStep.GetCreatedJob().JobId), GetForm().Text, MessageBoxButtons.YesNo))
            {
                SaveSignatureFile(e);
            }
        }

        // Save the Import-Export Default Location
        OptionsFactory.Factory.Serializer.GeneralOptions.ImportExportManifestLocation = _manifestPath;
    }

    private void FinishStep_Entered(object sender, EventArgs e)
    {
        _finishStep.SetNotes(_manifestStep.PathText);
    }

    private void FinishStep_Finished(object sender, EventArgs e)
    {
        SaveSignatureFile(null);
    }

    /// <summary>
    /// The finish button passes null, so cancelling the dialog does nothing there, while from
    /// Closing it cancels the close. A file name not ending in the default name only triggers a
    /// warning and is still written.
    /// </summary>
    private void SaveSignatureFile(CancelEventArgs e)
    {
        SaveFileDialog saveFileDialog = new SaveFileDialog();
        saveFileDialog.InitialDirectory = !string.IsNullOrEmpty(_manifestPath) ? _manifestPath : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        saveFileDialog.FileName = Localization.StringTable.GetString410();
        saveFileDialog.Title = Properties.Resources.strSaveSignatureFileTitle;
        saveFileDialog.Filter = Properties.Resources.strSignatureFileFilter;
        if (DialogResult.OK == saveFileDialog.ShowDialog(GetForm()))
        {
            if (!saveFileDialog.FileName.EndsWith(Localization.StringTable.GetString410()))
            {
                MessageBox.Show(GetForm().CurrentStep, Properties.Resources.strSignatureFilenameWarning, GetForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            GetForm().Cursor = Cursors.WaitCursor;
            try
            {
                File.WriteAllText(saveFileDialog.FileName, _finishStep.GetCreatedJob().SignatureFileContents);
                _isFinished = true;
                GetForm().IsCompleted = true;
                _finishStep.SetResultText(saveFileDialog.FileName);
            }
            finally
            {
                GetForm().Cursor = Cursors.Default;
            }
            return;
        }

        if (e != null)
        {
            e.Cancel = true;
        }

        GetForm().Cursor = Cursors.Default;
    }

    /// <summary>
    /// On OK the chosen file becomes _manifestPath, which is used as the starting location next
    /// time and saved on close. Returns false and cancels e, if given, when the dialog is
    /// dismissed.
    /// </summary>
    private bool SaveManifestFile(CancelEventArgs e)
    {
        SaveFileDialog saveFileDialog = new SaveFileDialog();
        saveFileDialog.InitialDirectory = !string.IsNullOrEmpty(_manifestPath) ? _manifestPath : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        saveFileDialog.FileName = Properties.Resources.strManifestFileName;
        saveFileDialog.Title = Properties.Resources.strSaveManifestFileTitle;
        saveFileDialog.Filter = Properties.Resources.strManifestFileFilter;
        if (DialogResult.OK == saveFileDialog.ShowDialog(GetForm()))
        {
            GetForm().Cursor = Cursors.WaitCursor;
            try
            {
                _manifestPath = saveFileDialog.FileName;
                File.WriteAllText(_manifestPath, _addressStep.GetManifestText());
                // After the manifest is written, Next is blocked and disabled.
                blockNextStep = true;
                GetForm().NextEnabled = false;
            }
            finally
            {
                GetForm().Cursor = Cursors.Default;
            }
            return true;
        }

        if (e != null)
        {
            e.Cancel = true;
        }

        GetForm().Cursor = Cursors.Default;
        return false;
    }
}
