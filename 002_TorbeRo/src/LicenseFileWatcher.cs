/*
 * Watches one file and, whenever it changes or is renamed into place, copies it next to itself,
 * sends the copy through an Email command on the shared executor, and deletes the copy once that
 * command completes. File events only arm a one-second timer. The timer tick starts the copy
 * worker, the copy's completion queues the email, and the email's completion starts the delete
 * worker. The lock, isFileExists, _queueBox and both workers' IsBusy flags let only one
 * copy-send-delete cycle run at a time. Events that arrive mid-cycle leave a timer ticking every
 * second until the cycle ends, and then a new cycle starts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using TorbeRo.Client.Command;
using TorbeRo.Client.Command.CommandQueue;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console;
using TorbeRo.Explorer.Console.Options;
using Localization;

public class LicenseFileWatcher
{
    private readonly CommandRequest _command;
    private readonly FileCommand _cspLocalSource;
    private volatile Timer _emailTimer;
    private CommandRunner _queueBox;
    private readonly BackgroundWorker _save;
    private readonly BackgroundWorker _delele;
    private string _fileName;
    bool isFileExists;
    private readonly object lockObject = new object();

    public LicenseFileWatcher(CommandRequest command)
    {
        ConsoleForm.CspMailTransaction = true;
        _command = command;
        // Source[0] must be a FileCommand: its Fileitems is both the watcher filter and the base
        // for copy names, and its FolderPath is the path that gets copied.
        _cspLocalSource = (FileCommand) command.Source[0];

        // The folder taken from filesToDelete is watched, and it is also where copies are written
        // and later deleted.
        FileSystemWatcher watch = new FileSystemWatcher(((CloudItem)command.filesToDelete).FolderPath, _cspLocalSource.Fileitems);
        watch.Changed += Watch_Changed;
        watch.Renamed += Watch_Renamed;
        watch.IncludeSubdirectories = false;
        watch.EnableRaisingEvents = true;

        ErrorLogger.Debug(string.Format(StringTable.WatchStartedLog(), _cspLocalSource.Fileitems));

        _save = new BackgroundWorker();
        _save.DoWork += _save_DoWork;
        _save.RunWorkerCompleted += _save_RunWorkerCompleted;
        _delele = new BackgroundWorker();
        _delele.DoWork += _delele_DoWork;
        _delele.RunWorkerCompleted += _delele_RunWorkerCompleted;
    }

    /// <summary>
    /// A timer is created only when none exists, so a burst of events collapses into one pending
    /// tick; it first fires after one second and repeats every second until OnSendEmail disposes
    /// it.
    /// </summary>
    private void ScheduleSendEmail()
    {
        ErrorLogger.Debug(string.Format(StringTable.ScheduleSendLog(), _cspLocalSource.Fileitems));

        lock (lockObject)
        {
            if (_emailTimer == null)
                _emailTimer = new Timer(OnSendEmail, null, 1000, 1000);
        }
    }

    private void SendEmail()
    {
        ErrorLogger.Debug(string.Format(StringTable.SendFileLog(), _cspLocalSource.Fileitems));
        // The request's only source is the copy in the watched folder; the targets are reused from
        // the original command.
        var save = new CommandRequest(new List<CloudItem>{ new FileCommand(PhysicalFileSettings.Default, null, Path.Combine(((CloudItem)_command.filesToDelete).FolderPath, _fileName)) }, CommandType.Email, _command.filesToDelete, _command.targetCompaniesToDelete, _command.filesSharedToDelete);

        save.SetupCloudSettings(_cspLocalSource.Fileitems);
        CommandFactory factory = OptionsFactory.Factory.GetCommandFactory(((CloudCommand)save).Kind, (CloudItem) save.filesToDelete, (CloudItem) save.targetCompaniesToDelete);
        // A non-null _queueBox marks a send in flight, and OnSendEmail skips its ticks until
        // _csvItemDeleted clears it.
        _queueBox = CommandExecutor.Instance.Add(factory, save, false);
        _queueBox.Completed += _csvItemDeleted;
        _queueBox.ItemCompleted += CspCsvFileItemUpdated;
    }

    void _save_DoWork(object sender, DoWorkEventArgs e)
    {
        // Names are tried in order: Fileitems plus suffix, then with 1, 2, ... appended. For
        // example, if the plain name and the name ending in 1 both exist, the loop moves to 1,
        // then to 2, and the copy gets the name ending in 2.
        _fileName = _cspLocalSource.Fileitems + StringTable.CopySuffix();
        int postfix = 1;

        while (File.Exists(Path.Combine(((CloudItem)_command.filesToDelete).FolderPath, _fileName)))
        {
            _fileName = _cspLocalSource.Fileitems + StringTable.CopySuffix() + postfix;
            postfix++;
        }

        ErrorLogger.Debug(string.Format(StringTable.CopyFileLog(), _cspLocalSource.Fileitems, _fileName));
        // Copy does not overwrite, so it throws if the name was taken after the check;
        // BackgroundWorker passes that exception to _save_RunWorkerCompleted as e.Error.
        File.Copy(_cspLocalSource.FolderPath, Path.Combine(((CloudItem)_command.filesToDelete).FolderPath, _fileName));

    }

    private void _save_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // On a failed copy, clearing isFileExists and re-arming the timer retries the whole copy a
        // second later, and no email is sent for this attempt.
        if (e.Error != null)
        {
            ErrorLogger.Info(StringTable.CopyFileErrorLog(), e.Error);
            isFileExists = false;
            ScheduleSendEmail();

            return;
        }

        SendEmail();
    }

    private void _delele_DoWork(object sender, DoWorkEventArgs e)
    {
        var fileToRemove = Path.Combine(((CloudItem)_command.filesToDelete).FolderPath, _fileName);
        ErrorLogger.Debug(string.Format(StringTable.DeleteFileLog(), fileToRemove));

        File.Delete(fileToRemove);
    }

    private void _delele_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // isFileExists is reset even when the delete failed, which ends the cycle so the next
        // change can start a new copy.
        isFileExists = false;

        if (e.Error != null)
        {
            ErrorLogger.Info(StringTable.DeleteFileErrorLog(), e.Error);
        }
    }


    private void OnSendEmail(object state)
    {
        // Ticks that arrive while any stage is still running return without disposing the timer,
        // so it keeps polling once per second.
        if (_save.IsBusy)
            return;

        if (_queueBox != null)
            return;

        if (_delele.IsBusy)
            return;

        lock (lockObject)
        {
            // The flag is checked under the lock because timer callbacks can overlap on
            // thread-pool threads; only the caller that sets it to true starts the copy.
            if (isFileExists)
                return;
            isFileExists = true;

            if (_emailTimer != null)
                _emailTimer.Dispose();
            _emailTimer = null;
            _save.RunWorkerAsync();
        }
    }


    private void Watch_Renamed(object sender, RenamedEventArgs e)
    {
        // A rename counts only when its new name equals the watched file name, so renaming the
        // file away does not trigger a send.
        if (!e.Name.Equals(_cspLocalSource.Fileitems))
            return;

        ScheduleSendEmail();
    }

    private void Watch_Changed(object sender, FileSystemEventArgs e)
    {
        ScheduleSendEmail();
    }

    private void CspCsvFileItemUpdated(object sender, QueueItemEventArgs e)
    {
        // Falls back to the enum default when the event or its status is missing, so the log line
        // is still written.
        QueueItemStatus result = default(QueueItemStatus);

        if (e != null && e.Status != null)
        {
            result = e.Status.Status;
        }
        ErrorLogger.Debug(string.Format(StringTable.CommandStatusLog(), _cspLocalSource.FolderPath, result));
    }


    private void _csvItemDeleted(object sender, CommandEventArgs e)
    {
        ErrorLogger.Debug(string.Format(StringTable.ItemCompletedLog(), _cspLocalSource.FolderPath, e.Status));

        // The null check and reset make the delete run once per send, and clearing _queueBox lets
        // later timer ticks proceed.
        if (_queueBox != null)
        {
            _queueBox = null;
            _delele.RunWorkerAsync();
        }
    }
}
