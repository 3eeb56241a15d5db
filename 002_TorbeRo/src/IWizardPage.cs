using System;
using System.ComponentModel;

public interface IWizardPage
{
    bool Apply();
    void Validate();
    void Reset();
    void PreInit();
    bool IsChanged { get; }
    bool IsInit { get; }
    bool CanNavigate { get; }
    CommandRequest NextPage { get; }
    void InitDoWork(object sender, DoWorkEventArgs e);
    void InitCompleted(object sender, RunWorkerCompletedEventArgs e);
    event EventHandler Changed;
    event EventHandler StateChanged;
    bool TryGetError(out string error);
}
