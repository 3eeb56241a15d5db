/*
 * Wizard page contract for apply, validate, reset, navigation checks and error queries, with
 * change and state handlers.
 */
using System;
using System.ComponentModel;
using TorbeRo.Client.Command;

public interface IWizardPage
{
    bool Apply();
    void Validate();
    void Reset();
    void PreInit();
    bool IsChanged { get; }
    bool IsInit { get; }
    bool CanNavigate();
    CommandRequest GetNextPage();
    /// <summary>
    /// InitDoWork and InitCompleted match the BackgroundWorker DoWork and RunWorkerCompleted
    /// signatures, so page setup can run on a worker thread.
    /// </summary>
    void InitDoWork(object sender, DoWorkEventArgs e);
    void InitCompleted(object sender, RunWorkerCompletedEventArgs e);
    void AddChangedHandler(EventHandler handler);
    void AddStateHandler(EventHandler handler);
    bool TryGetError(out string error);
}
